/*
 * Loads an officer's current user name when the form opens, then on OK checks the entries and
 * saves a new user name and password for that officer. Both handlers read the officer number from
 * lbOfficerNumber.Text, so the caller must set that label, myClass and lLoginONumber before the
 * form loads. On OK the code first counts officers in use (Status null) who already have the name.
 * Only if there are none does it update UN and PW, where PW is what myClass.CalPassword returns
 * for the number, name and password. It also records who made the change and when. Any error is
 * shown and leaves the form open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Sets an officer's log-in user name and password (Officer.UN, Officer.PW as MyClass.CalPassword makes it, which
    /// fLogIn compares). Opened from fOfficer for another officer and from Data > Change Password for oneself.
    /// </summary>
    public partial class fSetUserNamePassword : Form
    {
        /// <summary>
        /// Stored in UONumber as the officer who made the change; it stays 0 unless the caller sets
        /// it.
        /// </summary>
        public long lLoginONumber = 0;
        public MyClass myClass;

        public fSetUserNamePassword()
        {
            InitializeComponent();
        }

        private void fSetUserNamePassword_Load(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            try
            {
                cnn.Open();
                // RTRIM drops trailing spaces, so the text box shows the bare name; with no
                // matching row ExecuteScalar gives null and Convert.ToString turns that into an
                // empty string.
                cmd.CommandText = "SELECT RTRIM(Officer.UN) FROM Officer WHERE Officer.OfficerNumber = @OfficerNumber";
                cmd.Parameters.AddWithValue("@OfficerNumber", Convert.ToInt32(lbOfficerNumber.Text));
                tbUserName.Text = Convert.ToString(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                // A failed connection or a non-numeric label only shows the message; the form
                // stays open with whatever the text box held.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cnn.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            long lOfficerNumber = Convert.ToInt64(lbOfficerNumber.Text);
            // The trimmed name is written back, so both the duplicate check and the update use the
            // name without outer spaces; the password is not trimmed.
            tbUserName.Text = tbUserName.Text.Trim();
            if (tbUserName.Text == "" || tbPassword.Text == "")
            {
                MessageBox.Show("กรุณาป้อน UserName และ Password ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbUserName.Focus();
                return;
            }
            if (tbPassword.Text != tbConfirmPassword.Text)
            {
                MessageBox.Show("Password กับ Confirm Password ไม่ตรงกัน กรุณาป้อนใหม่อีกครั้ง!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbConfirmPassword.Focus();
                return;
            }
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            // Either the duplicate message or an exception message lands here, so the connection
            // is closed before any message box is shown.
            string strError = "";
            try
            {
                cnn.Open();
                // fLogIn finds the officer by UN among the officers in use, so two of them can't share one
                cmd.CommandText = "SELECT COUNT(*) FROM Officer WHERE Officer.UN = @UN AND Officer.Status IS NULL AND Officer.OfficerNumber <> @OfficerNumber";
                cmd.Parameters.AddWithValue("@UN", tbUserName.Text);
                // Excluding the edited officer lets them keep their own current name.
                cmd.Parameters.AddWithValue("@OfficerNumber", lOfficerNumber);
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    strError = "UserName : " + tbUserName.Text + " มีพนักงานคนอื่นใช้อยู่แล้ว กรุณาเปลี่ยน UserName!";
                }
                else
                {
                    cmd.CommandText = "UPDATE Officer SET UN = @UN,PW = @PW,UONumber = @LoginONumber,UTime = GetDate() WHERE OfficerNumber = @OfficerNumber";
                    // The update reuses the command, so @UN and @OfficerNumber from the count
                    // query stay in the collection and only @PW and @LoginONumber are added.
                    cmd.Parameters.AddWithValue("@PW", myClass.CalPassword(lOfficerNumber, tbUserName.Text, tbPassword.Text));
                    cmd.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }
            cnn.Close();
            if (strError != "")
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("โปรแกรมได้ทำการ Set UserName และ Password เสร็จเรียบร้อยแล้ว.", "Save message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // On a modal form this closes it and tells the caller the save succeeded.
            this.DialogResult = DialogResult.OK;
        }
    }
}
