/*
 * Validates a price-group name, writes it to the ProductPrice table and then mirrors the same
 * change into the parent list form's cached DataSet row, so the grid updates without a reload. The
 * caller sets fParent, myClass, lLoginONumber, iMode and, for editing, lbID before showing the
 * form. Load sets up the title and checkbox, and OK runs a duplicate check, then an insert or
 * update, then an officer-name lookup on one open connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Adds (iMode 0) or renames / cancels (iMode 1, lbID and tbName set by fProductPrice) a
    /// price group (table ProductPrice), and shows the change in fProductPrice's list.
    /// </summary>
    public partial class fProductPriceAddEdit : Form
    {
        /// <summary>
        /// Its ProductPriceDataSet table "ProductPrice" is read on Load and changed in place on OK,
        /// so it must be set before the form is shown.
        /// </summary>
        public fProductPrice fParent;
        public int iMode = 0;
        public long lLoginONumber = 0;
        public MyClass myClass;

        public fProductPriceAddEdit()
        {
            InitializeComponent();
        }

        private void fProductPriceAddEdit_Load(object sender, EventArgs e)
        {
            // In edit mode the checkbox is ticked when the cached row's Status is not DBNull; a
            // missing row leaves it unticked.
            if (iMode == 0)
            {
                this.Text = "Add Product Group Price (เพิ่มกลุ่มราคาขาย)";
                cbStatus.Visible = false;
            }
            else
            {
                this.Text = "Edit Product Group Price (แก้ไขกลุ่มราคาขาย)";
                DataRow[] rows = fParent.ProductPriceDataSet.Tables["ProductPrice"].Select("ID = " + Convert.ToInt32(lbID.Text).ToString());
                cbStatus.Checked = rows.Length > 0 && rows[0]["Status"] != DBNull.Value;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form without saving.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        public void OKClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            DataRow row;
            object o;
            string strName = tbName.Text.Trim();

            if (strName == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อกลุ่มราคาขาย !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
                return;
            }
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT COUNT(*) FROM ProductPrice WHERE ProductPrice.Name = @Name AND ProductPrice.ID <> @ID";
                cmd.Parameters.AddWithValue("@Name", strName);
                // In add mode -1 is passed, so the name is compared with every row whose ID is not
                // -1; in edit mode the group's own row is skipped.
                cmd.Parameters.AddWithValue("@ID", iMode == 0 ? -1 : Convert.ToInt32(lbID.Text));
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    conn.Close();
                    MessageBox.Show("ชื่อกลุ่มราคาขายนี้มีอยู่แล้ว กรุณาป้อนชื่อใหม่ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbName.Focus();
                    return;
                }
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                cmd.Parameters.AddWithValue("@Status", cbStatus.Checked ? (object)1 : DBNull.Value);
                if (iMode == 0)
                {
                    cmd.CommandText = "SELECT MAX(ID) FROM ProductPrice";
                    o = cmd.ExecuteScalar();
                    // The new ID is MAX(ID) + 1, so a MAX of 7 gives 8; an empty table returns
                    // DBNull and gives 1.
                    lbID.Text = ((o == null || o == DBNull.Value) ? 1 : Convert.ToInt32(o) + 1).ToString();
                    cmd.Parameters["@ID"].Value = Convert.ToInt32(lbID.Text);
                    // Status is not inserted, since the checkbox is hidden in add mode.
                    cmd.CommandText = "INSERT INTO ProductPrice(ID,Name,CONumber,UONumber,CTime,UTime) VALUES(@ID,@Name,@ONumber,@ONumber,GetDate(),GetDate())";
                    cmd.ExecuteNonQuery();
                    row = fParent.ProductPriceDataSet.Tables["ProductPrice"].NewRow();
                    row["ID"] = Convert.ToInt32(lbID.Text);
                    // The grid row gets the local clock time, while the database row gets the
                    // server's GetDate().
                    row["CTime"] = DateTime.Now;
                    fParent.ProductPriceDataSet.Tables["ProductPrice"].Rows.Add(row);
                }
                else
                {
                    cmd.CommandText = "UPDATE ProductPrice SET Name=@Name,Status=@Status,UONumber=@ONumber,UTime=GetDate() WHERE ID=@ID";
                    cmd.ExecuteNonQuery();
                    row = fParent.ProductPriceDataSet.Tables["ProductPrice"].Select("ID = " + Convert.ToInt32(lbID.Text).ToString())[0];
                }
                // The officer name fills the grid's creator and updater columns; no match yields
                // null, which is stored as DBNull.
                cmd.CommandText = "SELECT RTRIM(Officer.Name) FROM Officer WHERE Officer.OfficerNumber = @ONumber";
                o = cmd.ExecuteScalar();
                row["Name"] = strName;
                row["Status"] = cbStatus.Checked ? (object)1 : DBNull.Value;
                if (iMode == 0) { row["COName"] = o ?? DBNull.Value; }
                row["UOName"] = o ?? DBNull.Value;
                row["UTime"] = DateTime.Now;
            }
            catch (Exception ex)
            {
                // On any error the form stays open with the message, so the user can retry.
                conn.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            conn.Close();
            // These steps run only after success: they resize the grid columns, refresh the item
            // count and close the form.
            fParent.dtG01.AutoSizeColumns();
            fParent.lbNumberItems.Text = fParent.ProductPriceDataSet.Tables["ProductPrice"].Rows.Count.ToString() + " รายการ";
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
