/*
 * Runs as a tray form that, driven by a one-second timer, backs up the databases of the local SQL
 * Server data sources listed in connection.dat and periodically writes the machine's public IP to
 * a remote Customer table. Load reads the settings, the last-backup time and the customer code
 * from files in the startup folder, then starts the timer. Each tick calls
 * CalculateAndShowBackupTime, which sets the m_bBackupNow and m_bUpdateDDNSNow flags when a job is
 * due; BackupDatabase and UpdateDDNS clear them when they finish. Backups go into a per-minute
 * AutoBackup folder, and older such folders beyond m_iNumFolderLastBackup are pruned. Both jobs
 * log into separate in-memory tables bound to dtG01 and dtG02 and add or remove the current-user
 * Run registry entry depending on their checks.
 */
using System;
using System.IO;
using System.Data;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Configuration;

namespace ZenviTraAutoBackup
{
    public partial class ZenviTraAutoBackup : Form
    {
        // Variables
        String m_strApplicationStartupPath = "";
        /// <summary>
        /// Login name joined with m_strPassword into the connection string that
        /// BackupDatabaseInDataSource builds for each local data source.
        /// </summary>
        String m_strUserID = "ZenviTra";
        /// <summary>
        /// Used only by BackupDatabaseInDataSource; UpdateDDNS builds its own connection string
        /// with its credentials written inline.
        /// </summary>
        String m_strPassword = "<db-password>";
        // The public-IP look-up and the emergency DDNS server; App.config can point them elsewhere.
        String m_strAddressForCheckCurrentIP = ConfigurationManager.AppSettings["AddressForCheckCurrentIP"] ?? "http://icanhazip.com";
        /// <summary>
        /// Server that UpdateDDNS connects to; the ?? fallback applies only when the app setting
        /// key is absent, because AppSettings returns null for a missing key.
        /// </summary>
        String m_strDataSourceFenvoNixServer = ConfigurationManager.AppSettings["DataSourceFenvoNixServer"] ?? "203.0.113.10\\SQLEXPRESS,2301";
        /// <summary>
        /// Holds one "Connection" table with a single DataSource column; GetConnectionDataSet
        /// clears and refills it on every backup or DDNS run, so edits to connection.dat take
        /// effect without a restart.
        /// </summary>
        DataSet ConnectionDataSet = new DataSet();
        /// <summary>
        /// Backup log; its "Log" table is bound to dtG01 in InitialDataSet and grows through
        /// AddLogToDataSet.
        /// </summary>
        DataSet LogDataSet = new DataSet();
        /// <summary>
        /// DDNS log kept in its own DataSet because its table is also named "Log"; it is bound to
        /// dtG02 and grows through AddUpdateDDNSLogToDataSet.
        /// </summary>
        DataSet UpdateDDNSLogDataSet = new DataSet();
        /// <summary>
        /// Scratch table of folder names that DeleteAutoBackupFolder clears and refills on each
        /// call, used only to sort the names.
        /// </summary>
        DataSet BackupFolderDataSet = new DataSet();
        /// <summary>
        /// Backup interval in days, added to m_dtLastBackupTime to get the next due time;
        /// ReadSettingFile and the Setting dialog can replace it.
        /// </summary>
        public int m_iNumDaysForBackup = 1;
        /// <summary>
        /// How many of the newest AutoBackup folders DeleteAutoBackupFolder keeps; older ones are
        /// deleted.
        /// </summary>
        public int m_iNumFolderLastBackup = 20;
        /// <summary>
        /// DDNS interval in minutes; with 60 and a last update at 10:00, the next update falls due
        /// at 11:00.
        /// </summary>
        public long m_iNumMinForUpdateDDNS = 60;
        /// <summary>
        /// Starts as the launch time and stays so unless LoadLastBackupTime finds
        /// autobackuplastbackup.dat; BackupDatabase sets it to the finish time and saves it.
        /// </summary>
        public DateTime m_dtLastBackupTime = DateTime.Now;
        /// <summary>
        /// Not saved to disk, so after a launch the first timed DDNS update falls due
        /// m_iNumMinForUpdateDDNS minutes later unless the button is pressed.
        /// </summary>
        public DateTime m_dtLastUpdateDDNSTime = DateTime.Now;
        /// <summary>
        /// True until the first BackupDatabase call finishes; tmTimer_Tick uses it with the missing
        /// last-backup file to force one immediate backup on a fresh install.
        /// </summary>
        public Boolean m_bFirstRunBackup = true;
        /// <summary>
        /// Gate read by ZenviTraAutoBackup_FormClosing; while false a user close only hides the
        /// form to the tray.
        /// </summary>
        public Boolean m_bCanExitProgram = false;
        /// <summary>
        /// Row cap for each log table; AddLogToDataSet and AddUpdateDDNSLogToDataSet drop the
        /// oldest row once a table exceeds it.
        /// </summary>
        public long m_lMaxLogRow = 1000;
        public String m_strBackupDirectory = "";
        /// <summary>
        /// Set by CalculateAndShowBackupTime or tmTimer_Tick when a backup is due and cleared at
        /// the end of BackupDatabase.
        /// </summary>
        public Boolean m_bBackupNow = false;
        /// <summary>
        /// Set by CalculateAndShowBackupTime when the DDNS interval has passed and cleared at the
        /// end of UpdateDDNS.
        /// </summary>
        public Boolean m_bUpdateDDNSNow = false;

        // Functions & Procedures
        public ZenviTraAutoBackup()
        {
            InitializeComponent();
            // The trailing backslash lets every data file name (settings, connection, customer
            // code, last backup) be appended directly.
            this.m_strApplicationStartupPath = Application.StartupPath + "\\";
        }

        /// <summary>
        /// Stops a second instance; otherwise loads state in the order the later steps need and
        /// starts the timer last, so the first tick sees fully loaded settings.
        /// </summary>
        private void ZenviTraAutoBackup_Load(object sender, EventArgs e)
        {
            Boolean bGoNext = true;
            Process[] pExistProcess = null;

            // The result includes the calling process when it has this name, so more than one
            // entry means another instance already runs.
            pExistProcess = Process.GetProcessesByName("FenvoNixAutoBackup");
            if (pExistProcess.Length > 1)
            {
                bGoNext = false;
            }

            if (bGoNext == false)
            {
                // Set before Close so FormClosing does not cancel the close and turn it into a
                // hide.
                this.m_bCanExitProgram = true;
                // Disposing the tray icon removes it from the notification area at once for this
                // exiting instance.
                this.ZenlaTroTray.Dispose();
                this.Close();
            }
            else
            {
                // Default backup folder; ReadSettingFile runs next and may replace it with a
                // backupdirectory entry.
                m_strBackupDirectory = m_strApplicationStartupPath + "Database Backup";
                // Must precede everything that writes to the log tables or formats the grids,
                // since the tables and grid columns are created here.
                this.InitialDataSet();
                this.ReadSettingFile();
                this.ShowSettingText();
                // Runs before CalculateAndShowBackupTime so the next due time is based on the
                // saved last-backup time rather than the launch time.
                this.LoadLastBackupTime();
                this.LoadCustomerCodeFromFile();
                this.CalculateAndShowBackupTime();
                tmTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the three in-memory tables, binds each log table to its grid and shapes the grid
        /// columns. RetrieveStructure must follow SetDataBinding, because the formatting and
        /// caption methods look up grid columns by the names it creates.
        /// </summary>
        private void InitialDataSet()
        {
            DataTable DataSourceDataTable = new DataTable("Connection");
            ConnectionDataSet.Tables.Add(DataSourceDataTable);
            DataColumn DataSourceColumn = new DataColumn();
            DataSourceColumn.DataType = System.Type.GetType("System.String");
            DataSourceColumn.ColumnName = "DataSource";
            DataSourceDataTable.Columns.Add(DataSourceColumn);

            DataTable LogDataTable = new DataTable("Log");
            LogDataSet.Tables.Add(LogDataTable);
            DataColumn LogTimeColumn = new DataColumn();
            LogTimeColumn.DataType = System.Type.GetType("System.DateTime");
            LogTimeColumn.ColumnName = "LogTime";
            LogDataTable.Columns.Add(LogTimeColumn);
            DataColumn DetailColumn = new DataColumn();
            DetailColumn.DataType = System.Type.GetType("System.String");
            DetailColumn.ColumnName = "Detail";
            LogDataTable.Columns.Add(DetailColumn);

            // bind data to grid
            this.dtG01.SetDataBinding(LogDataSet, "Log");
            // create structure of grid
            this.dtG01.RetrieveStructure();
            // change grid format
            ChangeGridFormat();
            // change column caption
            ChangeColumnCaption();
            // auto width size
            this.dtG01.AutoSizeColumns();

            DataTable UpdateDDNSLogDataTable = new DataTable("Log");
            UpdateDDNSLogDataSet.Tables.Add(UpdateDDNSLogDataTable);
            LogTimeColumn = new DataColumn();
            LogTimeColumn.DataType = System.Type.GetType("System.DateTime");
            LogTimeColumn.ColumnName = "LogTime";
            UpdateDDNSLogDataTable.Columns.Add(LogTimeColumn);
            DetailColumn = new DataColumn();
            DetailColumn.DataType = System.Type.GetType("System.String");
            DetailColumn.ColumnName = "Detail";
            UpdateDDNSLogDataTable.Columns.Add(DetailColumn);

            // bind data to grid
            this.dtG02.SetDataBinding(UpdateDDNSLogDataSet, "Log");
            // create structure of grid
            this.dtG02.RetrieveStructure();
            // change grid format
            ChangeGridFormatdtG02();
            // change column caption
            ChangeColumnCaptiondtG02();
            // auto width size
            this.dtG02.AutoSizeColumns();

            DataTable BackupFolderDataTable = new DataTable("BackupFolder");
            BackupFolderDataSet.Tables.Add(BackupFolderDataTable);
            DataColumn NameColumn = new DataColumn();
            NameColumn.DataType = System.Type.GetType("System.String");
            NameColumn.ColumnName = "Name";
            BackupFolderDataTable.Columns.Add(NameColumn);
        }

        /// <summary>
        /// Applies display formats to dtG01 columns by data type: integer columns get thousands
        /// separators and right alignment, DateTime columns a day/month/year pattern with the time
        /// in parentheses, centred. The Log table has only LogTime and Detail, so LogTime is the
        /// one column formatted.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type tDataType;

            foreach (DataColumn Column in LogDataSet.Tables["Log"].Columns)
            {
                tDataType = Column.DataType;
                // Type.GetType with a full type name gives the same runtime Type object as
                // Column.DataType, so reference equality works for the comparison.
                if ((tDataType == System.Type.GetType("System.Int16")) || (tDataType == System.Type.GetType("System.Int32")) || (tDataType == System.Type.GetType("System.Int64")))
                {
                    dtG01.RootTable.Columns[Column.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[Column.ColumnName].FormatString = "dd/MM/yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Column keys must match the names InitialDataSet gave the DataColumns, or the indexer
        /// lookup fails.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["LogTime"].Caption = "Time";
            dtG01.RootTable.Columns["Detail"].Caption = "Detail";
        }

        /// <summary>
        /// Same type-based formatting as ChangeGridFormat, applied to dtG02 and the DDNS log table.
        /// </summary>
        private void ChangeGridFormatdtG02()
        {
            Type tDataType;

            foreach (DataColumn Column in UpdateDDNSLogDataSet.Tables["Log"].Columns)
            {
                tDataType = Column.DataType;
                if ((tDataType == System.Type.GetType("System.Int16")) || (tDataType == System.Type.GetType("System.Int32")) || (tDataType == System.Type.GetType("System.Int64")))
                {
                    dtG02.RootTable.Columns[Column.ColumnName].FormatString = "N0";
                    dtG02.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (tDataType == System.Type.GetType("System.DateTime"))
                {
                    dtG02.RootTable.Columns[Column.ColumnName].FormatString = "dd/MM/yyyy (HH:mm:ss)";
                    dtG02.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Column keys must match the DataColumn names InitialDataSet used for the DDNS log table.
        /// </summary>
        private void ChangeColumnCaptiondtG02()
        {
            dtG02.RootTable.Columns["LogTime"].Caption = "Time";
            dtG02.RootTable.Columns["Detail"].Caption = "Detail";
        }

        private void btBackupDatabase_Click(object sender, EventArgs e)
        {
            // Runs synchronously on the UI thread, the same path the timer takes when a backup is
            // due.
            this.BackupDatabase();
        }

        /// <summary>
        /// Runs one backup round: reloads the local data sources, creates a timestamped folder,
        /// backs up every source into it, and discards the folder if nothing was written. Whatever
        /// the outcome, it clears the due flag and records and saves the finish time, so the next
        /// attempt is one full interval later.
        /// </summary>
        private void BackupDatabase()
        {
            Boolean bGoNext = true;
            String strErrorMessage = "";
            String strDataSource = "";
            String strBackupPath = "";
            DateTime dtNow = DateTime.Now;

            // The timer is stopped because BackupDatabaseInDataSource calls Application.DoEvents,
            // which could otherwise let a tick start a nested BackupDatabase while one is running.
            tmTimer.Enabled = false;
            this.btBackupDatabase.Enabled = false;
            if (bGoNext == true)
            {
                // On failure the out message comes from GetConnectionDataSet and is logged at the
                // end of this method.
                bGoNext = GetConnectionDataSet(out strErrorMessage);
            }
            if (bGoNext == true)
            {
                // No "(local)" data source means this machine hosts no database to back up, so the
                // startup entry is removed; otherwise it is ensured.
                if (ConnectionDataSet.Tables["Connection"].Rows.Count == 0)
                {
                    bGoNext = false;
                    strErrorMessage = "[Error] ไม่สามารถ Backup ได้ เนื่องจาก เครื่องนี้ไม่ใช่เครื่อง Server !";
                    this.CancelAutoStartup();
                }
                else
                {
                    this.MakeAutoStartup();
                }
            }
            if (bGoNext == true)
            {
                // Folder name is the four-digit year, then two-digit month, day, hour and minute;
                // a run at hour 9, minute 5 ends in 0905. Two runs in the same minute share one
                // folder, which the Exists check allows.
                strBackupPath = m_strBackupDirectory + "\\AutoBackup" + dtNow.Year.ToString("#0000") + dtNow.Month.ToString("#00") + dtNow.Day.ToString("#00") + dtNow.Hour.ToString("#00") + dtNow.Minute.ToString("#00");
                try
                {
                    if (!Directory.Exists(strBackupPath))
                    {
                        Directory.CreateDirectory(strBackupPath);
                    }
                }
                catch (Exception Ex)
                {
                    bGoNext = false;
                    strErrorMessage = "[Error] " + Ex.Message;
                }
            }
            if (bGoNext == true)
            {
                // Each source is handled on its own; errors inside one are logged there and do not
                // stop the loop.
                for (int iRecord = 0; iRecord < ConnectionDataSet.Tables["Connection"].Rows.Count; iRecord++)
                {
                    strDataSource = Convert.ToString(ConnectionDataSet.Tables["Connection"].Rows[iRecord]["DataSource"]).TrimEnd();
                    this.BackupDatabaseInDataSource(strDataSource, strBackupPath);
                }
                try
                {
                    // Removes the folder when no backup file was written, for example when every
                    // database failed; errors here are ignored.
                    if (Directory.GetFiles(strBackupPath).Length == 0)
                    {
                        System.IO.Directory.Delete(strBackupPath, true);
                    }
                }
                catch
                {
                }
            }

            // Only setup failures (connection list, no local source, folder creation) are logged
            // here; per-source errors were logged already.
            if (bGoNext == false)
            {
                AddLogToDataSet(strErrorMessage);
            }
            m_bBackupNow = false;
            m_bFirstRunBackup = false;

            // Set and saved even when the round failed, so a failure also waits a full interval
            // before the next timed attempt.
            m_dtLastBackupTime = DateTime.Now;
            SaveLastBackupTime();
            tmTimer.Enabled = true;
            this.btBackupDatabase.Enabled = true;
        }

        /// <summary>
        /// Connects to one data source with SQL login credentials, lists its user databases, writes
        /// one backup file per database into BackupPathIn, then restores the window title, prunes
        /// old folders and logs the last error if any step failed.
        /// </summary>
        private void BackupDatabaseInDataSource(String DataSourceIn, String BackupPathIn)
        {
            String strConnect = "Data Source=" + DataSourceIn + ";uid=" + m_strUserID + ";pwd=" + m_strPassword;
            SqlConnection Conn = new SqlConnection(strConnect);
            SqlCommand Comm = Conn.CreateCommand();
            SqlDataReader Read = null;
            Boolean bGoNext = true;
            String strErrorMessage = "";
            String strDBList = "";
            String[] strTempDBList = null;
            DateTime DateTimeBackup = DateTime.Now;
            String strBackupName = "";
            String FormOldText = "";

            // The title is used as a progress display in the loop below, so the original is kept
            // to restore afterwards.
            FormOldText = this.Text;

            this.Cursor = Cursors.WaitCursor;

            // test connect
            if (bGoNext == true)
            {
                try
                {
                    Conn.Open();
                }
                catch (Exception Ex)
                {
                    bGoNext = false;
                    strErrorMessage = "[Error] " + Ex.Message;
                }
            }

            if (bGoNext == true)
            {
                try
                {
                    // The four system databases are excluded, so only user databases are backed
                    // up.
                    Comm.CommandText = @"SELECT [name] FROM master.sys.databases WHERE [name] not in('master', 'model', 'msdb', 'tempdb')";
                    Read = Comm.ExecuteReader();
                    strDBList = "";
                    while (Read.Read())
                    {
                        if (strDBList != "")
                        {
                            // Names are joined with '#' and split again later, which keeps the
                            // empty-list check a simple string comparison.
                            strDBList += "#";
                        }
                        strDBList += Read.GetString(0).TrimEnd();
                    }
                    Read.Close();
                }
                catch (Exception Ex)
                {
                    bGoNext = false;
                    strErrorMessage = Ex.Message;
                }
            }
            if (bGoNext == true)
            {
                // A server with only system databases yields an empty list and is reported as an
                // error for this source.
                if (strDBList == "")
                {
                    bGoNext = false;
                    strErrorMessage = "[Error] ไม่มี Database ใน Data Source นี้ !";
                }
            }
            if (bGoNext == true)
            {
                strTempDBList = strDBList.Split('#');
                for (int a = 0; a < strTempDBList.Length; a++)
                {
                    this.Text = "Backup " + strTempDBList[a] + " in " + DataSourceIn + "...";
                    // Lets the window repaint the new title during long synchronous backups; the
                    // timer is disabled by the caller so no tick runs BackupDatabase in here.
                    Application.DoEvents();
                    try
                    {
                        // DateTimeBackup is taken once at method start, so every database in this
                        // source gets the same stamp; hour 14, minute 7, second 9 gives a name
                        // ending "14-07-09".
                        strBackupName = strTempDBList[a] + " " + DateTimeBackup.Year.ToString("#0000") + "-" + DateTimeBackup.Month.ToString("#00") + "-" + DateTimeBackup.Day.ToString("#00") + " " + DateTimeBackup.Hour.ToString("#00") + "-" + DateTimeBackup.Minute.ToString("#00") + "-" + DateTimeBackup.Second.ToString("#00");
                        // Allows each BACKUP statement up to 7200 seconds, two hours, before the
                        // client times out.
                        Comm.CommandTimeout = 7200;
                        // Doubling ']' keeps the database name inside its bracketed identifier and
                        // doubling quotes keeps the paths inside their string literals; WITH
                        // FORMAT starts a new media set on that file.
                        Comm.CommandText = @"BACKUP DATABASE [" + strTempDBList[a].Replace("]", "]]") + "] TO DISK = '" + (BackupPathIn + "\\" + strBackupName).Replace("'", "''") + @"' WITH FORMAT,NAME = '" + strBackupName.Replace("'", "''") + @"'";
                        Comm.ExecuteNonQuery();
                        AddLogToDataSet("Backup Success -> Data Source : " + DataSourceIn + ", Database Name : " + strTempDBList[a]);
                    }
                    catch (Exception Ex)
                    {
                        // The loop continues with the next database; only the latest error message
                        // survives to be logged.
                        bGoNext = false;
                        strErrorMessage = Ex.Message;
                    }
                }
            }
            this.Text = FormOldText;
            Conn.Close();
            // Pruning runs after each source while the current folder already exists, so the new
            // folder counts among those kept.
            DeleteAutoBackupFolder();
            this.Cursor = Cursors.Default;
            if (bGoNext == false)
            {
                AddLogToDataSet(strErrorMessage);
            }
        }

        /// <summary>
        /// Appends a timestamped row to the backup log, selects the newest row in dtG01 and trims
        /// the table to m_lMaxLogRow. With the cap at 1000, the 1001st row causes row 0 to be
        /// deleted; because that row is newly added, Delete removes it from the table outright, so
        /// the count returns to 1000.
        /// </summary>
        private void AddLogToDataSet(String DetailIn)
        {
            DataRow NewDataRow = null;

            NewDataRow = LogDataSet.Tables["Log"].NewRow();
            NewDataRow["LogTime"] = DateTime.Now;
            NewDataRow["Detail"] = DetailIn;
            LogDataSet.Tables["Log"].Rows.Add(NewDataRow);
            this.dtG01.AutoSizeColumns();
            this.dtG01.Row = this.dtG01.RowCount - 1;
            if (LogDataSet.Tables["Log"].Rows.Count > m_lMaxLogRow)
            {
                LogDataSet.Tables["Log"].Rows[0].Delete();
            }
            // The count is read from the grid after the trim, so it reflects the rows actually
            // shown.
            lbLogData.Text = this.dtG01.RowCount.ToString() + " รายการ";
        }

        /// <summary>
        /// Same append, select and trim sequence as AddLogToDataSet, applied to the DDNS log, dtG02
        /// and lbLogData2.
        /// </summary>
        private void AddUpdateDDNSLogToDataSet(String DetailIn)
        {
            DataRow NewDataRow = null;

            NewDataRow = UpdateDDNSLogDataSet.Tables["Log"].NewRow();
            NewDataRow["LogTime"] = DateTime.Now;
            NewDataRow["Detail"] = DetailIn;
            UpdateDDNSLogDataSet.Tables["Log"].Rows.Add(NewDataRow);
            this.dtG02.AutoSizeColumns();
            this.dtG02.Row = this.dtG02.RowCount - 1;
            if (UpdateDDNSLogDataSet.Tables["Log"].Rows.Count > m_lMaxLogRow)
            {
                UpdateDDNSLogDataSet.Tables["Log"].Rows[0].Delete();
            }
            lbLogData2.Text = this.dtG02.RowCount.ToString() + " รายการ";
        }

        /// <summary>
        /// Opens the settings dialog filled with the current values and, on OK, reads them back
        /// into the fields, then refreshes the summary and due times so a changed interval takes
        /// effect on the next tick.
        /// </summary>
        private void btSetting_Click(object sender, EventArgs e)
        {
            fSetting SettingForm = new fSetting();
            SettingForm.tbNumDays.Text = m_iNumDaysForBackup.ToString();
            SettingForm.tbNumFolderLastBackup.Text = m_iNumFolderLastBackup.ToString();
            SettingForm.lbBackupDirectory.Text = m_strBackupDirectory;
            if (SettingForm.ShowDialog() == DialogResult.OK)
            {
                // Convert.ToInt32 throws on text that is not an integer.
                m_iNumDaysForBackup = Convert.ToInt32(SettingForm.tbNumDays.Text);
                m_iNumFolderLastBackup = Convert.ToInt32(SettingForm.tbNumFolderLastBackup.Text);
                m_strBackupDirectory = SettingForm.lbBackupDirectory.Text;
                this.ShowSettingText();
                this.CalculateAndShowBackupTime();
            }
        }

        private void ShowSettingText()
        {
            // With values 1 and 20 this shows "Backup every 1 days" and, on a second line, "Store
            // 20 last backup files".
            lbSetting.Text = "Backup every " + this.m_iNumDaysForBackup.ToString() + " days" + "\nStore " + m_iNumFolderLastBackup.ToString() + " last backup files";
        }

        /// <summary>
        /// Reads key=value lines from autobackupsetting.dat; keys are trimmed and matched
        /// case-insensitively and unknown keys are ignored. Any exception (missing file,
        /// non-numeric value, a known key with no '=') ends reading silently and keeps the values
        /// read so far.
        /// </summary>
        private void ReadSettingFile()
        {
            StreamReader SettingFile = null;
            String Line = "";
            String[] strValue = null;
            Boolean bSuccess = false;
            try
            {
                SettingFile = new StreamReader(File.OpenRead(m_strApplicationStartupPath + "autobackupsetting.dat"), Encoding.Default);
                SettingFile.BaseStream.Seek(0, SeekOrigin.Begin);
                while (!SettingFile.EndOfStream)
                {
                    Line = SettingFile.ReadLine();
                    strValue = Line.Split('=');
                    if (strValue[0].Trim().ToLower() == "numdaysforbackup")
                    {
                        // Convert.ToInt32 accepts surrounding spaces, so "NumDaysForBackup = 3"
                        // sets the interval to 3.
                        m_iNumDaysForBackup = Convert.ToInt32(strValue[1].ToLower());
                    }
                    if (strValue[0].Trim().ToLower() == "numfolderlastbackup")
                    {
                        m_iNumFolderLastBackup = Convert.ToInt32(strValue[1].ToLower());
                    }
                    if (strValue[0].Trim().ToLower() == "backupdirectory")
                    {
                        // Only the first '=' matters for the key, but Split also cuts the value at
                        // any later '=', so only the text up to a second '=' is kept.
                        m_strBackupDirectory = strValue[1].Trim();
                    }
                }
                bSuccess = true;
            }
            catch
            {
            }
            if (bSuccess == true)
            {
                SettingFile.Close();
            }
        }

        private void ShowDialogToolStrip_Click(object sender, EventArgs e)
        {
            // Restores the hidden window from the tray menu; WindowState is reset in case it was
            // minimised.
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void ZenlaTroTray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon does the same as the Show Dialog menu item.
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void ZenviTraAutoBackup_Shown(object sender, EventArgs e)
        {
            // Hides the form as soon as it first appears, so the program starts in the tray.
            this.Hide();
        }

        /// <summary>
        /// Stores m_dtLastBackupTime as its 8-byte tick count in autobackuplastbackup.dat,
        /// replacing any earlier file; LoadLastBackupTime reads the same format back. Write errors
        /// are ignored.
        /// </summary>
        private void SaveLastBackupTime()
        {
            FileStream DatabaseFile = null;
            Boolean bGoNext = true;
            String strMessage = "";

            if (bGoNext == true)
            {
                try
                {
                    DatabaseFile = new FileStream(m_strApplicationStartupPath + "autobackuplastbackup.dat", FileMode.Create);
                    BinaryWriter BinaryOfFile = new BinaryWriter(DatabaseFile);
                    BinaryOfFile.Write(m_dtLastBackupTime.Ticks);
                }
                catch (Exception Ex)
                {
                    bGoNext = false;
                    strMessage = Ex.Message;
                }
            }
            if (bGoNext == true)
            {
                DatabaseFile.Close();
            }
        }

        /// <summary>
        /// Reads back the tick count written by SaveLastBackupTime; a missing or short file leaves
        /// m_dtLastBackupTime at the launch time.
        /// </summary>
        private void LoadLastBackupTime()
        {
            long lCode = 0;

            try
            {
                FileStream DatabaseFile = new FileStream(m_strApplicationStartupPath + "autobackuplastbackup.dat", FileMode.Open);
                BinaryReader BinaryOfFile = new BinaryReader(DatabaseFile);
                lCode = BinaryOfFile.ReadInt64();
                m_dtLastBackupTime = new DateTime(lCode);
                BinaryOfFile.Close();
                DatabaseFile.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the last/next labels for both jobs and raises each job's flag once its time has
        /// passed; it only sets the flags, and the jobs clear them.
        /// </summary>
        private void CalculateAndShowBackupTime()
        {
            DateTime dtTime = DateTime.Now;
            DateTime dtNow = DateTime.Now;

            lbLastBackup.Text = m_dtLastBackupTime.ToLongDateString() + " (" + m_dtLastBackupTime.ToString("HH:mm:ss") + ")";

            dtTime = m_dtLastBackupTime.AddDays(m_iNumDaysForBackup);
            lbNextBackup.Text = dtTime.ToLongDateString() + " (" + dtTime.ToString("HH:mm:ss") + ")";

            TimeSpan TimeLeft;
            TimeLeft = dtTime.Subtract(DateTime.Now);
            // With the next backup 6 hours 30 minutes away this shows "0 Days 6 Hous 30 Min 0
            // Second"; once the due time passes the span is negative and the parts show as
            // negatives.
            lbNextBackupTime.Text = TimeLeft.Days.ToString() + " Days " + TimeLeft.Hours.ToString() + " Hous " + TimeLeft.Minutes.ToString() + " Min " + TimeLeft.Seconds.ToString() + " Second";
            if (TimeLeft.TotalSeconds <= 0)
            {
                m_bBackupNow = true;
            }

            dtTime = m_dtLastUpdateDDNSTime.AddMinutes(m_iNumMinForUpdateDDNS);
            lbNextUpdateDDNS.Text = dtTime.ToLongDateString() + " (" + dtTime.ToString("HH:mm:ss") + ")";

            TimeLeft = dtTime.Subtract(DateTime.Now);
            // Days are not shown here, so the label shows only the hours, minutes and seconds
            // parts of the remaining span.
            lbNextUpdateDDNSTime.Text = TimeLeft.Hours.ToString() + " Hous " + TimeLeft.Minutes.ToString() + " Min " + TimeLeft.Seconds.ToString() + " Second";
            if (TimeLeft.TotalSeconds <= 0)
            {
                m_bUpdateDDNSNow = true;
            }
        }

        /// <summary>
        /// A user close while m_bCanExitProgram is false is cancelled and the form hidden; closes
        /// for other reasons, such as Windows shutdown, go ahead.
        /// </summary>
        private void ZenviTraAutoBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((m_bCanExitProgram == false) && (e.CloseReason == CloseReason.UserClosing))
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void btCloseProgram_Click(object sender, EventArgs e)
        {
            // The Close button only hides the form; only the tray Exit item or a duplicate
            // instance sets m_bCanExitProgram and ends the program.
            this.Hide();
        }

        private void ExitToolStrip_Click(object sender, EventArgs e)
        {
            // Must be set before Close so FormClosing lets the close proceed.
            this.m_bCanExitProgram = true;
            this.Close();
        }

        /// <summary>
        /// Deletes the oldest AutoBackup folders in the backup directory beyond
        /// m_iNumFolderLastBackup. Names carry a fixed-width timestamp, so sorting them descending
        /// puts the newest first; with a limit of 20 and 23 such folders, entries 20 to 22 (the
        /// three oldest) are deleted. Any error, such as a missing directory, silently ends the
        /// pruning.
        /// </summary>
        private void DeleteAutoBackupFolder()
        {
            String[] Folder = null;
            String strFolderName = "";
            String strFolderCheck = this.m_strBackupDirectory + "\\";
            DataRow NewRow = null;
            DataRow[] BackupFolderRow = null;
            Boolean bNext = true;

            try
            {
                BackupFolderDataSet.Tables["BackupFolder"].Rows.Clear();
                Folder = Directory.GetDirectories(strFolderCheck);
                if (bNext == true)
                {
                    // A cheap first check on all subfolders; if there are not more than the limit,
                    // no AutoBackup count can exceed it either.
                    if (Folder.Length > m_iNumFolderLastBackup)
                    {
                    }
                    else
                    {
                        bNext = false;
                    }
                }
                if (bNext == true)
                {
                    for (int a = 0; a < Folder.Length; a++)
                    {
                        // Stripping the parent path leaves the bare folder name used for the
                        // filter and the sort.
                        strFolderName = Folder[a].Replace(strFolderCheck, "");
                        if (strFolderName.Contains("AutoBackup"))
                        {
                            NewRow = BackupFolderDataSet.Tables["BackupFolder"].NewRow();
                            NewRow["Name"] = strFolderName;
                            BackupFolderDataSet.Tables["BackupFolder"].Rows.Add(NewRow);
                        }
                    }
                }
                if (bNext == true)
                {
                    if (BackupFolderDataSet.Tables["BackupFolder"].Rows.Count > m_iNumFolderLastBackup)
                    {
                    }
                    else
                    {
                        bNext = false;
                    }
                }
                if (bNext == true)
                {
                    BackupFolderRow = BackupFolderDataSet.Tables["BackupFolder"].Select("", "Name DESC");
                    // Starting at the limit index skips the newest m_iNumFolderLastBackup names in
                    // the descending list.
                    for (int a = m_iNumFolderLastBackup; a < BackupFolderRow.Length; a++)
                    {
                        strFolderName = Convert.ToString(BackupFolderRow[a]["Name"]);
                        strFolderName = strFolderCheck + strFolderName;
                        System.IO.Directory.Delete(strFolderName, true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a "ZenlaTro" value under the current user's Run key pointing to this executable, so
        /// Windows starts it at logon. An existing value is left unchanged, even if it points
        /// elsewhere; errors are ignored.
        /// </summary>
        private void MakeAutoStartup()
        {
            try
            {
                RegistryKey Reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (Reg.GetValue("ZenlaTro") == null)
                {
                    Reg.SetValue("ZenlaTro", Application.ExecutablePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the "ZenlaTro" Run value if present; called when a job finds this machine has no
        /// local data source or no customer code. Errors are ignored.
        /// </summary>
        private void CancelAutoStartup()
        {
            try
            {
                RegistryKey Reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (Reg.GetValue("ZenlaTro") != null)
                {
                    Reg.DeleteValue("ZenlaTro", false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires every second; recomputes the due times and runs any due job, backup before DDNS in
        /// the same tick.
        /// </summary>
        private void tmTimer_Tick(object sender, EventArgs e)
        {
            this.CalculateAndShowBackupTime();
            // On a fresh install the last-backup file is absent, so the first tick forces a
            // backup; after that run the file exists and m_bFirstRunBackup is false.
            if ((!File.Exists(m_strApplicationStartupPath + "autobackuplastbackup.dat")) && (m_bFirstRunBackup == true))
            {
                this.m_bBackupNow = true;
            }
            if (m_bBackupNow == true)
            {
                BackupDatabase();
            }
            if (m_bUpdateDDNSNow == true)
            {
                UpdateDDNS();
            }
        }

        /// <summary>
        /// Refills the Connection table from the binary connection.dat, keeping only data sources
        /// containing "(local)", each once. A nonzero first byte means the file has no header and
        /// starts with the entry count (layout 0); a zero first byte is followed by an Int32 layout
        /// code. The same file-not-found message is used for every read failure.
        /// </summary>
        private Boolean GetConnectionDataSet(out String ErrorMessage)
        {
            Boolean bGoNext = true;

            ErrorMessage = "";
            ConnectionDataSet.Tables["Connection"].Rows.Clear();
            try
            {
                FileStream ConnectionDataSetFile = new FileStream(m_strApplicationStartupPath + "connection.dat", FileMode.Open);
                BinaryReader BinaryConnectionDataSetFile = new BinaryReader(ConnectionDataSetFile);

                long lSettingFormatCode = 0;
                String strServer = "";
                String strUserName = "";
                String strPassword = "";
                long lConnectTime = 1;
                String strDataSource = "";
                int iNumSetting = 0;
                int iPositionNumber = 0;
                DataRow NewDataSourceRow = null;
                long lIDCounter = 0;

                byte btFirstByte = 0;
                long lFormatCode = 0;
                String strRemoveTRL = "";

                DataRow[] DataSourceRow = null;
                btFirstByte = BinaryConnectionDataSetFile.ReadByte();
                // In layout 0 the first Int32 is the entry count, so its first byte is nonzero for
                // the counts this format expects; a leading zero byte marks the header form.
                if (btFirstByte != 0)
                {
                    lFormatCode = 0;
                }
                else
                {
                    lFormatCode = BinaryConnectionDataSetFile.ReadInt32();
                }

                // Any layout code other than 0 or 1 adds no rows, so the method returns true with
                // an empty table and the caller treats the machine as having no local data source.
                if (lFormatCode == 0)
                {
                    // Rewinds because the byte just read belongs to the entry count in this
                    // layout.
                    BinaryConnectionDataSetFile.BaseStream.Seek(0, SeekOrigin.Begin);

                    // number of local 
                    iNumSetting = BinaryConnectionDataSetFile.ReadInt32();

                    // number of network 
                    iPositionNumber = BinaryConnectionDataSetFile.ReadInt32();

                    for (int a = 0; a < iNumSetting; a++)
                    {
                        // Every field is read in file order, which keeps the stream positioned on
                        // the next entry; strings are length-prefixed as BinaryReader.ReadString
                        // expects.
                        lIDCounter = BinaryConnectionDataSetFile.ReadInt32();
                        strDataSource = BinaryConnectionDataSetFile.ReadString();
                        strServer = BinaryConnectionDataSetFile.ReadString();
                        lConnectTime = BinaryConnectionDataSetFile.ReadInt32();
                        lConnectTime = lConnectTime / (iNumSetting + iPositionNumber);
                        strUserName = BinaryConnectionDataSetFile.ReadString();
                        if (strDataSource.Contains("(local)"))
                        {
                            // The Select check skips a data source already added, so repeated
                            // entries yield one backup pass.
                            DataSourceRow = ConnectionDataSet.Tables["Connection"].Select("DataSource = '" + strDataSource + "'");
                            if (DataSourceRow.Length == 0)
                            {
                                NewDataSourceRow = ConnectionDataSet.Tables["Connection"].NewRow();
                                NewDataSourceRow["DataSource"] = strDataSource;
                                ConnectionDataSet.Tables["Connection"].Rows.Add(NewDataSourceRow);
                            }
                        }
                    }
                }
                else if (lFormatCode == 1)
                {
                    // number of local 
                    iNumSetting = BinaryConnectionDataSetFile.ReadInt32();

                    // number of network 
                    iPositionNumber = BinaryConnectionDataSetFile.ReadInt32();

                    for (int a = 0; a < iNumSetting; a++)
                    {
                        // Layout 1 entries carry user name, password, two Int32 values and a
                        // trailing string, all read to stay aligned with the next entry.
                        lIDCounter = BinaryConnectionDataSetFile.ReadInt32();
                        strDataSource = BinaryConnectionDataSetFile.ReadString();
                        strServer = BinaryConnectionDataSetFile.ReadString();
                        strUserName = BinaryConnectionDataSetFile.ReadString();
                        strPassword = BinaryConnectionDataSetFile.ReadString();
                        lConnectTime = BinaryConnectionDataSetFile.ReadInt32();
                        lConnectTime = BinaryConnectionDataSetFile.ReadInt32();
                        strRemoveTRL = BinaryConnectionDataSetFile.ReadString();
                        if (strDataSource.Contains("(local)"))
                        {
                            DataSourceRow = ConnectionDataSet.Tables["Connection"].Select("DataSource = '" + strDataSource + "'");
                            if (DataSourceRow.Length == 0)
                            {
                                NewDataSourceRow = ConnectionDataSet.Tables["Connection"].NewRow();
                                NewDataSourceRow["DataSource"] = strDataSource;
                                ConnectionDataSet.Tables["Connection"].Rows.Add(NewDataSourceRow);
                            }
                        }
                    }
                }
                BinaryConnectionDataSetFile.Close();
                ConnectionDataSetFile.Close();
            }
            catch
            {
                bGoNext = false;
                ErrorMessage = "[Error] ไม่พบไฟล์ connection.dat ใน Folder โปรแกรม !";
            }
            // False only when opening or reading the file threw; an empty result is reported
            // separately by the callers.
            return bGoNext;
        }

        private void btUpdateDDNS_Click(object sender, EventArgs e)
        {
            // Manual trigger; runs the same checks and update as the timed path.
            this.UpdateDDNS();
        }

        /// <summary>
        /// Pushes the current public IP for this customer to the remote Customer table when it
        /// differs from the last IP pushed. It requires a customer code and at least one local data
        /// source; every attempt, whether it succeeds, fails or finds the IP unchanged, logs to
        /// dtG02 and restarts the interval.
        /// </summary>
        private void UpdateDDNS()
        {
            Boolean bGoNext = true;
            String strErrorMessage = "";
            String strServerWanIP = "";

            this.btUpdateDDNS.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            if (bGoNext == true)
            {
                // "-" is the label's designer text, left in place when LoadCustomerCodeFromFile
                // found no code.
                if (lbCustomerCode.Text == "-")
                {
                    bGoNext = false;
                    strErrorMessage = "[Error] ไม่พบรหัสลูกค้า !";
                    this.CancelAutoStartup();
                }
                else
                {
                    this.MakeAutoStartup();
                }
            }
            if (bGoNext == true)
            {
                bGoNext = GetConnectionDataSet(out strErrorMessage);
            }
            if (bGoNext == true)
            {
                if (ConnectionDataSet.Tables["Connection"].Rows.Count == 0)
                {
                    bGoNext = false;
                    strErrorMessage = "[Error] เครื่องนี้ไม่ใช่เครื่อง Server !";
                    this.CancelAutoStartup();
                }
                else
                {
                    this.MakeAutoStartup();
                }
            }

            if (bGoNext == true)
            {
                try
                {
                    WebClient client = new WebClient();
                    // NoCacheNoStore makes each request reach the look-up service, so a changed IP
                    // is not hidden by a cached reply.
                    client.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    // Trim removes the trailing newline the look-up reply may carry, so the
                    // comparison and stored value are the bare address.
                    strServerWanIP = client.DownloadString(m_strAddressForCheckCurrentIP).Trim();

                    // The label holds the last IP pushed successfully ("-" at start), so the first
                    // run after launch sends an update.
                    if (lbLastUpdatePublicIP.Text == strServerWanIP)
                    {
                        bGoNext = false;
                        strErrorMessage = "Public IP : " + lbLastUpdatePublicIP.Text + " (ไม่จำเป็นต้อง update เพราะยังเป็น IP เดิม)";
                    }
                }
                catch
                {
                    bGoNext = false;
                    strErrorMessage = "Cannot Get Public IP !";
                }
            }

            if (bGoNext == true)
            {
                String strConnect = "";
                // Uses a fixed database name and inline credentials rather than the m_strUserID
                // and m_strPassword fields.
                strConnect = "Data Source=" + m_strDataSourceFenvoNixServer + ";database=FenvoNixServer;uid=ZenviTra;pwd=<db-password>";
                SqlConnection Conn = new SqlConnection(strConnect);
                SqlCommand Comm = Conn.CreateCommand();

                if (bGoNext == true)
                {
                    try
                    {
                        Conn.Open();
                    }
                    catch
                    {
                        bGoNext = false;
                        strErrorMessage = "[Error] Cannot connect to FenvoNix Emergency DDNS Server !";
                    }
                }

                if (bGoNext == true)
                {
                    try
                    {
                        // Parameters keep the IP and customer code out of the SQL text; GETDATE
                        // stamps the row with the database server's clock.
                        Comm.CommandText = "UPDATE Customer SET ServerWANIP = @ServerWANIP,DDNSLastUpdate = GETDATE() WHERE CustomerCode = @CustomerCode";
                        Comm.Parameters.AddWithValue("@ServerWANIP", strServerWanIP);
                        Comm.Parameters.AddWithValue("@CustomerCode", lbCustomerCode.Text);
                        Comm.ExecuteNonQuery();
                    }
                    catch (Exception Ex)
                    {
                        bGoNext = false;
                        strErrorMessage = Ex.Message;
                    }
                }
                Conn.Close();
                if (bGoNext == true)
                {
                    this.AddUpdateDDNSLogToDataSet("[Update Success] Public IP : " + strServerWanIP);
                    // Remembering the pushed IP here is what lets later runs skip updates while
                    // the IP stays the same.
                    this.lbLastUpdatePublicIP.Text = strServerWanIP;
                    this.lbLastUpdateDDNS.Text = m_dtLastUpdateDDNSTime.ToLongDateString() + " (" + m_dtLastUpdateDDNSTime.ToString("HH:mm:ss") + ")";
                }
            }

            if (bGoNext == false)
            {
                this.AddUpdateDDNSLogToDataSet(strErrorMessage);
            }
            this.Cursor = Cursors.Default;
            // Cleared on every path so the timer does not retry until the interval passes again.
            this.m_bUpdateDDNSNow = false;
            // Taken after the attempt, so the next timed update is m_iNumMinForUpdateDDNS minutes
            // after this one finished.
            this.m_dtLastUpdateDDNSTime = DateTime.Now;
            this.btUpdateDDNS.Enabled = true;
            this.dtG02.Row = this.dtG02.RowCount - 1;
        }

        /// <summary>
        /// Reads customercode.dat and keeps its last line, trimmed, as the customer code shown in
        /// lbCustomerCode, which UpdateDDNS reads back. A missing file, an empty file or a blank
        /// last line leaves the label at "-".
        /// </summary>
        private void LoadCustomerCodeFromFile()
        {
            StreamReader CustomerCodeFile = null;
            String Line = "";
            Boolean bSuccess = false;

            try
            {
                CustomerCodeFile = new StreamReader(File.OpenRead(m_strApplicationStartupPath + "customercode.dat"), Encoding.Default);
                CustomerCodeFile.BaseStream.Seek(0, SeekOrigin.Begin);
                while (!CustomerCodeFile.EndOfStream)
                {
                    // Each pass overwrites Line, so only the final line survives; a trailing
                    // newline does not add a blank line, because ReadLine consumes it.
                    Line = CustomerCodeFile.ReadLine().Trim();
                }
                bSuccess = true;
                if (Line != "")
                {
                    lbCustomerCode.Text = Line;
                }
            }
            catch
            {
            }
            if (bSuccess == true)
            {
                CustomerCodeFile.Close();
            }
        }
    }
}
