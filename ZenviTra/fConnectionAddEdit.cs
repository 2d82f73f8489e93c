/*
 * Collects one connection entry through seven text boxes laid out row by row by AddRow. Load sets
 * the OK caption from iMode, which the caller must set before showing the form. OK validates the
 * fields, trims them in place, and closes with DialogResult.OK, so the caller reads the cleaned
 * values from the public boxes. Cancel and Escape close the form without that result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Adds (iMode 0) or edits (iMode 1) one row of the log-in form's connections; the caller reads the boxes back after OK
    /// and writes connection.dat (fLogIn.AddConnection / EditConnection).
    /// </summary>
    public class fConnectionAddEdit : Form
    {
        public MyClass myClass;
        /// <summary>
        /// Any value other than 0 is treated as edit mode, but it only changes the OK caption.
        /// </summary>
        public int iMode = 0;//0->AddMode, 1->EditMode

        public TextBox tbDataSource;
        public TextBox tbDatabaseName;
        public TextBox tbDataSourceOffLine;
        public TextBox tbDatabaseNameOffLine;
        public TextBox tbBranchNumber;
        public TextBox tbClientNumber;
        public TextBox tbComment;
        private Label lbDataSource;
        private Label lbDatabaseName;
        private Label lbDataSourceOffLine;
        private Label lbDatabaseNameOffLine;
        private Label lbBranchNumber;
        private Label lbClientNumber;
        private Label lbComment;
        private Button btOK;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fConnectionAddEdit()
        {
            InitializeComponent();
        }

        private void fConnectionAddEdit_Load(object sender, EventArgs e)
        {
            if (iMode == 0)
            {
                btOK.Text = "&OK (เพิ่ม)";
            }
            else
            {
                btOK.Text = "&OK (แก้ไข)";
            }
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

        /// <summary>
        /// The checks run in order: data source and database name first, then branch, then client.
        /// The first failure warns, focuses that box and keeps the form open. The off-line fields
        /// and the comment may be left empty.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            int iNumber = 0;
            tbDataSource.Text = tbDataSource.Text.Trim();
            tbDatabaseName.Text = tbDatabaseName.Text.Trim();
            tbDataSourceOffLine.Text = tbDataSourceOffLine.Text.Trim();
            tbDatabaseNameOffLine.Text = tbDatabaseNameOffLine.Text.Trim();
            if (tbDataSource.Text == "" || tbDatabaseName.Text == "")
            {
                MessageBox.Show("กรุณาป้อน DataSource และ Database Name ก่อนกดปุ่ม OK !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbDataSource.Focus();
            }
            else if (int.TryParse(tbBranchNumber.Text.Trim(), out iNumber) == false || iNumber <= 0)
            {
                MessageBox.Show("กรุณาป้อน Branch ID (หมายเลขสาขา) เป็นตัวเลขก่อนกดปุ่ม OK !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbBranchNumber.Focus();
            }
            else if (int.TryParse(tbClientNumber.Text.Trim(), out iNumber) == false || iNumber <= 0)
            {
                MessageBox.Show("กรุณาป้อน Client ID (หมายเลขเครื่องในสาขา) เป็นตัวเลขก่อนกดปุ่ม OK !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbClientNumber.Focus();
            }
            else
            {
                tbBranchNumber.Text = tbBranchNumber.Text.Trim();
                tbClientNumber.Text = tbClientNumber.Text.Trim();
                // Setting DialogResult already ends the modal dialog. Close is also called.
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
        /// Each row is placed 30 pixels below the previous one. For example, row 6 puts the label
        /// at y 195 and the box at y 192. The row number is also the box's TabIndex, so the boxes
        /// take tab stops 0 to 6 and the buttons take 7 and 8.
        /// </summary>
        private void AddRow(Label lb, TextBox tb, string strName, string strText, int iRow)
        {
            lb.Location = new Point(12, 15 + iRow * 30);
            lb.Name = "lb" + strName;
            lb.Size = new Size(230, 20);
            lb.Text = strText;
            tb.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            tb.ForeColor = Color.Blue;
            tb.Location = new Point(245, 12 + iRow * 30);
            tb.Name = "tb" + strName;
            tb.Size = new Size(300, 22);
            tb.TabIndex = iRow;
            Controls.Add(lb);
            Controls.Add(tb);
        }

        private void InitializeComponent()
        {
            tbDataSource = new TextBox();
            tbDatabaseName = new TextBox();
            tbDataSourceOffLine = new TextBox();
            tbDatabaseNameOffLine = new TextBox();
            tbBranchNumber = new TextBox();
            tbClientNumber = new TextBox();
            tbComment = new TextBox();
            lbDataSource = new Label();
            lbDatabaseName = new Label();
            lbDataSourceOffLine = new Label();
            lbDatabaseNameOffLine = new Label();
            lbBranchNumber = new Label();
            lbClientNumber = new Label();
            lbComment = new Label();
            btOK = new Button();
            btCancel = new Button();
            SuspendLayout();
            AddRow(lbDataSource, tbDataSource, "DataSource", "DataSource", 0);
            AddRow(lbDatabaseName, tbDatabaseName, "DatabaseName", "Database Name", 1);
            AddRow(lbDataSourceOffLine, tbDataSourceOffLine, "DataSourceOffLine", "DataSource (Off Line)", 2);
            AddRow(lbDatabaseNameOffLine, tbDatabaseNameOffLine, "DatabaseNameOffLine", "Database Name (Off Line)", 3);
            AddRow(lbBranchNumber, tbBranchNumber, "BranchNumber", "Branch ID (หมายเลขสาขา)", 4);
            AddRow(lbClientNumber, tbClientNumber, "ClientNumber", "Client ID (หมายเลขเครื่องในสาขา)", 5);
            AddRow(lbComment, tbComment, "Comment", "Connection Detail (รายละเอียดการเชื่อมต่อ)", 6);
            tbDataSource.MaxLength = 100;
            tbDatabaseName.MaxLength = 100;
            tbDataSourceOffLine.MaxLength = 100;
            tbDatabaseNameOffLine.MaxLength = 100;
            tbBranchNumber.MaxLength = 9;
            tbClientNumber.MaxLength = 9;
            tbComment.MaxLength = 200;
            //
            // btOK
            //
            btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            btOK.ImageAlign = ContentAlignment.MiddleLeft;
            btOK.Location = new Point(325, 225);
            btOK.Name = "btOK";
            btOK.Size = new Size(105, 30);
            btOK.TabIndex = 7;
            btOK.Text = "&OK";
            btOK.Click += new EventHandler(btOK_Click);
            //
            // btCancel
            //
            btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            btCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btCancel.Location = new Point(440, 225);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(105, 30);
            btCancel.TabIndex = 8;
            btCancel.Text = "&Cancel";
            btCancel.Click += new EventHandler(btCancel_Click);
            //
            // fConnectionAddEdit
            //
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = Color.SkyBlue;
            ClientSize = new Size(560, 267);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fConnectionAddEdit";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Connection";
            Load += new EventHandler(fConnectionAddEdit_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
