/*
 * Shows the data source and database chosen on the log-in form, and on OK runs the checked set-up
 * steps through MyClass. The login is created first; the database steps run only if that step was
 * not ticked or did not return 0. The database, its tables and initial values are made in that
 * order, stopping at the first step that fails. Only full success shows a message, sets
 * DialogResult to OK and closes the form. myClass must be assigned before Load, which reads the
 * two names from it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Installer's set-up of the log-in form (Admin / setupzenvitra): for the connection picked on the log-in form
    /// (myClass.m_strDataSource, m_strDatabaseName, set by fLogIn before showing it) it runs the set-up steps the log-in form
    /// offers one by one: the program's SQL login, then the database, its tables and initial values.
    /// </summary>
    public class fSetUpProgram : Form
    {
        /// <summary>
        /// Must be set before Load; it carries the chosen connection names and runs every set-up
        /// step.
        /// </summary>
        public MyClass myClass;

        private Label lbDataSourceHead;
        private Label lbDataSource;
        private Label lbDatabaseNameHead;
        private Label lbDatabaseName;
        private CheckBox cbCreateLogin;
        private CheckBox cbCreateDatabase;
        private Button btOK;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fSetUpProgram()
        {
            InitializeComponent();
        }

        private void fSetUpProgram_Load(object sender, EventArgs e)
        {
            lbDataSource.Text = myClass.m_strDataSource;
            lbDatabaseName.Text = myClass.m_strDatabaseName;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Stays true only while every step that was run succeeds; it gates both the database
            // steps and the closing message.
            bool bConditionIsOk = true;
            string strDataBaseName = myClass.m_strDatabaseName;
            // At least one step must be ticked.
            if (cbCreateLogin.Checked == false && cbCreateDatabase.Checked == false)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการกำหนดค่าเริ่มต้น ก่อนกดปุ่ม OK !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both names come from the log-in form's chosen connection; if either is empty,
            // nothing is run.
            if (myClass.m_strDataSource == "" || strDataBaseName == "")
            {
                MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนที่จะใช้ Function นี้ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (cbCreateLogin.Checked == true)
            {
                // A result of 0 counts as failure and keeps the database steps from running.
                if (myClass.CreateZenviTraUser("ZenviTra", "<SQL_LOGIN_PASSWORD>") == 0)
                {
                    bConditionIsOk = false;
                }
            }
            if (bConditionIsOk == true && cbCreateDatabase.Checked == true)
            {
                // The && chain stops at the first false, so a failed CreateDatabase means the
                // tables and initial values are not attempted.
                bConditionIsOk = myClass.CreateDatabase(strDataBaseName) && myClass.CreateTable(strDataBaseName) && myClass.InitialDatabaseValue(strDataBaseName);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // On failure the form stays open with no message from this method, so the user can
            // untick a step and try again.
            if (bConditionIsOk == true)
            {
                MessageBox.Show("โปรแกรมได้ทำการกำหนดค่าเริ่มต้นใน SQL\nใน Datasource \"" + myClass.m_strDataSource + "\" เรียบร้อยแล้ว", "Setup SQL message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Lets the opener tell a finished set-up apart from Cancel or Escape, which close
                // without setting a result here.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both steps start ticked, so OK runs the whole set-up unless one is unticked.
        /// </summary>
        private void InitializeComponent()
        {
            lbDataSourceHead = new Label();
            lbDataSource = new Label();
            lbDatabaseNameHead = new Label();
            lbDatabaseName = new Label();
            cbCreateLogin = new CheckBox();
            cbCreateDatabase = new CheckBox();
            btOK = new Button();
            btCancel = new Button();
            SuspendLayout();
            lbDataSourceHead.Location = new Point(12, 15);
            lbDataSourceHead.Name = "lbDataSourceHead";
            lbDataSourceHead.Size = new Size(130, 20);
            lbDataSourceHead.Text = "DataSource";
            lbDataSource.ForeColor = Color.Blue;
            lbDataSource.Location = new Point(145, 15);
            lbDataSource.Name = "lbDataSource";
            lbDataSource.Size = new Size(300, 20);
            lbDatabaseNameHead.Location = new Point(12, 45);
            lbDatabaseNameHead.Name = "lbDatabaseNameHead";
            lbDatabaseNameHead.Size = new Size(130, 20);
            lbDatabaseNameHead.Text = "Database Name";
            lbDatabaseName.ForeColor = Color.Blue;
            lbDatabaseName.Location = new Point(145, 45);
            lbDatabaseName.Name = "lbDatabaseName";
            lbDatabaseName.Size = new Size(300, 20);
            cbCreateLogin.Checked = true;
            cbCreateLogin.Location = new Point(15, 75);
            cbCreateLogin.Name = "cbCreateLogin";
            cbCreateLogin.Size = new Size(430, 22);
            cbCreateLogin.TabIndex = 0;
            cbCreateLogin.Text = "Create SQL Login";
            cbCreateDatabase.Checked = true;
            cbCreateDatabase.Location = new Point(15, 100);
            cbCreateDatabase.Name = "cbCreateDatabase";
            cbCreateDatabase.Size = new Size(430, 22);
            cbCreateDatabase.TabIndex = 1;
            cbCreateDatabase.Text = "Create Database, Table and Initial Database Value";
            btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            btOK.ImageAlign = ContentAlignment.MiddleLeft;
            btOK.Location = new Point(225, 135);
            btOK.Name = "btOK";
            btOK.Size = new Size(105, 30);
            btOK.TabIndex = 2;
            btOK.Text = "&OK";
            btOK.Click += new EventHandler(btOK_Click);
            btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            btCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btCancel.Location = new Point(340, 135);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(105, 30);
            btCancel.TabIndex = 3;
            btCancel.Text = "&Cancel";
            btCancel.Click += new EventHandler(btCancel_Click);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(460, 177);
            Controls.Add(lbDataSourceHead);
            Controls.Add(lbDataSource);
            Controls.Add(lbDatabaseNameHead);
            Controls.Add(lbDatabaseName);
            Controls.Add(cbCreateLogin);
            Controls.Add(cbCreateDatabase);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fSetUpProgram";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Set Up Program";
            Load += new EventHandler(fSetUpProgram_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
