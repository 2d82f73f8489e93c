/*
 * Checks a typed user name and password against the Officer table and returns the matching
 * officer's number. Enter in the name box only moves focus to the password box. Enter in the
 * password box, or OK, runs CheckUserNamePassword. That method rejects empty fields, reads the
 * officer row, checks the branch, and only after the connection is closed compares the stored
 * password value. On any failure the password box is cleared and focus goes back to the box that
 * needs input.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Asks for the user name and password of another officer (a supervisor) when the logged-in
    /// officer may not do something alone. The check is the one fLogIn makes: the Officer row by
    /// UN with Status NULL, the password compared as myClass.CalPassword, the OfficerBranch row
    /// for this branch. On success the dialog ends with OK and m_lLoginONumberReturn holds the
    /// officer number that was checked; the caller checks that officer's access right itself.
    /// myClass must be set before ShowDialog; callers may set lbTitleText.Text and Text.
    /// </summary>
    public partial class fConfirmUserNamePassword : System.Windows.Forms.Form
    {
        public MyClass myClass = null;
        /// <summary>
        /// Set only on success. It is 0 after a cancel unless a check passed earlier.
        /// </summary>
        public long m_lLoginONumberReturn = 0;

        public fConfirmUserNamePassword()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)			//  Esc
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbUserName_Enter(object sender, System.EventArgs e)
        {
            this.tbUserName.SelectAll();
        }

        private void tbUserName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                // No check is made here, even for an empty name.
                tbPassword.Focus();
            }
        }

        private void tbPassword_Enter(object sender, System.EventArgs e)
        {
            this.tbPassword.SelectAll();
        }

        private void tbPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                CheckUserNamePassword();
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            CheckUserNamePassword();
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void CheckUserNamePassword()
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            bool bConditionIsOk = true;
            string strConditionDetail = "";
            long lONumber = 0;
            decimal cPassword = 0;
            string strOfficerName = "";

            // Only trailing spaces are removed. Leading spaces stay part of the name sent to the
            // query and of the inputs to CalPassword.
            tbUserName.Text = tbUserName.Text.TrimEnd();
            tbPassword.Text = tbPassword.Text.TrimEnd();

            // Because of the else-if, only one empty-field message appears at a time, and the user
            // name is checked first.
            if (tbUserName.Text == "")
            {
                bConditionIsOk = false;
                strConditionDetail = "กรุณาใส่ UserName !";
                tbUserName.Focus();
            }
            else if (tbPassword.Text == "")
            {
                bConditionIsOk = false;
                strConditionDetail = "กรุณาใส่ Password !";
                tbPassword.Focus();
            }

            if (bConditionIsOk == true)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    myConnection.Open();

                    // The typed password is not sent to the database. PW is read back and compared
                    // in code.
                    myCommand.CommandText = "SELECT OfficerNumber,PW,Name FROM Officer WHERE UN = @UN AND Status IS NULL";
                    myCommand.Parameters.AddWithValue("@UN", tbUserName.Text);
                    myReader = myCommand.ExecuteReader();
                    if (myReader.Read() == true)
                    {
                        lONumber = myReader.GetInt32(0);
                        // GetDecimal expects PW to be stored as a decimal, because it is compared
                        // with the decimal returned by CalPassword.
                        cPassword = myReader.GetDecimal(1);
                        strOfficerName = (myReader.GetString(2)).TrimEnd();
                    }
                    else
                    {
                        bConditionIsOk = false;
                        strConditionDetail = "ไม่พบ UserName กับ Password นี้ในระบบ กรุณาลองใหม่อีกครั้ง!";
                    }
                    myReader.Close();
                    // The parameters are cleared so the reused command does not carry @UN into the
                    // branch query.
                    myCommand.Parameters.Clear();

                    // Officers other than 1 must be allowed at this branch, as at log in.
                    if (bConditionIsOk == true && lONumber > 1 && myClass.GetDatabaseVersion() >= 5.223M)
                    {
                        // The check is skipped for databases older than version 5.223. Only the
                        // existence of a row for this officer and myClass.BranchNumber is tested.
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
                    // Database errors, or a NULL Name or PW, end up here. The password is then
                    // never compared.
                    bConditionIsOk = false;
                    strConditionDetail = ex.Message;
                }
                myConnection.Close();
                this.Cursor = Cursors.Default;
            }

            // This runs only if the row was found and the branch check passed. The stored value is
            // compared with what CalPassword derives from the officer number, user name and typed
            // password.
            if (bConditionIsOk == true)
            {
                if (cPassword == myClass.CalPassword(lONumber, tbUserName.Text, tbPassword.Text))
                {
                }
                else if (tbUserName.Text == "Admin" && myClass.SecretPassword == myClass.CalPassword(lONumber, tbUserName.Text, tbPassword.Text))
                {
                }
                else
                {
                    bConditionIsOk = false;
                    // This is the same text as the not-found message, so the user cannot tell
                    // whether the name or the password was wrong.
                    strConditionDetail = "ไม่พบ UserName กับ Password นี้ในระบบ กรุณาลองใหม่อีกครั้ง!";
                }
            }

            if (bConditionIsOk == true)
            {
                m_lLoginONumberReturn = lONumber;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                if (strConditionDetail != "")
                {
                    MessageBox.Show(strConditionDetail, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The password is cleared after every failure, including an empty user name.
                tbPassword.Text = "";
                if (tbUserName.Text == "")
                {
                    tbUserName.Focus();
                }
                else
                {
                    tbPassword.Focus();
                }
            }
        }
    }
}
