/*
 * Backs up the database the program is connected to into a folder chosen on the form. On load the
 * form shows the data source and database name from the shared myClass and proposes a default
 * folder, which Browse can replace. Backup then runs one BACKUP DATABASE statement over myClass's
 * connection string and writes a file named from the database name and the current time. myClass
 * must be set before the form is shown, since Load and Backup both read it.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    /// <summary>
    /// File > Backup Database: backs up the database logged in to (BACKUP DATABASE, as 004's automatic backup does it)
    /// into the folder picked, a file named by the database and the date and time.
    /// </summary>
    public class fBackupDatabase : Form
    {
        /// <summary>
        /// Shared program object that supplies the connection string, data source, database name
        /// and ZenviTraPath.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>The file the last backup wrote (on the SQL Server's computer).</summary>
        public string m_strBackupFile = "";

        private Label lbDataSourceHead;
        private Label lbDataSource;
        private Label lbDatabaseNameHead;
        private Label lbDatabaseName;
        private Label lbBackupPath;
        public TextBox tbBackupPath;
        private Button btBrowse;
        private Button btBackup;
        private Button btClose;
        private System.ComponentModel.IContainer components = null;

        public fBackupDatabase()
        {
            InitializeComponent();
        }

        private void fBackupDatabase_Load(object sender, EventArgs e)
        {
            lbDataSource.Text = myClass.m_strDataSource;
            lbDatabaseName.Text = myClass.m_strDatabaseName;
            // The default is filled in only when the box is empty, so a caller may set the public
            // tbBackupPath before showing the form.
            if (tbBackupPath.Text == "")
            {
                tbBackupPath.Text = myClass.ZenviTraPath + "Database Backup";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control; returning true marks the key as handled so
            // it goes no further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = tbBackupPath.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbBackupPath.Text = fbd.SelectedPath;
            }
        }

        private void btBackup_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            DateTime DateTimeBackup = DateTime.Now;
            string strBackupName = "";
            string strDatabaseName = myClass.m_strDatabaseName;

            // Trailing slashes are removed because the file path is built by appending a
            // backslash, e.g. Backup\ becomes Backup before "\" and the name are added.
            tbBackupPath.Text = tbBackupPath.Text.Trim().TrimEnd('\\', '/');
            if (tbBackupPath.Text == "")
            {
                MessageBox.Show("กรุณาป้อน Backup Folder ก่อนกดปุ่ม Backup !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbBackupPath.Focus();
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The folder is created here only when the data source contains "(local)", because
                // BACKUP writes on the SQL Server's computer and a folder made here is on this
                // computer.
                if (Directory.Exists(tbBackupPath.Text) == false && myClass.m_strDataSource.Contains("(local)"))
                {
                    Directory.CreateDirectory(tbBackupPath.Text);
                }
                // The name is the database name, then year-month-day hour-minute-second, each part
                // zero-padded by the "#00"/"#0000" formats, e.g. 9 h 5 min 3 s gives "09-05-03";
                // no file extension is added.
                strBackupName = strDatabaseName + " " + DateTimeBackup.Year.ToString("#0000") + "-" + DateTimeBackup.Month.ToString("#00") + "-" + DateTimeBackup.Day.ToString("#00") + " " + DateTimeBackup.Hour.ToString("#00") + "-" + DateTimeBackup.Minute.ToString("#00") + "-" + DateTimeBackup.Second.ToString("#00");
                Conn.Open();
                // The value is 7200 seconds, two hours, so that a long backup is not cut off by
                // the default timeout.
                Comm.CommandTimeout = 7200;
                // The database name goes in brackets with ] doubled, and the path and backup name
                // go in quoted literals with ' doubled, so those characters cannot end the
                // identifier or string early. WITH FORMAT writes a new media header, which
                // overwrites any backup sets already in a file of that name.
                Comm.CommandText = @"BACKUP DATABASE [" + strDatabaseName.Replace("]", "]]") + "] TO DISK = '" + (tbBackupPath.Text + "\\" + strBackupName).Replace("'", "''") + @"' WITH FORMAT,NAME = '" + strBackupName.Replace("'", "''") + @"'";
                Comm.ExecuteNonQuery();
                Conn.Close();
                // This is set only after the statement succeeds, so after a failure it still holds
                // the previous backup's path, or empty.
                m_strBackupFile = tbBackupPath.Text + "\\" + strBackupName;
                this.Cursor = Cursors.Default;
                MessageBox.Show("Backup Success -> Data Source : " + myClass.m_strDataSource + ", Database Name : " + strDatabaseName + "\n" + m_strBackupFile, "Backup Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                // Close does not throw on a connection that never opened, so this handles failures
                // both before and after Open.
                Conn.Close();
                this.Cursor = Cursors.Default;
                MessageBox.Show("[Error] " + Ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbDataSourceHead = new Label();
            lbDataSource = new Label();
            lbDatabaseNameHead = new Label();
            lbDatabaseName = new Label();
            lbBackupPath = new Label();
            tbBackupPath = new TextBox();
            btBrowse = new Button();
            btBackup = new Button();
            btClose = new Button();
            SuspendLayout();
            lbDataSourceHead.Location = new Point(12, 15);
            lbDataSourceHead.Name = "lbDataSourceHead";
            lbDataSourceHead.Size = new Size(120, 20);
            lbDataSourceHead.Text = "DataSource";
            lbDataSource.ForeColor = Color.Blue;
            lbDataSource.Location = new Point(135, 15);
            lbDataSource.Name = "lbDataSource";
            lbDataSource.Size = new Size(420, 20);
            lbDatabaseNameHead.Location = new Point(12, 42);
            lbDatabaseNameHead.Name = "lbDatabaseNameHead";
            lbDatabaseNameHead.Size = new Size(120, 20);
            lbDatabaseNameHead.Text = "Database Name";
            lbDatabaseName.ForeColor = Color.Blue;
            lbDatabaseName.Location = new Point(135, 42);
            lbDatabaseName.Name = "lbDatabaseName";
            lbDatabaseName.Size = new Size(420, 20);
            lbBackupPath.Location = new Point(12, 72);
            lbBackupPath.Name = "lbBackupPath";
            lbBackupPath.Size = new Size(120, 20);
            lbBackupPath.Text = "Backup Folder";
            tbBackupPath.Location = new Point(135, 69);
            tbBackupPath.Name = "tbBackupPath";
            tbBackupPath.Size = new Size(380, 20);
            tbBackupPath.TabIndex = 0;
            btBrowse.Location = new Point(520, 67);
            btBrowse.Name = "btBrowse";
            btBrowse.Size = new Size(35, 24);
            btBrowse.TabIndex = 1;
            btBrowse.Text = "...";
            btBrowse.Click += new EventHandler(btBrowse_Click);
            btBackup.Location = new Point(335, 105);
            btBackup.Name = "btBackup";
            btBackup.Size = new Size(105, 30);
            btBackup.TabIndex = 2;
            btBackup.Text = "&Backup";
            btBackup.Click += new EventHandler(btBackup_Click);
            btClose.Image = ZenviTra.Properties.Resources.Closesmall;
            btClose.ImageAlign = ContentAlignment.MiddleLeft;
            btClose.Location = new Point(450, 105);
            btClose.Name = "btClose";
            btClose.Size = new Size(105, 30);
            btClose.TabIndex = 3;
            btClose.Text = "&Close";
            btClose.Click += new EventHandler(btClose_Click);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(570, 147);
            Controls.Add(lbDataSourceHead);
            Controls.Add(lbDataSource);
            Controls.Add(lbDatabaseNameHead);
            Controls.Add(lbDatabaseName);
            Controls.Add(lbBackupPath);
            Controls.Add(tbBackupPath);
            Controls.Add(btBrowse);
            Controls.Add(btBackup);
            Controls.Add(btClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fBackupDatabase";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Backup Database (สำรอง ฐานข้อมูล)";
            Load += new EventHandler(fBackupDatabase_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
