/*
 * Adds or edits one Officer record and keeps the calling form's grid in step. Load binds
 * cbWebAppBrand to active brands with a leading ID-0 row, and fills clbBranch from a LEFT JOIN
 * that flags each branch the officer already has in OfficerBranch. A new officer gets a number
 * from GetThisID. OK checks the name and salary, then in one transaction inserts or updates the
 * Officer row and replaces its OfficerBranch rows with the checked branches. Only after a commit
 * does it copy the same values into fParent's Officer table, so a rollback leaves the grid
 * unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Adds (iMode 0) or edits (iMode 1) one officer of fOfficer: the Officer row, and the branches the officer may
    /// log in to (OfficerBranch, which fLogIn checks). fOfficer fills the boxes before showing it in edit mode.
    /// A new officer has no user name or password until fSetUserNamePassword sets them.
    /// </summary>
    public partial class fOfficerAddEdit : Form
    {
        /// <summary>
        /// 0 adds a new officer; any other value edits the officer whose number is in
        /// lbOfficerNumber.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Number of the logged-in officer, stored as creator and updater in CONumber and UONumber
        /// and copied as text into COName and UOName.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Must be set; after a save, its OfficerDataSet, dtGOfficer and lbNumberItems are updated
        /// directly.
        /// </summary>
        public fOfficer fParent;
        public MyClass myClass;
        /// <summary>
        /// Preselects cbWebAppBrand; 0 selects the inserted no-limit row.
        /// </summary>
        public long lWebAppBrandID = 0;
        public DataSet BrandDataSet = new DataSet();
        /// <summary>
        /// Row i of the Branch table matches item i of clbBranch, and btOK_Click relies on this to
        /// map checks back to branch numbers.
        /// </summary>
        public DataSet BranchDataSet = new DataSet();

        public fOfficerAddEdit()
        {
            InitializeComponent();
            // fOfficer's Edit selects the officer's sex before showing the dialog
            cbSex.Items.Add("ชาย");
            cbSex.Items.Add("หญิง");
            cbSex.SelectedIndex = 0;
        }

        private void fOfficerAddEdit_Load(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            SqlDataAdapter dscmd;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                cmd.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' FROM Brand WHERE Brand.Status IS NULL ORDER BY Brand.Name ASC";
                // The adapter wraps cmd itself, so changing CommandText and adding @OfficerNumber
                // below changes what the second Fill runs.
                dscmd = new SqlDataAdapter(cmd);
                BrandDataSet.Clear();
                dscmd.Fill(BrandDataSet, "Brand");
                DataRow dr = BrandDataSet.Tables["Brand"].NewRow();
                dr["ID"] = 0;
                dr["Name"] = "- ไม่จำกัด -";
                BrandDataSet.Tables["Brand"].Rows.InsertAt(dr, 0);
                cbWebAppBrand.DisplayMember = "Name";
                cbWebAppBrand.ValueMember = "ID";
                cbWebAppBrand.DataSource = BrandDataSet.Tables["Brand"];
                cbWebAppBrand.SelectedValue = (int)lWebAppBrandID;

                // The LEFT JOIN keeps every branch; CanLogIn is 1 only where an OfficerBranch row
                // exists for this officer.
                cmd.CommandText = "SELECT Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',CAST(CASE WHEN OfficerBranch.OfficerNumber IS NULL THEN 0 ELSE 1 END AS BIT) AS 'CanLogIn' FROM Branch LEFT OUTER JOIN OfficerBranch ON Branch.BranchNumber = OfficerBranch.BranchNumber AND OfficerBranch.OfficerNumber = @OfficerNumber ORDER BY Branch.BranchNumber ASC";
                // Add mode passes 0, because lbOfficerNumber is filled only after this query.
                cmd.Parameters.AddWithValue("@OfficerNumber", iMode == 0 ? 0 : Convert.ToInt32(lbOfficerNumber.Text));
                dscmd.Fill(BranchDataSet, "Branch");
                dscmd.Dispose();
                foreach (DataRow row in BranchDataSet.Tables["Branch"].Rows)
                {
                    // a new officer may log in to this PC's branch unless the box is cleared
                    clbBranch.Items.Add(row["BranchNumber"].ToString() + " : " + row["BranchName"].ToString(), iMode == 0 ? Convert.ToInt32(row["BranchNumber"]) == myClass.BranchNumber : (bool)row["CanLogIn"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached whether the queries succeeded or not, so the connection is closed and the
            // cursor restored on both paths.
            cnn.Close();
            this.Cursor = Cursors.Default;

            if (iMode == 0)
            {
                // The number shown here is only a preview; btOK_Click asks GetThisID again during
                // the save, so the stored number can differ if another officer was added in
                // between.
                lbOfficerNumber.Text = GetThisID().ToString();
                tbSalary.Text = 0M.ToString(myClass.GetDecimalPlacesFormatString());
                // Hidden for new officers because the INSERT does not write Status.
                cbStatus.Visible = false;
            }
            else
            {
                this.Text = "Officer Edit (แก้ไขพนักงาน)";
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

        /// <summary>
        /// Returns MAX(OfficerNumber) + 1, or 1 when the table is empty and MAX yields DBNull; a
        /// highest number of 41 gives 42. It opens its own connection, so it reads outside the save
        /// transaction.
        /// </summary>
        private int GetThisID()
        {
            int intReturn = 1;
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            cnn.Open();
            cmd.CommandText = "SELECT MAX(OfficerNumber) FROM Officer";
            object o = cmd.ExecuteScalar();
            if (o != null && o != DBNull.Value)
            {
                intReturn = 1 + Convert.ToInt32(o);
            }
            cnn.Close();
            return intReturn;
        }

        /// <summary>
        /// Invalid or negative input, such as "-5" or "abc", becomes 0 and is reformatted with
        /// myClass's decimal places.
        /// </summary>
        private void tbSalary_Leave(object sender, EventArgs e)
        {
            decimal dSalary;
            if (!decimal.TryParse(tbSalary.Text, out dSalary) || dSalary < 0)
            {
                dSalary = 0;
            }
            tbSalary.Text = dSalary.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void btPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image Files (*.jpg;*.jpeg;*.gif;*.bmp;*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.png";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the chosen file's path is kept and later saved as PicName.
                lbPicName.Text = ofd.FileName;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            SqlTransaction trn = null;
            bool foundError = true;
            string errorMessage = "";
            decimal dSalary;

            // The trimmed name is written back so the database and the grid receive the same text.
            tbName.Text = tbName.Text.Trim();
            if (tbName.Text == "")
            {
                MessageBox.Show("กรุณาป้อน ชื่อพนักงาน ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
                return;
            }
            if (!decimal.TryParse(tbSalary.Text, out dSalary) || dSalary < 0)
            {
                MessageBox.Show("กรุณาป้อน เงินเดือน ให้ถูกต้อง !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbSalary.Focus();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            cnn.Open();
            // The Officer write and the branch rewrite share this transaction, so they succeed or
            // roll back together.
            trn = cnn.BeginTransaction();
            cmd.Transaction = trn;
            try
            {
                if (iMode == 0)
                {
                    // Read again here so the inserted number reflects officers added since Load.
                    lbOfficerNumber.Text = GetThisID().ToString();
                    // A new officer starts with an empty UN, PW 0 and Class 0, with the logged-in
                    // officer as both creator and updater.
                    cmd.CommandText = "INSERT INTO Officer(OfficerNumber,OfficerCode,Barcode,Sex,Name,Address,Tel,Mobile,PeopleID,PicName,Pos,Salary,UN,PW,Class,WebAppBrandID,CONumber,UONumber,CTime,UTime) " +
                        "VALUES(@OfficerNumber,@OfficerCode,@Barcode,@Sex,@Name,@Address,@Tel,@Mobile,@PeopleID,@PicName,@Pos,@Salary,N'',0,0,@WebAppBrandID,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
                }
                else
                {
                    cmd.CommandText = "UPDATE Officer SET OfficerCode = @OfficerCode,Barcode = @Barcode,Sex = @Sex,Name = @Name,Address = @Address,Tel = @Tel,Mobile = @Mobile,PeopleID = @PeopleID,PicName = @PicName,Pos = @Pos,Salary = @Salary,WebAppBrandID = @WebAppBrandID,Status = @Status,UONumber = @LoginONumber,UTime = GetDate() WHERE OfficerNumber = @OfficerNumber";
                    // Only the UPDATE uses @Status: a checked box stores 1, an unchecked one
                    // stores NULL.
                    cmd.Parameters.AddWithValue("@Status", cbStatus.Checked ? (object)1 : DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@OfficerNumber", Convert.ToInt32(lbOfficerNumber.Text));
                cmd.Parameters.AddWithValue("@OfficerCode", tbOfficerCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Barcode", tbBarcode.Text.Trim());
                // Index 0, or no selection at all, saves 0; any higher index saves 1.
                cmd.Parameters.AddWithValue("@Sex", cbSex.SelectedIndex <= 0 ? 0 : 1);
                cmd.Parameters.AddWithValue("@Name", tbName.Text);
                cmd.Parameters.AddWithValue("@Address", tbAddress.Text.Trim());
                cmd.Parameters.AddWithValue("@Tel", tbTel.Text.Trim());
                cmd.Parameters.AddWithValue("@Mobile", tbMobile.Text.Trim());
                cmd.Parameters.AddWithValue("@PeopleID", tbPeopleID.Text.Trim());
                cmd.Parameters.AddWithValue("@PicName", lbPicName.Text.Trim());
                cmd.Parameters.AddWithValue("@Pos", tbPos.Text.Trim());
                cmd.Parameters.AddWithValue("@Salary", dSalary);
                // The no-limit row (ID 0) is saved as NULL rather than 0.
                cmd.Parameters.AddWithValue("@WebAppBrandID", Convert.ToInt32(cbWebAppBrand.SelectedValue) == 0 ? DBNull.Value : cbWebAppBrand.SelectedValue);
                cmd.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
                cmd.ExecuteNonQuery();

                // Deleting and then inserting replaces the whole set, so unchecked branches lose
                // their row; the @OfficerNumber value set above is reused.
                cmd.CommandText = "DELETE FROM OfficerBranch WHERE OfficerNumber = @OfficerNumber";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO OfficerBranch(OfficerNumber,BranchNumber) VALUES(@OfficerNumber,@BranchNumber)";
                cmd.Parameters.Add("@BranchNumber", SqlDbType.Int);
                for (int i = 0; i < clbBranch.Items.Count; i++)
                {
                    if (clbBranch.GetItemChecked(i))
                    {
                        // Item i takes the branch number from row i of BranchDataSet, which is
                        // valid because Load added the items in row order.
                        cmd.Parameters["@BranchNumber"].Value = BranchDataSet.Tables["Branch"].Rows[i]["BranchNumber"];
                        cmd.ExecuteNonQuery();
                    }
                }
                trn.Commit();
            }
            catch (Exception ex)
            {
                // foundError stays true on success and is set false here; the rollback also undoes
                // the Officer insert or update.
                foundError = false;
                errorMessage = ex.Message;
                trn.Rollback();
            }
            cnn.Close();
            this.Cursor = Cursors.Default;
            if (!foundError)
            {
                MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable dt = fParent.OfficerDataSet.Tables["Officer"];
            // In edit mode the row is the one under the grid's current row, which has to still be
            // the officer this dialog was opened for.
            DataRow myRow = iMode == 0 ? dt.NewRow() : dt.Rows[fParent.dtGOfficer.GetRow(fParent.dtGOfficer.Row).RowIndex];
            myRow["OfficerNumber"] = Convert.ToInt32(lbOfficerNumber.Text);
            myRow["OfficerCode"] = tbOfficerCode.Text.Trim();
            myRow["Barcode"] = tbBarcode.Text.Trim();
            myRow["Sex"] = cbSex.SelectedIndex <= 0 ? 0 : 1;
            myRow["Name"] = tbName.Text;
            myRow["Pos"] = tbPos.Text.Trim();
            myRow["PeopleID"] = tbPeopleID.Text.Trim();
            myRow["Salary"] = dSalary;
            myRow["Tel"] = tbTel.Text.Trim();
            myRow["Mobile"] = tbMobile.Text.Trim();
            myRow["Address"] = tbAddress.Text.Trim();
            myRow["PicName"] = lbPicName.Text.Trim();
            myRow["WebAppBrandID"] = Convert.ToInt32(cbWebAppBrand.SelectedValue) == 0 ? DBNull.Value : cbWebAppBrand.SelectedValue;
            // The brand name comes from the combo's display text, so the grid shows it without a
            // reload.
            myRow["WebAppBrandName"] = Convert.ToInt32(cbWebAppBrand.SelectedValue) == 0 ? (object)DBNull.Value : cbWebAppBrand.Text;
            // The login number, not a name, goes into UOName here and into COName below.
            myRow["UOName"] = lLoginONumber.ToString();
            myRow["UTime"] = DateTime.Now;
            if (iMode == 0)
            {
                myRow["UN"] = "";
                myRow["PW"] = 0;
                myRow["Class"] = 0;
                myRow["COName"] = lLoginONumber.ToString();
                myRow["CTime"] = DateTime.Now;
                dt.Rows.Add(myRow);
                // The item count is read from the grid after the add, and the selection moves to
                // the grid's last row.
                fParent.lbNumberItems.Text = fParent.dtGOfficer.RowCount.ToString() + " รายการ";
                fParent.dtGOfficer.Row = fParent.dtGOfficer.RowCount - 1;
                MessageBox.Show("โปรแกรมได้ทำการ เพิ่มข้อมูลพนักงาน เสร็จเรียบร้อยแล้ว.", "Add message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                // Status is mirrored only in edit mode, matching the UPDATE that writes it.
                myRow["Status"] = cbStatus.Checked ? (object)1 : DBNull.Value;
                fParent.dtGOfficer.AutoSizeColumns();
                this.Close();
            }
        }
    }
}
