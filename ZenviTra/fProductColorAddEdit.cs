/*
 * Runs a modal dialog that adds or edits one ProductColor row and keeps the parent form's
 * in-memory table in step with the database. Load looks up the officer name. In add mode it also
 * shows a provisional next ID and hides the status controls. SaveData is reached from the OK
 * button, or from Enter in the name box. It checks the name, runs a parameterised INSERT or
 * UPDATE, then copies the same values into fParent's DataSet row, so the grid updates without a
 * requery. A failed write only shows the error and leaves the parent untouched.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Add/edit dialog for one ProductColor row (ID, Name, Status "not used"), as fCategoryAddEdit is for
    /// Category. The caller sets iMode (0 add, 1 edit), myClass, fParent and lLoginONumber; for
    /// an edit also lbID, tbName and cbStatus. Each save is put into fParent's grid at once.
    /// </summary>
    public partial class fProductColorAddEdit : Form
    {
        /// <summary>
        /// Read by Load and SaveData, where any value other than 0 takes the edit branch;
        /// btOK_Click saves only for 0 or 1.
        /// </summary>
        public int iMode;
        public long lLoginONumber = 0;
        public MyClass myClass;
        public fProductColor fParent;
        /// <summary>
        /// Filled once in Load and copied into the parent's officer-name columns, so a new or
        /// edited grid row shows the name without a database read.
        /// </summary>
        private string strLoginOName = "";

        public fProductColorAddEdit()
        {
            InitializeComponent();
        }

        private void fProductColorAddEdit_Load(object sender, EventArgs e)
        {
            // myClass must be assigned before the form is shown, because Load uses it at once.
            strLoginOName = myClass.GetOfficerName(lLoginONumber);
            if (iMode == 0)
            {
                // Only a preview: SaveData reads MAX(ID) again just before inserting.
                lbID.Text = GetThisID().ToString();
                cbStatus.Visible = false;
                lbStatus.Visible = false;
                this.Text = "Add Product Color (เพิ่มสีของสินค้า)";
                btOK.Text = "&OK (เพิ่ม)";
            }
            else
            {
                this.Text = "Edit Product Color (แก้ไขสีของสินค้า)";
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
                command.CommandText = "SELECT MAX(ID) FROM ProductColor";
                object oMax = command.ExecuteScalar();
                // MAX over no rows gives DBNull, which keeps iID at 1; a MAX of 7 gives 8.
                if (oMax != null && oMax != DBNull.Value)
                {
                    iID = 1 + Convert.ToInt32(oMax);
                }
            }
            return iID;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes without setting DialogResult, so a ShowDialog caller sees Cancel.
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
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // Enter saves only in add mode, and it does so even if CheckString rejected the
            // character above.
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
            // Only trailing blanks are removed, and leading spaces are kept; a name of spaces
            // alone becomes empty and is refused below.
            tbName.Text = tbName.Text.TrimEnd();
            if (tbName.Text == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อสีของสินค้าก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbName.Focus();
                return;
            }

            SqlConnection connection = new SqlConnection(myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            bool bComplete = true;
            string strMessage = "";
            // Server time, used only for the parent grid's time columns; the database columns get
            // GetDate() inside the SQL, so the two can differ slightly.
            DateTime dtNow = myClass.GetServerDateTime();

            this.Cursor = Cursors.WaitCursor;
            if (iMode == 0)
            {
                lbID.Text = GetThisID().ToString();
            }
            // In edit mode the caller must have put the row's integer ID into lbID, or this
            // conversion throws.
            command.Parameters.AddWithValue("@ID", Convert.ToInt32(lbID.Text));
            command.Parameters.AddWithValue("@Name", tbName.Text);
            command.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
            if (iMode == 0)
            {
                command.CommandText = "INSERT INTO ProductColor(ID,Name,CONumber,UONumber,CTime,UTime) VALUES(@ID,@Name,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
            }
            else
            {
                // A checked box means the row is no longer used: Status 1, else NULL.
                command.CommandText = "UPDATE ProductColor SET Name=@Name,Status=" + (cbStatus.Checked ? "1" : "NULL") + ",UONumber=@LoginONumber,UTime=GetDate() WHERE ID=@ID";
            }
            // Any error from opening the connection or running the command is caught here; Close
            // and the cursor reset run either way.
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
                // The new row uses the parent table's display column names, so that table must
                // have them; Status is left unset here, as it is in the INSERT.
                DataRow row = fParent.ProductColorDataSet.Tables["ProductColor"].NewRow();
                row["ID"] = Convert.ToInt32(lbID.Text);
                row["Name"] = tbName.Text;
                row["CONumber"] = lLoginONumber;
                row["Create Officer"] = strLoginOName;
                row["UONumber"] = lLoginONumber;
                row["Update Officer"] = strLoginOName;
                row["Create Time"] = dtNow;
                row["Update Time"] = dtNow;
                fParent.ProductColorDataSet.Tables["ProductColor"].Rows.Add(row);
                fParent.dtGProductColor.AutoSizeColumns();
                fParent.lbNumberItems.Text = fParent.dtGProductColor.RowCount.ToString() + " รายการ";
                // Readies the dialog for the next colour: a fresh ID, an empty name and focus back
                // in the box.
                lbID.Text = GetThisID().ToString();
                tbName.Text = "";
                tbName.Focus();
            }
            else
            {
                // The edited row is found by using the parent grid's current row index into the
                // table's Rows, so the parent's current row must not change while this dialog is
                // open.
                DataRow row = fParent.ProductColorDataSet.Tables["ProductColor"].Rows[fParent.dtGProductColor.GetRow(fParent.dtGProductColor.Row).RowIndex];
                row["Name"] = tbName.Text;
                row["Status"] = cbStatus.Checked ? (object)1 : DBNull.Value;
                row["UONumber"] = lLoginONumber;
                row["Update Officer"] = strLoginOName;
                row["Update Time"] = dtNow;
                fParent.dtGProductColor.AutoSizeColumns();
                MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult to OK before Close lets a ShowDialog caller tell a
                // completed edit from a cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
