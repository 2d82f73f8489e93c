/*
 * Shows the program name, version, database version, data source and database name in use, all
 * read from myClass when the form loads; OK, Enter or Escape closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Help > About FenvoNix: the program's name and version, the database version it works with and the connection in use.
    /// </summary>
    public class fAbout : Form
    {
        /// <summary>
        /// Must be set before the form is shown, as Load reads every value from it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;

        private Label lbProgramName;
        public Label lbVersion;
        public Label lbDatabaseVersion;
        public Label lbConnection;
        private Button btOK;
        private System.ComponentModel.IContainer components = null;

        public fAbout()
        {
            InitializeComponent();
        }

        private void fAbout_Load(object sender, EventArgs e)
        {
            lbVersion.Text = "Version " + myClass.m_strProgramVersion;
            // Always three decimals: a database version of 1.5 shows as 1.500.
            lbDatabaseVersion.Text = "Database Version " + myClass.m_dDatabaseVersion.ToString("0.000");
            lbConnection.Text = "Data Source = " + myClass.m_strDataSource + ", Database Name = " + myClass.m_strDatabaseName;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Checked through WParam, so Escape closes the dialog whichever control has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null in this form, so only base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbProgramName = new Label();
            lbVersion = new Label();
            lbDatabaseVersion = new Label();
            lbConnection = new Label();
            btOK = new Button();
            SuspendLayout();
            lbProgramName.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            lbProgramName.ForeColor = Color.Blue;
            lbProgramName.Location = new Point(12, 12);
            lbProgramName.Name = "lbProgramName";
            lbProgramName.Size = new Size(420, 30);
            lbProgramName.Text = "FenvoNix";
            lbVersion.Location = new Point(12, 50);
            lbVersion.Name = "lbVersion";
            lbVersion.Size = new Size(420, 20);
            lbDatabaseVersion.Location = new Point(12, 72);
            lbDatabaseVersion.Name = "lbDatabaseVersion";
            lbDatabaseVersion.Size = new Size(420, 20);
            lbConnection.Location = new Point(12, 94);
            lbConnection.Name = "lbConnection";
            lbConnection.Size = new Size(420, 36);
            btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            btOK.ImageAlign = ContentAlignment.MiddleLeft;
            btOK.Location = new Point(327, 138);
            btOK.Name = "btOK";
            btOK.Size = new Size(105, 30);
            btOK.TabIndex = 0;
            btOK.Text = "&OK";
            btOK.Click += new EventHandler(btOK_Click);
            AcceptButton = btOK;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(444, 180);
            Controls.Add(lbProgramName);
            Controls.Add(lbVersion);
            Controls.Add(lbDatabaseVersion);
            Controls.Add(lbConnection);
            Controls.Add(btOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fAbout";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About FenvoNix";
            Load += new EventHandler(fAbout_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
