/*
 * Builds a per-officer attendance summary for a chosen date range and shows it in a Janus GridEX
 * grid. On Load the form creates an in-memory "Report" table, binds the grid to it and formats its
 * columns; nothing is fetched until Search is clicked. A search reads the listed officers from the
 * Officer table, runs a series of count and sum queries against WorkCalendar for each one over the
 * picked days, and appends one row for each officer who has calendar entries. As rows are drawn, a
 * FormattingRow handler colours zero and non-zero cells, and context-menu handlers copy grid text
 * to the clipboard through a hidden text box. The public myClass field is never assigned here, yet
 * it supplies the connection string and the zero colour, so it must be set before a search runs or
 * a row is formatted.
 */
namespace ZenviTra
{
  using System;
  using System.Data;
  using System.Windows.Forms;
  using System.Drawing;
  using System.ComponentModel;
  using System.Data.SqlClient;
  using Janus.Windows.GridEX;
  using Microsoft.Win32;

  public class fWorkSummary : System.Windows.Forms.Form
  {
    //-----Report Variable-----
    public MyClass myClass;
    public long lLoginONumber = 0;
    /// <summary>
    /// Holds the single "Report" table created in InitialDataSet. The grid is bound to it, so
    /// adding or clearing its rows is what changes the grid contents.
    /// </summary>
    public System.Data.DataSet ReportDataSet = new System.Data.DataSet();		
	  //-----End report's Variable-----

    private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
    private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem ctCopy;
    private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
    /// <summary>
    /// Hidden, disabled text box used only as a relay for clipboard copies: text is placed in it,
    /// selected and copied.
    /// </summary>
    private System.Windows.Forms.TextBox tbCopy;
    private System.Windows.Forms.Label lbSearchDetail;
    private System.Windows.Forms.Button btCancel;
    private System.Windows.Forms.Button btSearch;
    public Janus.Windows.GridEX.GridEX dtG01;
    private System.Windows.Forms.Label label4;
    public System.Windows.Forms.Label lbNumberItems;
    private System.Windows.Forms.Label lbStartDate;
    private System.Windows.Forms.DateTimePicker dpStartDate;
    private System.Windows.Forms.Label lbEndDate;
    private System.Windows.Forms.DateTimePicker dpEndDate;
    private System.ComponentModel.IContainer components = null;

    //-----Report Code-----
    public fWorkSummary()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Sets both pickers to the current date and time, so the first search covers just today, then
    /// builds and binds the report table. No query runs here; the grid stays empty until Search is
    /// clicked.
    /// </summary>
    private void fWorkSummary_Load(object sender, System.EventArgs e)
    {
      dpStartDate.Value = System.DateTime.Now;
      dpEndDate.Value = System.DateTime.Now;
      InitialDataSet();

      this.WindowState =  System.Windows.Forms.FormWindowState.Maximized;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys  keyData)
    {
      // Compares the raw message parameter with the Escape key code, so pressing Escape while any
      // control on the form has focus closes the form. Returning true marks the key as handled so
      // it is not passed on.
      if(msg.WParam.ToInt32() == (int)Keys.Escape)
      {
        Close();
        return true;
      }
      else
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Must run only once per form instance: a second call would add another table named "Report"
    /// to ReportDataSet, which the DataSet rejects. It defines 19 columns, one String for the name
    /// and 18 Int32 counters. btSearchClick, ChangeColumnCaption and dtG01_FormattingRow all look
    /// up these names by string.
    /// </summary>
    private void InitialDataSet()
    {
      System.Data.DataTable DetailRegisterTable = new System.Data.DataTable("Report");
      ReportDataSet.Tables.Add(DetailRegisterTable);

      //OfficerNumber
      System.Data.DataColumn dtcolOfficerNumber = new System.Data.DataColumn();
      dtcolOfficerNumber.DataType = System.Type.GetType("System.Int32");
      dtcolOfficerNumber.ColumnName = "OfficerNumber";
      DetailRegisterTable.Columns.Add(dtcolOfficerNumber);

      //OfficerName
      System.Data.DataColumn dtcolOfficerName = new System.Data.DataColumn();
      dtcolOfficerName.DataType = System.Type.GetType("System.String");
      dtcolOfficerName.ColumnName = "OfficerName";
      DetailRegisterTable.Columns.Add(dtcolOfficerName);

      //TotalDays
      System.Data.DataColumn dtcolTotalDays = new System.Data.DataColumn();
      dtcolTotalDays.DataType = System.Type.GetType("System.Int32");
      dtcolTotalDays.ColumnName = "TotalDays";
      DetailRegisterTable.Columns.Add(dtcolTotalDays);

      //TotalDaysWorked
      System.Data.DataColumn dtcolTotalDaysWorked = new System.Data.DataColumn();
      dtcolTotalDaysWorked.DataType = System.Type.GetType("System.Int32");
      dtcolTotalDaysWorked.ColumnName = "TotalDaysWorked";
      DetailRegisterTable.Columns.Add(dtcolTotalDaysWorked);

      //TotalDaysNotWorked
      System.Data.DataColumn dtcolTotalDaysNotWorked = new System.Data.DataColumn();
      dtcolTotalDaysNotWorked.DataType = System.Type.GetType("System.Int32");
      dtcolTotalDaysNotWorked.ColumnName = "TotalDaysNotWorked";
      DetailRegisterTable.Columns.Add(dtcolTotalDaysNotWorked);

      //TotalHoliday
      System.Data.DataColumn dtcolTotalHoliday = new System.Data.DataColumn();
      dtcolTotalHoliday.DataType = System.Type.GetType("System.Int32");
      dtcolTotalHoliday.ColumnName = "TotalHoliday";
      DetailRegisterTable.Columns.Add(dtcolTotalHoliday);

      //Late
      System.Data.DataColumn dtcolLate = new System.Data.DataColumn();
      dtcolLate.DataType = System.Type.GetType("System.Int32");
      dtcolLate.ColumnName = "Late";
      DetailRegisterTable.Columns.Add(dtcolLate);

      //Early
      System.Data.DataColumn dtcolEarly = new System.Data.DataColumn();
      dtcolEarly.DataType = System.Type.GetType("System.Int32");
      dtcolEarly.ColumnName = "Early";
      DetailRegisterTable.Columns.Add(dtcolEarly);

      //OverTimeApprove
      System.Data.DataColumn dtcolOverTimeApprove = new System.Data.DataColumn();
      dtcolOverTimeApprove.DataType = System.Type.GetType("System.Int32");
      dtcolOverTimeApprove.ColumnName = "OverTimeApprove";
      DetailRegisterTable.Columns.Add(dtcolOverTimeApprove);

      //Weekend
      System.Data.DataColumn dtcolWeekend = new System.Data.DataColumn();
      dtcolWeekend.DataType = System.Type.GetType("System.Int32");
      dtcolWeekend.ColumnName = "Weekend";
      DetailRegisterTable.Columns.Add(dtcolWeekend);

      //WorkInWeekend
      System.Data.DataColumn dtcolWorkInWeekend = new System.Data.DataColumn();
      dtcolWorkInWeekend.DataType = System.Type.GetType("System.Int32");
      dtcolWorkInWeekend.ColumnName = "WorkInWeekend";
      DetailRegisterTable.Columns.Add(dtcolWorkInWeekend);

      //Holiday
      System.Data.DataColumn dtcolHoliday = new System.Data.DataColumn();
      dtcolHoliday.DataType = System.Type.GetType("System.Int32");
      dtcolHoliday.ColumnName = "Holiday";
      DetailRegisterTable.Columns.Add(dtcolHoliday);

      //WorkInHoliday
      System.Data.DataColumn dtcolWorkInHoliday = new System.Data.DataColumn();
      dtcolWorkInHoliday.DataType = System.Type.GetType("System.Int32");
      dtcolWorkInHoliday.ColumnName = "WorkInHoliday";
      DetailRegisterTable.Columns.Add(dtcolWorkInHoliday);

      //Absent
      System.Data.DataColumn dtcolAbsent = new System.Data.DataColumn();
      dtcolAbsent.DataType = System.Type.GetType("System.Int32");
      dtcolAbsent.ColumnName = "Absent";
      DetailRegisterTable.Columns.Add(dtcolAbsent);

      //TakeLeave
      System.Data.DataColumn dtcolTakeLeave = new System.Data.DataColumn();
      dtcolTakeLeave.DataType = System.Type.GetType("System.Int32");
      dtcolTakeLeave.ColumnName = "TakeLeave";
      DetailRegisterTable.Columns.Add(dtcolTakeLeave);

      //SickLeave
      System.Data.DataColumn dtcolSickLeave = new System.Data.DataColumn();
      dtcolSickLeave.DataType = System.Type.GetType("System.Int32");
      dtcolSickLeave.ColumnName = "SickLeave";
      DetailRegisterTable.Columns.Add(dtcolSickLeave);	  

      //RealLate
      System.Data.DataColumn dtcolRealLate = new System.Data.DataColumn();
      dtcolRealLate.DataType = System.Type.GetType("System.Int32");
      dtcolRealLate.ColumnName = "RealLate";
      DetailRegisterTable.Columns.Add(dtcolRealLate);

      //RealEarly
      System.Data.DataColumn dtcolRealEarly = new System.Data.DataColumn();
      dtcolRealEarly.DataType = System.Type.GetType("System.Int32");
      dtcolRealEarly.ColumnName = "RealEarly";
      DetailRegisterTable.Columns.Add(dtcolRealEarly);

      //OverTime
      System.Data.DataColumn dtcolOverTime = new System.Data.DataColumn();
      dtcolOverTime.DataType = System.Type.GetType("System.Int32");
      dtcolOverTime.ColumnName = "OverTime";
      DetailRegisterTable.Columns.Add(dtcolOverTime);

      // Binding must come before RetrieveStructure, which creates the grid's RootTable columns
      // from the table schema. The format, caption and sizing calls that follow index those
      // columns by name and need them to exist.
      dtG01.SetDataBinding(ReportDataSet, "Report");
      dtG01.RetrieveStructure();
      ChangeGridFormat();
      SetColumnColor();
      HideGridColumn();
      ChangeColumnCaption();
      // Sizes columns while the table is still empty; btSearchClick repeats this after filling.
      dtG01.AutoSizeColumns();
    }

    /// <summary>
    /// Walks the table's columns and sets each grid column's display format by data type. With the
    /// current schema only the integer branch runs, so every counter shows with N0 and right
    /// alignment: 1234 becomes 1,234 with the culture's group separator. A String column such as
    /// OfficerName matches no branch and keeps the grid defaults.
    /// </summary>
    private void ChangeGridFormat()
    {
      foreach (System.Data.DataColumn dataColumn in ReportDataSet.Tables["Report"].Columns)
      {
        Type type = dataColumn.DataType;
        // Types are compared against Type.GetType results by name; only Int16, Int32, Int64,
        // Decimal and DateTime get a special format.
        if(type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32") || type == System.Type.GetType("System.Int64"))
        {
          dtG01.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
          dtG01.RootTable.Columns[dataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
        }
        else if(type == System.Type.GetType("System.Decimal"))
        {
          // Reads myClass, so a Decimal column added to the schema would need myClass assigned
          // before Load.
          dtG01.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
          dtG01.RootTable.Columns[dataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
        }
        else if(type == System.Type.GetType("System.DateTime"))
        {
          dtG01.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
          dtG01.RootTable.Columns[dataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
    /// Captions are set by column name, so each name here must match one created in InitialDataSet
    /// or the lookup fails. OfficerNumber is shown as ID and the other columns get local-language
    /// headings.
    /// </summary>
    private void ChangeColumnCaption()
    {
      dtG01.RootTable.Columns["OfficerNumber"].Caption = "ID";
      dtG01.RootTable.Columns["OfficerName"].Caption = "ชื่อพนักงาน";
      dtG01.RootTable.Columns["TotalDays"].Caption = "จำนวนวัน";
      dtG01.RootTable.Columns["TotalHoliday"].Caption = "วันหยุดที่สามารถหยุดได้ (วัน)";
      dtG01.RootTable.Columns["TotalDaysWorked"].Caption = "วันที่มาทำงาน (วัน)";
      dtG01.RootTable.Columns["TotalDaysNotWorked"].Caption = "วันที่ไม่ได้มาทำงาน (วัน)";
      dtG01.RootTable.Columns["Late"].Caption = "มาสาย (นาที)";
      dtG01.RootTable.Columns["Early"].Caption = "ออกก่อน (นาที)";
      dtG01.RootTable.Columns["OverTimeApprove"].Caption = "OT ที่อนุมัติแล้ว (นาที)";
      dtG01.RootTable.Columns["SickLeave"].Caption = "ลาป่วย (วัน)";
      dtG01.RootTable.Columns["TakeLeave"].Caption = "ลาหยุด (วัน)";
      dtG01.RootTable.Columns["Absent"].Caption = "ขาดงาน (วัน)";
      dtG01.RootTable.Columns["WorkInWeekend"].Caption = "มาทำงานวันหยุดประจำสัปดาห์ (วัน)";
      dtG01.RootTable.Columns["WorkInHoliday"].Caption = "มาทำงานวันหยุดนักขัตฤกษ์ (วัน)";
      dtG01.RootTable.Columns["RealLate"].Caption = "มาสายจริง(นาที)";
      dtG01.RootTable.Columns["RealEarly"].Caption = "ออกก่อนจริง (นาที)";
      dtG01.RootTable.Columns["OverTime"].Caption = "OT (นาที)";
      dtG01.RootTable.Columns["Weekend"].Caption = "มีวันหยุดประจำสัปดาห์ (วัน)";
      dtG01.RootTable.Columns["Holiday"].Caption = "มีวันหยุดนักขัตฤกษ์ (วัน)";
    }

    private void btCancel_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Moves focus from the focused date picker to the search button and back, which makes the
    /// picker commit a date the user is still typing. The Value read in btSearchClick then matches
    /// what is displayed.
    /// </summary>
    private void MakeTrueValue()
    {
      if (dpStartDate.Focused == true)
      {
        btSearch.Focus();
        dpStartDate.Focus();
      }
      if (dpEndDate.Focused == true)
      {
        btSearch.Focus();
        dpEndDate.Focus();
      }
    }

    private void btSearch_Click(object sender, System.EventArgs e)
    {
      btSearchClick();
    }

    /// <summary>
    /// Runs the search in stages guarded by bHaveRow: the date check, opening the connection,
    /// loading officers, then the per-officer queries. The first stage that fails sets bHaveRow to
    /// false and stores its message in sMessage. Later stages are then skipped, and the message is
    /// shown in a box at the end. Uses myClass.ConnectionString, so myClass must be assigned first.
    /// </summary>
    private void btSearchClick()
    {
      System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
      System.Data.SqlClient.SqlCommand comm = conn.CreateCommand();
      System.Data.SqlClient.SqlDataAdapter adapter;
      System.Data.SqlClient.SqlDataReader reader = null;
      System.Data.DataRow dataRow = null;
      int OExOrdinal;
      // Despite its name, this flag means no error so far: it starts true, and each stage proceeds
      // only while it stays true.
      bool bHaveRow = true;
      string sMessage = "";
      System.Data.DataSet tmpDataSet = new System.Data.DataSet();

      long lOfficerNumber = 0;
      string strName = "";

      long lTotalDays = 0;
      long lTotalHoliday = 0;
      long lTotalDaysWorked = 0;
      long lTotalDaysNotWorked = 0;
      long lLate = 0;
      long lEarly = 0;
      long lOT = 0;
      long lSickLeave = 0;
      long lTakeLeave = 0;
      long lAbsent = 0;
      long lWeekend = 0;
      long lWorkInWeekend = 0;
      long lHoliday = 0;
      long lWorkInHoliday = 0;
      long lRealLate = 0;
      long lRealEarly = 0;
      long lOverTime = 0;

      // Must precede the date comparison and parameter setup below, which read the picker values.
      MakeTrueValue();

      #region CheckData

      #endregion

      if(bHaveRow == true)
      {
        // The comparison uses the full picker values, including time of day. When start is later
        // than end, the search stops before any database work and the grid keeps its previous
        // rows.
        if(dpStartDate.Value > dpEndDate.Value)
        {
          bHaveRow = false;
          // The search button's text is quoted with its ampersand removed, so "&Search" reads
          // "Search"; the ampersand only marks the keyboard mnemonic.
          sMessage = "End date ต้องมากกว่า Start Date\nกรุณาเปลี่ยนวันที่้ค้นหา แล้วกดปุ่ม " + btSearch.Text.Replace("&", "") + " อีกครั้ง !";
        }
      }

      if(bHaveRow == true)
      {
        // The wait cursor is set only after validation passes; it is reset to Default at the end
        // on every path.
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        try
        {
          // A failure to connect is caught and reported through sMessage instead of propagating.
          conn.Open();
        }
        catch(Exception exp)
        {
          bHaveRow = false;
          sMessage = exp.Message;
        }
      }

      if(bHaveRow == true)
      {
        try
        {
          // Previous results are removed before the officer query. If a later query fails, the
          // grid shows only the rows added before the failure.
          ReportDataSet.Tables["Report"].Rows.Clear();

          comm.CommandText = "";
          comm.CommandText = comm.CommandText + "SELECT Officer.OfficerNumber,RTRIM(Officer.Name) AS 'Name' ";
          comm.CommandText = comm.CommandText + "FROM Officer ";
          // Only officers whose Status is NULL are listed, sorted by name; that order becomes the
          // order of rows in the grid.
          comm.CommandText = comm.CommandText + "WHERE Officer.Status IS NULL ";
          comm.CommandText = comm.CommandText + "ORDER BY Officer.Name ASC ";

          adapter = new System.Data.SqlClient.SqlDataAdapter();
          adapter.SelectCommand = comm;
          // Fill uses the connection already opened above and leaves it open for the per-officer
          // queries. It fills a table named Officer in a DataSet local to this call.
          tmpDataSet.Clear();
          adapter.Fill(tmpDataSet, "Officer");
          adapter.Dispose();
        }
        catch(Exception exp)
        {
          bHaveRow = false;
          sMessage = exp.Message;
        }
      }

      if(bHaveRow == true)
      {
        try
        {
          // The three parameters are added once to this call's new command and reused by every
          // query below; only the @OfficerNumber value changes per officer.
          comm.Parameters.Add("@OfficerNumber", System.Data.SqlDbType.BigInt);
          // Start is truncated to midnight and end is set to 23:59:59.990, so both whole days are
          // included. Picking the 1st to the 31st of a month matches WorkDate values from 00:00 on
          // the 1st through the end of the 31st.
          comm.Parameters.Add("@StartDate", System.Data.SqlDbType.DateTime).Value = new System.DateTime(dpStartDate.Value.Year, dpStartDate.Value.Month, dpStartDate.Value.Day, 0, 0, 0, 0);
          // SQL Server datetime stores milliseconds in steps of about 3.33. A value of .990 stays
          // on the same day, whereas .999 would round up to the next midnight.
          comm.Parameters.Add("@EndDate", System.Data.SqlDbType.DateTime).Value = new System.DateTime(dpEndDate.Value.Year, dpEndDate.Value.Month, dpEndDate.Value.Day, 23, 59, 59, 990);

          for(int i = 0; i < tmpDataSet.Tables["Officer"].Rows.Count;i++)
          {
            lOfficerNumber = Convert.ToInt32(tmpDataSet.Tables["Officer"].Rows[i]["OfficerNumber"]);
            // TrimEnd(null) strips trailing white space from the name; the query already applies
            // RTRIM as well.
            strName = Convert.ToString(tmpDataSet.Tables["Officer"].Rows[i]["Name"]).TrimEnd(null);
            comm.Parameters["@OfficerNumber"].Value = lOfficerNumber;

            // Every counter is reset for each officer, so no value from the previous officer
            // carries into this officer's row.
            lTotalDays = 0;
            lTotalHoliday = 0;
            lTotalDaysWorked = 0;
            lTotalDaysNotWorked = 0;
            lLate = 0;
            lEarly = 0;
            lOT = 0;
            lSickLeave = 0;
            lTakeLeave = 0;
            lAbsent = 0;
            lWeekend = 0;
            lWorkInWeekend = 0;
            lHoliday = 0;
            lWorkInHoliday = 0;
            lRealLate = 0;
            lRealEarly = 0;
            lOverTime = 0;

            comm.CommandText = "";
            // Returns one aggregate row for the officer and range: the number of calendar days
            // plus sums of the late, early, real late, real early and overtime minutes.
            comm.CommandText = comm.CommandText + "SELECT COUNT(*) AS 'TotalDays',SUM(ClockInLate) AS 'ClockInLate',SUM(ClockOutEarly) AS 'ClockOutEarly',SUM(ClockInRealLate) AS 'ClockInRealLate',SUM(ClockOutRealEarly) AS 'ClockOutRealEarly',SUM(OverTime) AS 'OverTime' ";
            comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
            comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)";
            reader = comm.ExecuteReader();
            // An aggregate without GROUP BY always returns one row. COUNT is never null, but the
            // SUMs are NULL when no days match. That is why they are read only when TotalDays is
            // above zero, and each is still null-checked.
            if(reader.Read())
            {
              OExOrdinal = reader.GetOrdinal("TotalDays");
              lTotalDays = Convert.ToInt64(reader.GetInt32(OExOrdinal));

              if(lTotalDays > 0)
              {
                OExOrdinal = reader.GetOrdinal("ClockInLate");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lLate = reader.GetInt32(OExOrdinal);
                }

                OExOrdinal = reader.GetOrdinal("ClockOutEarly");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lEarly = reader.GetInt32(OExOrdinal);
                }

                OExOrdinal = reader.GetOrdinal("ClockInRealLate");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lRealLate = reader.GetInt32(OExOrdinal);
                }

                OExOrdinal = reader.GetOrdinal("ClockOutRealEarly");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lRealEarly = reader.GetInt32(OExOrdinal);
                }

                OExOrdinal = reader.GetOrdinal("OverTime");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lOverTime = reader.GetInt32(OExOrdinal);
                }

              } //Close if(lTotalDays > 0)

            } //Close if(reader.Read())
            // Each reader is closed before the command runs its next query on the same connection.
            reader.Close();

            // Officers with no WorkCalendar days in the range get no row at all, and every query
            // below is skipped for them. The grid therefore lists only officers with at least one
            // calendar entry in the range.
            if(lTotalDays > 0)
            {
              comm.CommandText = "";
              comm.CommandText = comm.CommandText + "SELECT COUNT(*) AS 'Weekend' ";
              comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
              // Counts days flagged as weekly holidays, whether or not they were worked.
              comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)" + " AND WeeklyHoliday = 1";
              reader = comm.ExecuteReader();
              if(reader.Read())
              {
                OExOrdinal = reader.GetOrdinal("Weekend");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lWeekend = reader.GetInt32(OExOrdinal);
                }
              }
              reader.Close();

              lHoliday = 0;
              // Holiday is set to zero here, so TotalHoliday equals the weekend count: 8 weekend
              // days give a TotalHoliday of 8. WorkInHoliday below is likewise set to zero rather
              // than queried.
              lTotalHoliday = lWeekend + lHoliday;

              comm.CommandText = "";
              comm.CommandText = comm.CommandText + "SELECT COUNT(*) AS 'TotalDaysNotWorked' ";
              comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
              // Days with WorkStatus 0 count as not worked. Any other value, including NULL, falls
              // outside this count and so is counted as worked by the subtraction below.
              comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)" + " AND WorkStatus = 0";
              reader = comm.ExecuteReader();
              if(reader.Read())
              {
                OExOrdinal = reader.GetOrdinal("TotalDaysNotWorked");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lTotalDaysNotWorked = reader.GetInt32(OExOrdinal);
                }
              }
              reader.Close();

              // For example, 31 calendar days with 9 having WorkStatus 0 give 22 days worked.
              lTotalDaysWorked = lTotalDays - lTotalDaysNotWorked;

              comm.CommandText = "";
              comm.CommandText = comm.CommandText + "SELECT SUM(OverTime) AS 'OverTimeApprove' ";
              comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
              // Sums OverTime only on days with ApproveHourOT = 1, whereas lOverTime from the
              // first query totals every day. The SUM is NULL when no day is approved, which
              // leaves lOT at zero.
              comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)" + " AND ApproveHourOT = 1";
              reader = comm.ExecuteReader();
              if(reader.Read())
              {
                OExOrdinal = reader.GetOrdinal("OverTimeApprove");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lOT = reader.GetInt32(OExOrdinal);
                }
              }
              reader.Close();

              comm.CommandText = "";
              comm.CommandText = comm.CommandText + "SELECT COUNT (*) AS 'WorkInWeekend' ";
              comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
              // Counts weekend days that were worked, meaning WorkStatus 1 together with
              // WeeklyHoliday 1.
              comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)" + " AND WorkStatus = 1 " + " AND WeeklyHoliday = 1";
              reader = comm.ExecuteReader();
              if(reader.Read())
              {
                OExOrdinal = reader.GetOrdinal("WorkInWeekend");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lWorkInWeekend = reader.GetInt32(OExOrdinal);
                }
              }
              reader.Close();

              lWorkInHoliday = 0;

              comm.CommandText = "";
              comm.CommandText = comm.CommandText + "SELECT COUNT (*) AS 'Absent' ";
              comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
              // Absent, TakeLeave and SickLeave all count not-worked days outside weekly holidays,
              // split by LeaveStatus 0, 1 and 2. A not-worked, non-weekend day with any other
              // LeaveStatus falls in none of the three.
              comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)" + " AND WorkStatus = 0 " + " AND LeaveStatus = 0 " + " AND WeeklyHoliday = 0 ";
              reader = comm.ExecuteReader();
              if(reader.Read())
              {
                OExOrdinal = reader.GetOrdinal("Absent");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lAbsent = reader.GetInt32(OExOrdinal);
                }
              }
              reader.Close();

              comm.CommandText = "";
              comm.CommandText = comm.CommandText + "SELECT COUNT (*) AS 'TakeLeave' ";
              comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
              comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)" + " AND WorkStatus = 0 " + " AND LeaveStatus = 1 " + " AND WeeklyHoliday = 0 ";
              reader = comm.ExecuteReader();
              if(reader.Read())
              {
                OExOrdinal = reader.GetOrdinal("TakeLeave");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lTakeLeave = reader.GetInt32(OExOrdinal);
                }
              }
              reader.Close();

              comm.CommandText = "";
              comm.CommandText = comm.CommandText + "SELECT COUNT (*) AS 'SickLeave' ";
              comm.CommandText = comm.CommandText + "FROM WorkCalendar ";
              comm.CommandText = comm.CommandText + "WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND (WorkDate>=@StartDate AND WorkDate<=@EndDate)" + " AND WorkStatus = 0 " + " AND LeaveStatus = 2 " + " AND WeeklyHoliday = 0 ";
              reader = comm.ExecuteReader();
              if(reader.Read())
              {
                OExOrdinal = reader.GetOrdinal("SickLeave");
                if(!reader.IsDBNull(OExOrdinal))
                {
                  lSickLeave = reader.GetInt32(OExOrdinal);
                }
              }
              reader.Close();

              //Add new detail
              dataRow = ReportDataSet.Tables["Report"].NewRow();
                                                        
              // Every column is given a value, so no grid cell holds DBNull. dtG01_FormattingRow
              // relies on this, because it converts each cell with Convert.ToInt32.
              dataRow["OfficerNumber"] = lOfficerNumber;
              dataRow["OfficerName"] = strName;

              dataRow["TotalDays"] = lTotalDays;
              dataRow["TotalHoliday"] = lTotalHoliday;
              dataRow["TotalDaysWorked"] = lTotalDaysWorked;
              dataRow["TotalDaysNotWorked"] = lTotalDaysNotWorked;
              dataRow["Late"] = lLate;
              dataRow["Early"] = lEarly;
              dataRow["OverTimeApprove"] = lOT;
              dataRow["Weekend"] = lWeekend;
              dataRow["WorkInWeekend"] = lWorkInWeekend;
              dataRow["Holiday"] = lHoliday;
              dataRow["WorkInHoliday"] = lWorkInHoliday;
              dataRow["Absent"] = lAbsent;
              dataRow["TakeLeave"] = lTakeLeave;
              dataRow["SickLeave"] = lSickLeave;
              dataRow["RealLate"] = lRealLate;
              dataRow["RealEarly"] = lRealEarly;
              dataRow["OverTime"] = lOverTime;

              // Adding the row to the bound table makes the grid show it.
              ReportDataSet.Tables["Report"].Rows.Add(dataRow);

            } //Close if(lTotalDays > 0)

          } // Close for(int i = 0...)

        } //Close try
        catch(Exception exp)
        {
          bHaveRow = false;
          sMessage = exp.Message;
        }

      } //Close if(bHaveRow == true) 

      // Runs whether or not a stage failed; the item count label reflects whatever rows the grid
      // holds at this point.
      dtG01.AutoSizeColumns();

      //Show message about number items
      lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
      // Reached on every path, including when Open failed or a query threw, because each stage
      // catches its exceptions.
      conn.Close();
      this.Cursor = System.Windows.Forms.Cursors.Default;
      // The error box appears only after the cursor is restored, and it shows the stored message
      // from the first failing stage.
      if(bHaveRow == false)
      {
        System.Windows.Forms.MessageBox.Show(sMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Called by the grid for each row it formats, and only record rows are styled. Every counter
    /// cell that holds zero gets the foreground colour myClass.ColorZeroFore. Non-zero Late and
    /// Early cells are white on red, and a non-zero approved overtime cell is black on pale green.
    /// A new style object is made for each cell, so settings on one cell do not affect another.
    /// </summary>
    private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      if(e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
      {
        if(Convert.ToInt32(e.Row.Cells["TotalDays"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["TotalDays"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["TotalHoliday"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["TotalHoliday"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["TotalDaysWorked"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["TotalDaysWorked"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["TotalDaysNotWorked"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["TotalDaysNotWorked"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["Late"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["Late"].FormatStyle = style;
        }
        else
        {
          // Any non-zero value gets this style; a single late minute already turns the cell red.
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = System.Drawing.Color.White;
          style.BackColor = System.Drawing.Color.Red;
          e.Row.Cells["Late"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["Early"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["Early"].FormatStyle = style;
        }
        else
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = System.Drawing.Color.White;
          style.BackColor = System.Drawing.Color.Red;
          e.Row.Cells["Early"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["OverTimeApprove"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["OverTimeApprove"].FormatStyle = style;
        }
        else
        {
          // Non-zero approved overtime is highlighted in green, unlike Late and Early, which turn
          // red.
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = System.Drawing.Color.Black;
          style.BackColor = System.Drawing.Color.PaleGreen;
          e.Row.Cells["OverTimeApprove"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["WeekEnd"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["WeekEnd"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["WorkInWeekend"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["WorkInWeekend"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["Holiday"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["Holiday"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["WorkInHoliday"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["WorkInHoliday"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["Absent"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["Absent"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["TakeLeave"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["TakeLeave"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["SickLeave"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["SickLeave"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["RealLate"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["RealLate"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["RealEarly"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["RealEarly"].FormatStyle = style;
        }

        if(Convert.ToInt32(e.Row.Cells["OverTime"].Value) == 0)
        {
          Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
          style.ForeColor = myClass.ColorZeroFore;
          e.Row.Cells["OverTime"].FormatStyle = style;
        }
      }
    }
    //-----End report's code-----

    private void ctCopy_Click(object sender, System.EventArgs e)
    {
      // Acts only while the grid has focus. The grid's GetClipString text is routed through the
      // hidden tbCopy box, because TextBox.Copy places its selected text on the clipboard.
      if(dtG01.Focused == true)
      {
        tbCopy.Text = dtG01.GetClipString();
        tbCopy.SelectAll();
        tbCopy.Copy();
      }
    }

    private void ctCopyCell_Click(object sender, System.EventArgs e)
    {
      if(dtG01.Focused == true)
      {
        // Needs at least one row and a current column; otherwise an error box asks the user to
        // click a cell first.
        if(dtG01.RowCount > 0 && dtG01.CurrentColumn != null)
        {
          // Takes the displayed text of the current row's cell in the current column, found by
          // that column's DataMember, and trims trailing white space.
          tbCopy.Text = dtG01.GetRow(dtG01.Row).Cells[dtG01.CurrentColumn.DataMember].Text.TrimEnd(null);
          tbCopy.SelectAll();
          tbCopy.Copy();
        }
        else
        {
          System.Windows.Forms.MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);              
        }
      }
    }

    private void ctSelectAllRows_Click(object sender, System.EventArgs e)
    {
      if(dtG01.Focused == true)
      {
        // Clears the selection first, then adds each row index from 0 to RowCount - 1; with 3
        // rows, indices 0, 1 and 2 are selected.
        dtG01.SelectedItems.Clear();
        for(int i = 0; i < dtG01.RowCount; i++)
        {
          dtG01.SelectedItems.Add(i);
        } //Close for(int i = 0; i < dtG01.RowCount; i++)
      }
    }

    /// <summary>
    /// Disposes the components container, which owns the context menu, only when called from
    /// Dispose rather than from the finalizer.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Creates and lays out the controls and wires the handlers: Load runs fWorkSummary_Load, and
    /// the grid's FormattingRow runs dtG01_FormattingRow. The grid uses ctMenuStrip, with its copy
    /// and select items, as its context menu, and the two buttons call btSearch_Click and
    /// btCancel_Click. The grid is read-only and allows multiple selection.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
      this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
      this.tbCopy = new System.Windows.Forms.TextBox();
      this.lbSearchDetail = new System.Windows.Forms.Label();
      this.btCancel = new System.Windows.Forms.Button();
      this.btSearch = new System.Windows.Forms.Button();
      this.dtG01 = new Janus.Windows.GridEX.GridEX();
      this.label4 = new System.Windows.Forms.Label();
      this.lbNumberItems = new System.Windows.Forms.Label();
      this.lbStartDate = new System.Windows.Forms.Label();
      this.dpStartDate = new System.Windows.Forms.DateTimePicker();
      this.lbEndDate = new System.Windows.Forms.Label();
      this.dpEndDate = new System.Windows.Forms.DateTimePicker();
      this.ctMenuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
      this.SuspendLayout();
      // 
      // ctCopyCell
      // 
      this.ctCopyCell.Name = "ctCopyCell";
      this.ctCopyCell.Size = new System.Drawing.Size(194, 22);
      this.ctCopyCell.Text = "Copy Cell to Clipboard";
      this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
      // 
      // ctMenuStrip
      // 
      this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctCopyCell,
            this.ctSelectAllRows});
      this.ctMenuStrip.Name = "ctMenuStrip";
      this.ctMenuStrip.Size = new System.Drawing.Size(195, 92);
      // 
      // ctCopy
      // 
      this.ctCopy.Name = "ctCopy";
      this.ctCopy.Size = new System.Drawing.Size(194, 22);
      this.ctCopy.Text = "Copy to Clipboard";
      this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
      // 
      // ctSelectAllRows
      // 
      this.ctSelectAllRows.Name = "ctSelectAllRows";
      this.ctSelectAllRows.Size = new System.Drawing.Size(194, 22);
      this.ctSelectAllRows.Text = "Select All Rows";
      this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
      // 
      // tbCopy
      // 
      this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbCopy.Enabled = false;
      this.tbCopy.Location = new System.Drawing.Point(928, 5);
      this.tbCopy.Name = "tbCopy";
      this.tbCopy.Size = new System.Drawing.Size(38, 20);
      this.tbCopy.TabIndex = 35;
      this.tbCopy.Visible = false;
      // 
      // lbSearchDetail
      // 
      this.lbSearchDetail.BackColor = System.Drawing.Color.Transparent;
      this.lbSearchDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.lbSearchDetail.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lbSearchDetail.Location = new System.Drawing.Point(319, 63);
      this.lbSearchDetail.Name = "lbSearchDetail";
      this.lbSearchDetail.Size = new System.Drawing.Size(538, 23);
      this.lbSearchDetail.TabIndex = 4;
      this.lbSearchDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // btCancel
      // 
      this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btCancel.BackColor = System.Drawing.Color.Salmon;
      this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
      this.btCancel.Location = new System.Drawing.Point(864, 477);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(102, 32);
      this.btCancel.TabIndex = 9;
      this.btCancel.Text = "&Close";
      this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btCancel.UseVisualStyleBackColor = false;
      this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
      // 
      // btSearch
      // 
      this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btSearch.BackColor = System.Drawing.Color.Ivory;
      this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
      this.btSearch.Location = new System.Drawing.Point(836, 435);
      this.btSearch.Name = "btSearch";
      this.btSearch.Size = new System.Drawing.Size(130, 32);
      this.btSearch.TabIndex = 8;
      this.btSearch.Text = "&Search (ค้นหา)";
      this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btSearch.UseVisualStyleBackColor = false;
      this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
      // 
      // dtG01
      // 
      this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
      this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dtG01.AutoEdit = true;
      this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
      this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
      this.dtG01.ContextMenuStrip = this.ctMenuStrip;
      this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
      this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
      this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
      this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.dtG01.GroupByBoxVisible = false;
      this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
      this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
      this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.dtG01.Location = new System.Drawing.Point(12, 89);
      this.dtG01.Name = "dtG01";
      this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
      this.dtG01.Size = new System.Drawing.Size(954, 346);
      this.dtG01.TabIndex = 7;
      this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
      this.label4.Location = new System.Drawing.Point(12, 63);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(294, 23);
      this.label4.TabIndex = 6;
      this.label4.Text = "&Work Summary (สรุปการทำงาน ของพนักงาน)";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lbNumberItems
      // 
      this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
      this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lbNumberItems.Location = new System.Drawing.Point(863, 63);
      this.lbNumberItems.Name = "lbNumberItems";
      this.lbNumberItems.Size = new System.Drawing.Size(103, 23);
      this.lbNumberItems.TabIndex = 5;
      this.lbNumberItems.Text = "0 รายการ";
      this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      // 
      // lbStartDate
      // 
      this.lbStartDate.BackColor = System.Drawing.Color.Transparent;
      this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.lbStartDate.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lbStartDate.Location = new System.Drawing.Point(12, 5);
      this.lbStartDate.Name = "lbStartDate";
      this.lbStartDate.Size = new System.Drawing.Size(157, 16);
      this.lbStartDate.TabIndex = 0;
      this.lbStartDate.Text = "St&art Date (ตั้งแต่วันที่)";
      this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dpStartDate
      // 
      this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
      this.dpStartDate.CustomFormat = "dd/MM/yyyy";
      this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dpStartDate.Location = new System.Drawing.Point(12, 21);
      this.dpStartDate.Name = "dpStartDate";
      this.dpStartDate.Size = new System.Drawing.Size(157, 22);
      this.dpStartDate.TabIndex = 1;
      this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
      // 
      // lbEndDate
      // 
      this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
      this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.lbEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lbEndDate.Location = new System.Drawing.Point(175, 5);
      this.lbEndDate.Name = "lbEndDate";
      this.lbEndDate.Size = new System.Drawing.Size(157, 16);
      this.lbEndDate.TabIndex = 2;
      this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
      this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dpEndDate
      // 
      this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
      this.dpEndDate.CustomFormat = "dd/MM/yyyy";
      this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
      this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dpEndDate.Location = new System.Drawing.Point(175, 21);
      this.dpEndDate.Name = "dpEndDate";
      this.dpEndDate.Size = new System.Drawing.Size(157, 22);
      this.dpEndDate.TabIndex = 3;
      this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
      // 
      // fWorkSummary
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.LightBlue;
      this.ClientSize = new System.Drawing.Size(978, 516);
      this.Controls.Add(this.lbStartDate);
      this.Controls.Add(this.dpStartDate);
      this.Controls.Add(this.lbEndDate);
      this.Controls.Add(this.dpEndDate);
      this.Controls.Add(this.tbCopy);
      this.Controls.Add(this.lbSearchDetail);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.btSearch);
      this.Controls.Add(this.dtG01);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.lbNumberItems);
      this.Name = "fWorkSummary";
      this.ShowInTaskbar = false;
      this.Text = "Work Summary (สรุปการทำงาน ของพนักงาน)";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.fWorkSummary_Load);
      this.ctMenuStrip.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
