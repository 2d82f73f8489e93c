/*
 * Looks up an officer by the scanned barcode and reports the officer number to the caller.
 * Pressing Enter in the box or clicking OK runs CheckOfficerBarcode, which goes through its steps
 * in order: reject an empty entry, read the Officer row, then check the branch. Each step runs
 * only if the earlier ones passed. The first failure shows one warning and leaves the dialog open
 * for another scan. myClass must be set before the user types or clicks, since the key filter and
 * the check both use it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Asks for the barcode of the selling officer (sell setting "officer by barcode"), as
    /// fConfirmUserNamePassword asks for a user name and password: the Officer row by Barcode with
    /// Status NULL, allowed at this branch as at log in. On success the dialog ends with OK and
    /// m_lLoginONumberReturn holds that officer's number.
    /// </summary>
    public partial class fConfirmOfficerBarcode : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the key filter, the connection string, the database version and the branch
        /// number. It is never null-checked here.
        /// </summary>
        public MyClass myClass = null;
        public long lLoginONumber = 0;
        /// <summary>
        /// Stays 0 unless a check has passed, so callers should read it only after an OK result.
        /// </summary>
        public long m_lLoginONumberReturn = 0;

        public fConfirmOfficerBarcode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Escape is caught here, before the focused control sees it, and closes the form without
        /// setting OK.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbBarcode_Enter(object sender, System.EventArgs e)
        {
            this.tbBarcode.SelectAll();
        }

        private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters that MyClass.CheckString rejects are dropped. The Enter test below is
            // separate, so Enter still starts the check even if it is filtered out.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                CheckOfficerBarcode();
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            CheckOfficerBarcode();
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // On a modal dialog, setting DialogResult closes the form.
            this.DialogResult = DialogResult.Cancel;
        }

        private void CheckOfficerBarcode()
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            bool bConditionIsOk = true;
            string strConditionDetail = "";
            long lONumber = 0;
            string strOfficerName = "";

            // The trimmed text is written back to the box, so the query and any retry use the same
            // value. A barcode made only of spaces counts as empty.
            tbBarcode.Text = tbBarcode.Text.Trim();
            if (tbBarcode.Text == "")
            {
                bConditionIsOk = false;
                strConditionDetail = "กรุณาใส่ Barcode พนักงาน !";
            }

            if (bConditionIsOk == true)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    myConnection.Open();
                    // Only rows whose Status is NULL match. If several rows share a barcode, only
                    // the first one read is used.
                    myCommand.CommandText = "SELECT OfficerNumber,Name FROM Officer WHERE Barcode = @Barcode AND Status IS NULL";
                    myCommand.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
                    myReader = myCommand.ExecuteReader();
                    if (myReader.Read() == true)
                    {
                        // OfficerNumber is read as a 32-bit int and widened to long. A NULL Name
                        // makes GetString throw, and the catch below handles it.
                        lONumber = myReader.GetInt32(0);
                        strOfficerName = (myReader.GetString(1)).TrimEnd();
                    }
                    else
                    {
                        bConditionIsOk = false;
                        strConditionDetail = "ไม่พบ Barcode พนักงานนี้ในระบบ กรุณาลองใหม่อีกครั้ง!";
                    }
                    myReader.Close();
                    // The parameters are cleared so the same command can be reused for the branch
                    // query without a duplicate @Barcode.
                    myCommand.Parameters.Clear();

                    // Officers other than 1 must be allowed at this branch, as at log in.
                    if (bConditionIsOk == true && lONumber > 1 && myClass.GetDatabaseVersion() >= 5.223M)
                    {
                        // The check is skipped for databases older than version 5.223. Only the
                        // existence of a matching OfficerBranch row matters, and the selected
                        // value is never read.
                        myCommand.CommandText = "SELECT OfficerBranch.BranchNumber FROM OfficerBranch WHERE OfficerBranch.OfficerNumber = @OfficerNumber AND OfficerBranch.BranchNumber = @BranchNumber";
                        myCommand.Parameters.AddWithValue("@OfficerNumber", lONumber);
                        myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                        myReader = myCommand.ExecuteReader();
                        if (myReader.HasRows == false)
                        {
                            bConditionIsOk = false;
                            strConditionDetail = "ขออภัย คุณ " + strOfficerName + "\nไม่มีสิทธิ์ Login เข้าใช้งานในสาขาที่ " + myClass.BranchNumber.ToString() + "  !!!";
                        }
                        myReader.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in opening, querying or reading becomes the message shown to the
                    // user, and no officer number is returned.
                    bConditionIsOk = false;
                    strConditionDetail = ex.Message;
                }
                // The connection is closed and the cursor restored whether the try block passed or
                // failed.
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }

            if (bConditionIsOk == true)
            {
                m_lLoginONumberReturn = lONumber;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The text stays in the box but is selected, so the next scan replaces it.
                MessageBox.Show(strConditionDetail, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbBarcode.Focus();
                tbBarcode.SelectAll();
            }
        }
    }
}
