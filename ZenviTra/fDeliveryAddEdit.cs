/*
 * Runs the add and edit dialog for one delivery company row. Load reads the officer's name and
 * sets the captions. In add mode it also shows a proposed ID and hides the status controls, since
 * a new row is inserted without Status. The OK button, and Enter in the name box when adding, call
 * SaveData. SaveData checks the name, runs a parameterised INSERT or UPDATE and, only if that
 * succeeds, copies the same values into fParent's DeliveryDataSet table; GetThisID supplies the ID
 * both for display and for the insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Add/edit dialog for one Delivery row (ID, Name, Comment (NULL when empty), Status "not used"), as fCategoryAddEdit is for
    /// Category. The caller sets iMode (0 add, 1 edit), myClass, fParent and lLoginONumber; for
    /// an edit also lbID, tbName and cbStatus. Each save is put into fParent's grid at once.
    /// </summary>
    public partial class fDeliveryAddEdit : Form
    {
        /// <summary>
        /// 0 is add and 1 is edit; Load, the Enter key and SaveData branch on it, and btOK does
        /// nothing for any other value.
        /// </summary>
        public int iMode;
        public long lLoginONumber = 0;
        public MyClass myClass;
        public fDelivery fParent;
        /// <summary>
        /// Officer name for lLoginONumber, read once in Load and written into the COName and UOName
        /// cells of rows put into the parent grid.
        /// </summary>
        private string strLoginOName = "";

        public fDeliveryAddEdit()
        {
            InitializeComponent();
        }

        private void fDeliveryAddEdit_Load(object sender, EventArgs e)
        {
            // myClass and lLoginONumber must be set before the dialog is shown, because Load uses
            // them at once.
            strLoginOName = myClass.GetOfficerName(lLoginONumber);
            if (iMode == 0)
            {
                lbID.Text = GetThisID().ToString();
                cbStatus.Visible = false;
                lbStatus.Visible = false;
                this.Text = "Add Delivery (เพิ่มบริษัทขนส่ง)";
                btOK.Text = "&OK (เพิ่ม)";
            }
            else
            {
                this.Text = "Edit Delivery (แก้ไขบริษัทขนส่ง)";
                btOK.Text = "&OK (แก้ไข)";
            }
        }

        /// <summary>MAX(ID) + 1, or 1 for an empty table.</summary>
        private int GetThisID()
        {
            int iID = 1;
            using (SqlConnection connection = new SqlConnection(myClass.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                connection.Open();
                command.CommandText = "SELECT MAX(ID) FROM Delivery";
                object oMax = command.ExecuteScalar();
                // MAX over no rows comes back as DBNull, so the default 1 stays; a highest ID of 7
                // gives 8.
                if (oMax != null && oMax != DBNull.Value)
                {
                    iID = 1 + Convert.ToInt32(oMax);
                }
            }
            return iID;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc closes the dialog from whichever control has focus; returning true keeps the key
            // from being processed further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbName_Enter(object sender, EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters that myClass.CheckString rejects are marked handled, so they never reach
            // the text box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // Enter saves straight from the name box, but only when adding; this check runs even
            // if the character was swallowed above.
            if (e.KeyChar == '\r' && iMode == 0)
            {
                SaveData();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (iMode == 0 || iMode == 1)
            {
                SaveData();
            }
        }

        /// <summary>Adds (iMode 0: the dialog stays open for the next one) or edits (iMode 1: it closes) the row.</summary>
        private void SaveData()
        {
            // Trailing spaces are removed first, so a name of only spaces counts as empty and is
            // refused.
            tbName.Text = tbName.Text.TrimEnd();
            if (tbName.Text == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อบริษัทขนส่งก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbName.Focus();
                return;
            }

            SqlConnection connection = new SqlConnection(myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            bool bComplete = true;
            string strMessage = "";
            // Server time is read before the save and used only for the CTime and UTime cells of
            // the grid row; the database columns get GetDate().
            DateTime dtNow = myClass.GetServerDateTime();

            this.Cursor = Cursors.WaitCursor;
            if (iMode == 0)
            {
                // The ID is read again just before the insert, so rows added since Load, including
                // this dialog's previous save, are not given the same ID.
                lbID.Text = GetThisID().ToString();
            }
            command.Parameters.AddWithValue("@ID", Convert.ToInt32(lbID.Text));
            command.Parameters.AddWithValue("@Name", tbName.Text);
            command.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
            // A blank or all-space comment is stored as NULL rather than an empty string; the grid
            // rows below follow the same rule.
            command.Parameters.AddWithValue("@Comment", tbComment.Text.TrimEnd() == "" ? (object)DBNull.Value : tbComment.Text.TrimEnd());
            if (iMode == 0)
            {
                command.CommandText = "INSERT INTO Delivery(ID,Name,Comment,CONumber,UONumber,CTime,UTime) VALUES(@ID,@Name,@Comment,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
            }
            else
            {
                // A checked box means the row is no longer used: Status 1, else NULL.
                command.CommandText = "UPDATE Delivery SET Name=@Name,Comment=@Comment,Status=" + (cbStatus.Checked ? "1" : "NULL") + ",UONumber=@LoginONumber,UTime=GetDate() WHERE ID=@ID";
            }
            // An error is kept and shown only after the connection is closed and the cursor is
            // restored, so the wait cursor does not stay on.
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                bComplete = false;
                strMessage = ex.Message;
            }
            connection.Close();
            this.Cursor = Cursors.Default;

            if (bComplete == false)
            {
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (iMode == 0)
            {
                // After an add, the item count is refreshed, the next ID is proposed and the name
                // box is cleared for the next entry, while the comment is kept.
                DataRow row = fParent.DeliveryDataSet.Tables["Delivery"].NewRow();
                row["ID"] = Convert.ToInt32(lbID.Text);
                row["Name"] = tbName.Text;
                row["Comment"] = tbComment.Text.TrimEnd() == "" ? (object)DBNull.Value : tbComment.Text.TrimEnd();
                row["COName"] = strLoginOName;
                row["UOName"] = strLoginOName;
                row["CTime"] = dtNow;
                row["UTime"] = dtNow;
                fParent.DeliveryDataSet.Tables["Delivery"].Rows.Add(row);
                fParent.dtGDelivery.AutoSizeColumns();
                fParent.lbNumberItems.Text = fParent.dtGDelivery.RowCount.ToString() + " รายการ";
                lbID.Text = GetThisID().ToString();
                tbName.Text = "";
                tbName.Focus();
            }
            else
            {
                // The edited row is found at the position of the parent grid's current row, so
                // that row must still be the one that was opened for editing.
                DataRow row = fParent.DeliveryDataSet.Tables["Delivery"].Rows[fParent.dtGDelivery.GetRow(fParent.dtGDelivery.Row).RowIndex];
                row["Name"] = tbName.Text;
                row["Comment"] = tbComment.Text.TrimEnd() == "" ? (object)DBNull.Value : tbComment.Text.TrimEnd();
                row["Status"] = cbStatus.Checked ? (object)1 : DBNull.Value;
                row["UOName"] = strLoginOName;
                row["UTime"] = dtNow;
                fParent.dtGDelivery.AutoSizeColumns();
                MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
