/*
 * Dialog that lets the user pick a database expiry date, with the data source and database name
 * filled in by the caller through the two public labels. OK asks for confirmation, and on Yes
 * stores the picked day in m_dtExpireDate and closes with DialogResult.OK. Escape and Cancel close
 * without touching m_dtExpireDate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Licence tool of the log-in form (Admin / setupdatabaseexpire): picks the database's expiry date; after OK the caller
    /// reads m_dtExpireDate and writes it, encoded, to MainStatus.ExpD.
    /// </summary>
    public class fSetupDatabaseExpire : Form
    {
        /// <summary>
        /// Starts as today's date, so the caller should read it only after a DialogResult of OK.
        /// </summary>
        public DateTime m_dtExpireDate = DateTime.Now.Date;

        public Label lbDataSource;
        public Label lbDatabaseName;
        private Label lbDataSourceHead;
        private Label lbDatabaseNameHead;
        private Label lbExpireDate;
        private DateTimePicker dpExpireDate;
        private Button btOK;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fSetupDatabaseExpire()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key code comes from the message's WParam, so Escape closes the dialog whichever
            // control has focus; returning true stops further handling.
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
            // No is the default button, so pressing Enter on the question leaves the date
            // unchanged.
            if (MessageBox.Show("Set database expire date = " + dpExpireDate.Value.ToLongDateString() + " ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // .Date drops the time of day the picker carries, so midnight of the chosen day is
                // stored.
                m_dtExpireDate = dpExpireDate.Value.Date;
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

        private void InitializeComponent()
        {
            lbDataSourceHead = new Label();
            lbDataSource = new Label();
            lbDatabaseNameHead = new Label();
            lbDatabaseName = new Label();
            lbExpireDate = new Label();
            dpExpireDate = new DateTimePicker();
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
            lbExpireDate.Location = new Point(12, 78);
            lbExpireDate.Name = "lbExpireDate";
            lbExpireDate.Size = new Size(130, 20);
            lbExpireDate.Text = "Expire Date";
            dpExpireDate.Format = DateTimePickerFormat.Long;
            dpExpireDate.Location = new Point(145, 75);
            dpExpireDate.Name = "dpExpireDate";
            dpExpireDate.Size = new Size(220, 20);
            dpExpireDate.TabIndex = 0;
            btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            btOK.ImageAlign = ContentAlignment.MiddleLeft;
            btOK.Location = new Point(225, 115);
            btOK.Name = "btOK";
            btOK.Size = new Size(105, 30);
            btOK.TabIndex = 1;
            btOK.Text = "&OK";
            btOK.Click += new EventHandler(btOK_Click);
            btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            btCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btCancel.Location = new Point(340, 115);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(105, 30);
            btCancel.TabIndex = 2;
            btCancel.Text = "&Cancel";
            btCancel.Click += new EventHandler(btCancel_Click);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(460, 157);
            Controls.Add(lbDataSourceHead);
            Controls.Add(lbDataSource);
            Controls.Add(lbDatabaseNameHead);
            Controls.Add(lbDatabaseName);
            Controls.Add(lbExpireDate);
            Controls.Add(dpExpireDate);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fSetupDatabaseExpire";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Setup Database Expire";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
