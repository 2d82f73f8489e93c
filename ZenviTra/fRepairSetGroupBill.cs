/*
 * Checks that a typed group bill number is not held by another customer in the same branch and
 * year. It then writes the number, with lLoginONumber and the server time, onto every repair row
 * selected in fPRepairDetail.dtG01 inside one transaction. The handlers read myClass,
 * fPRepairDetail and the m_l fields, so these must be set before the form is shown. Success closes
 * the form with DialogResult.OK, and a failure keeps it open with the error.
 */
namespace ZenviTra
{
    using ZenviTra.Properties;
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the group bill number of the repair jobs selected in fRepairDetail (one branch,
    /// one customer, one year) and writes it onto those jobs. The caller updates its grid rows
    /// when this returns OK.
    /// </summary>
    public class fRepairSetGroupBill : Form
    {
        /// <summary>
        /// Must be set before any key is typed or OK is pressed, because both the key filter and
        /// the connection string come from it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public fRepairDetail fPRepairDetail;
        /// <summary>
        /// The branch limits both the duplicate check and the update. The customer and the year are
        /// used only in the check.
        /// </summary>
        public long m_lBranchNumber = 0;
        public long m_lCustomerNumber = 0;
        public long m_lYear = 0;

        public TextBox tbGroupBillNumber;
        private Label label1;
        private Button btOK;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fRepairSetGroupBill()
        {
            this.InitializeComponent();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tbGroupBillNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter only moves focus to OK, so one more key press or click is needed to save.
            if (e.KeyChar == '\r')
            {
                this.btOK.Focus();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Only trailing spaces are cut, so "AB12  " is saved as "AB12" and leading spaces
            // stay. A value of only spaces becomes "" and is refused.
            string strGroupBillNumber = this.tbGroupBillNumber.Text.TrimEnd();
            bool bSuccess = true;
            string message = "";
            if (strGroupBillNumber == "")
            {
                MessageBox.Show("กรุณาป้อน Group Bill Number ก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.tbGroupBillNumber.Focus();
                return;
            }
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlTransaction transaction = null;
            base.Cursor = Cursors.WaitCursor;
            try
            {
                connection.Open();
                // A group bill number belongs to one customer in a year of the branch.
                command.CommandText = "SELECT COUNT(*) FROM Repair WHERE Branch = @Branch AND GroupBillNumber = @GroupBillNumber AND YEAR(DateStart) = @Year AND CustomerNumber <> @CustomerNumber";
                command.Parameters.AddWithValue("@Branch", this.m_lBranchNumber);
                command.Parameters.AddWithValue("@GroupBillNumber", strGroupBillNumber);
                command.Parameters.AddWithValue("@Year", this.m_lYear);
                command.Parameters.AddWithValue("@CustomerNumber", this.m_lCustomerNumber);
                // Rows of the same customer are left out of the count, so setting the number again
                // for that customer passes the check.
                if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                {
                    bSuccess = false;
                    message = "Group Bill Number นี้ถูกใช้กับลูกค้ารายอื่นแล้ว !";
                }
                if (bSuccess)
                {
                    // The check runs before the transaction starts. The updates then commit
                    // together or not at all.
                    transaction = connection.BeginTransaction();
                    command.Transaction = transaction;
                    // The check's parameters are removed because the update reuses the names
                    // @Branch and @GroupBillNumber.
                    command.Parameters.Clear();
                    command.CommandText = "UPDATE Repair SET GroupBillNumber = @GroupBillNumber,UONumber = @UONumber,UTime = GetDate() WHERE Branch = @Branch AND ID = @ID";
                    command.Parameters.AddWithValue("@GroupBillNumber", strGroupBillNumber);
                    command.Parameters.AddWithValue("@UONumber", this.lLoginONumber);
                    command.Parameters.AddWithValue("@Branch", this.m_lBranchNumber);
                    // @ID is added once and only its value changes per row, so one command serves
                    // every selected row. With no rows selected nothing is updated and the dialog
                    // still returns OK.
                    command.Parameters.Add("@ID", System.Data.SqlDbType.Int);
                    for (int i = 0; i < this.fPRepairDetail.dtG01.SelectedItems.Count; i++)
                    {
                        command.Parameters["@ID"].Value = Convert.ToInt32(this.fPRepairDetail.dtG01.SelectedItems[i].GetRow().Cells["ID"].Value);
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    // Cleared after Commit so that the catch block never disposes a committed
                    // transaction.
                    transaction = null;
                }
            }
            catch (Exception exception)
            {
                bSuccess = false;
                message = exception.Message;
                if (transaction != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back, so rows updated
                    // before the failing one are undone.
                    transaction.Dispose();
                    transaction = null;
                }
            }
            connection.Close();
            base.Cursor = Cursors.Default;
            if (bSuccess)
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                base.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbGroupBillNumber = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            base.SuspendLayout();
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group Bill Number";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.tbGroupBillNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbGroupBillNumber.Location = new Point(168, 15);
            this.tbGroupBillNumber.MaxLength = 20;
            this.tbGroupBillNumber.Name = "tbGroupBillNumber";
            this.tbGroupBillNumber.Size = new Size(200, 22);
            this.tbGroupBillNumber.TabIndex = 1;
            this.tbGroupBillNumber.KeyPress += new KeyPressEventHandler(this.tbGroupBillNumber_KeyPress);
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = Resources.OKsmall;
            this.btOK.Location = new Point(150, 55);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(109, 32);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Resources.Cancelsmall;
            this.btCancel.Location = new Point(265, 55);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(103, 32);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(384, 101);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.tbGroupBillNumber);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fRepairSetGroupBill";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Group Bill";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
