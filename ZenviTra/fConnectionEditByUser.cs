/*
 * Lets the user change only the client number and the detail text of one connection. The ID and
 * branch are shown as labels, which the caller fills before showing the form. OK accepts only a
 * positive whole number for the client, writes it back in normalized form, trims the detail text,
 * and closes with OK. Cancel and Escape close the form without it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The user's own edit of one log-in connection (Manage Connections): only the client number and the connection detail;
    /// fLogIn.EditConnectionByUser reads both back after OK and writes connection.dat.
    /// </summary>
    public class fConnectionEditByUser : Form
    {
        public MyClass myClass;

        /// <summary>
        /// These labels are display-only. Nothing here reads or changes them.
        /// </summary>
        public Label lbConnectionID;
        public Label lbBranchNumber;
        public TextBox tbClientNumber;
        public TextBox tbComment;
        private Label lbConnectionIDHead;
        private Label lbBranchNumberHead;
        private Label lbClientNumber;
        private Label lbComment;
        private Button btOK;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fConnectionEditByUser()
        {
            InitializeComponent();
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
            int iNumber = 0;
            // Zero, negatives and non-numbers keep the form open with a warning.
            if (int.TryParse(tbClientNumber.Text.Trim(), out iNumber) == false || iNumber <= 0)
            {
                MessageBox.Show("กรุณาป้อน Client ID (หมายเลขเครื่องในสาขา) เป็นตัวเลขก่อนกดปุ่ม OK !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbClientNumber.Focus();
            }
            else
            {
                // The parsed number replaces the typed text. For example, " 007 " becomes "7".
                tbClientNumber.Text = iNumber.ToString();
                tbComment.Text = tbComment.Text.Trim();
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
            lbConnectionIDHead = new Label();
            lbConnectionID = new Label();
            lbBranchNumberHead = new Label();
            lbBranchNumber = new Label();
            lbClientNumber = new Label();
            tbClientNumber = new TextBox();
            lbComment = new Label();
            tbComment = new TextBox();
            btOK = new Button();
            btCancel = new Button();
            SuspendLayout();
            lbConnectionIDHead.Location = new Point(12, 15);
            lbConnectionIDHead.Name = "lbConnectionIDHead";
            lbConnectionIDHead.Size = new Size(230, 20);
            lbConnectionIDHead.Text = "Connection ID";
            lbConnectionID.ForeColor = Color.Blue;
            lbConnectionID.Location = new Point(245, 15);
            lbConnectionID.Name = "lbConnectionID";
            lbConnectionID.Size = new Size(300, 20);
            lbBranchNumberHead.Location = new Point(12, 45);
            lbBranchNumberHead.Name = "lbBranchNumberHead";
            lbBranchNumberHead.Size = new Size(230, 20);
            lbBranchNumberHead.Text = "Branch ID (หมายเลขสาขา)";
            lbBranchNumber.ForeColor = Color.Blue;
            lbBranchNumber.Location = new Point(245, 45);
            lbBranchNumber.Name = "lbBranchNumber";
            lbBranchNumber.Size = new Size(300, 20);
            lbClientNumber.Location = new Point(12, 75);
            lbClientNumber.Name = "lbClientNumber";
            lbClientNumber.Size = new Size(230, 20);
            lbClientNumber.Text = "Client ID (หมายเลขเครื่องในสาขา)";
            tbClientNumber.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            tbClientNumber.ForeColor = Color.Blue;
            tbClientNumber.Location = new Point(245, 72);
            tbClientNumber.MaxLength = 9;
            tbClientNumber.Name = "tbClientNumber";
            tbClientNumber.Size = new Size(100, 22);
            tbClientNumber.TabIndex = 0;
            lbComment.Location = new Point(12, 105);
            lbComment.Name = "lbComment";
            lbComment.Size = new Size(230, 20);
            lbComment.Text = "Connection Detail (รายละเอียดการเชื่อมต่อ)";
            tbComment.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            tbComment.ForeColor = Color.Blue;
            tbComment.Location = new Point(245, 102);
            tbComment.MaxLength = 200;
            tbComment.Name = "tbComment";
            tbComment.Size = new Size(300, 22);
            tbComment.TabIndex = 1;
            btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            btOK.ImageAlign = ContentAlignment.MiddleLeft;
            btOK.Location = new Point(325, 140);
            btOK.Name = "btOK";
            btOK.Size = new Size(105, 30);
            btOK.TabIndex = 2;
            btOK.Text = "&OK (แก้ไข)";
            btOK.Click += new EventHandler(btOK_Click);
            btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            btCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btCancel.Location = new Point(440, 140);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(105, 30);
            btCancel.TabIndex = 3;
            btCancel.Text = "&Cancel";
            btCancel.Click += new EventHandler(btCancel_Click);
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = Color.SkyBlue;
            ClientSize = new Size(560, 182);
            Controls.Add(lbConnectionIDHead);
            Controls.Add(lbConnectionID);
            Controls.Add(lbBranchNumberHead);
            Controls.Add(lbBranchNumber);
            Controls.Add(lbClientNumber);
            Controls.Add(tbClientNumber);
            Controls.Add(lbComment);
            Controls.Add(tbComment);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fConnectionEditByUser";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Edit Connection (แก้ไขรายการ Connection)";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
