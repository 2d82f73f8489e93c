/*
 * Loads the first row of SerialNumberRun into the boxes and keeps its stored year and month in
 * fields that the preview uses but the save never writes. Every change to the reset mode, prefix,
 * include boxes, digits or next number re-renders lbExample through
 * myClass.GetSerialNumberRunText. OK checks the digits (1–20), the next number (at least 1) and a
 * 30-character total. It then updates every row of SerialNumberRun and closes, or shows the error
 * and stays open. btOK is enabled only when myClass.GetAccessLevelAllow grants
 * "AutorunSerialNumber".
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The scheme of automatic serial numbers (Data > Autorun Serial Number: the one row of
    /// SerialNumberRun that fBuyAddSN and fStockAdjustmentAddSNIn draw numbers from): prefix, year
    /// and month inserted, digits, the next number and when it starts again at 1.
    /// </summary>
    public partial class fAutorunSerialNumber : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// These keep the current date and month when the table has no row or the read fails, and
        /// they feed only the preview.
        /// </summary>
        private DateTime m_dtSNYear = DateTime.Now;
        private long m_lSNMonth = DateTime.Now.Month;

        public fAutorunSerialNumber()
        {
            InitializeComponent();
            // The item order fixes the stored codes: reset mode 0, 1 or 2, and include flags 0 or
            // 1.
            cbResetMode.Items.AddRange(new object[] { "ไม่มีการ Reset", "นับ 1 ใหม่ทุกปี", "นับ 1 ใหม่ทุกเดือน" });
            cbIncludeYear.Items.AddRange(new object[] { "ไม่แทรก", "แทรก" });
            cbIncludeMonth.Items.AddRange(new object[] { "ไม่แทรก", "แทรก" });
        }

        private void fAutorunSerialNumber_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            btOK.Enabled = myClass.GetAccessLevelAllow("AutorunSerialNumber");
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT SerialNumberRun.ResetMode,SerialNumberRun.SNYear,SerialNumberRun.SNMonth,RTRIM(SerialNumberRun.Prefix) AS 'Prefix',SerialNumberRun.IncludeYear,SerialNumberRun.IncludeMonth,SerialNumberRun.NumDigit,SerialNumberRun.NextNumber FROM SerialNumberRun";
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        // Stored reset modes above 2 are clamped to the last item; for example, 5
                        // shows as index 2.
                        cbResetMode.SelectedIndex = Math.Min(rd.GetInt32(0), 2);
                        m_dtSNYear = rd.GetDateTime(1);
                        m_lSNMonth = rd.GetInt32(2);
                        tbPrefix.Text = rd.IsDBNull(3) ? "" : rd.GetString(3);
                        // Any stored value other than 1 shows as "not inserted".
                        cbIncludeYear.SelectedIndex = rd.GetInt32(4) == 1 ? 1 : 0;
                        cbIncludeMonth.SelectedIndex = rd.GetInt32(5) == 1 ? 1 : 0;
                        tbNumDigit.Text = rd.GetInt32(6).ToString();
                        tbNextNumber.Text = rd.GetInt32(7).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the boxes keep whatever was set before the failure, including the
                // designer defaults of 7 digits and next number 1.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // The preview is drawn even after a failed load.
            ShowExample();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) are accepted from the keyboard; text that still
            // fails to parse is read as 0 by ShowExample's TryParse.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8) { e.Handled = true; }
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            ShowExample();
        }

        /// <summary>The next serial number as the scheme now makes it.</summary>
        private void ShowExample()
        {
            long lNumDigit, lNextNumber;
            // TryParse leaves 0 on failure, and the preview caps digits at 20; for example, "25"
            // previews with 20 digits.
            long.TryParse(tbNumDigit.Text, out lNumDigit);
            long.TryParse(tbNextNumber.Text, out lNextNumber);
            lbExample.Text = myClass.GetSerialNumberRunText(m_dtSNYear, m_lSNMonth, tbPrefix.Text.Trim(), cbIncludeYear.SelectedIndex, cbIncludeMonth.SelectedIndex, Math.Min(lNumDigit, 20), lNextNumber);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        public void OKClick()
        {
            int iNumDigit, iNextNumber;
            // The next number is parsed only when the digit count is valid, because the || chain
            // stops at the first failing test.
            if (!int.TryParse(tbNumDigit.Text, out iNumDigit) || iNumDigit < 1 || iNumDigit > 20 || !int.TryParse(tbNextNumber.Text, out iNextNumber) || iNextNumber < 1)
            {
                MessageBox.Show("กรุณาป้อน จำนวนหลัก (1 - 20) และ เลขที่ถัดไป (ตั้งแต่ 1) ให้ถูกต้อง !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The length is the prefix plus 2 for each inserted year or month plus the digits; for
            // example, a 10-character prefix with both inserted and 20 digits gives 34 and is
            // rejected.
            if (tbPrefix.Text.Trim().Length + (cbIncludeYear.SelectedIndex == 1 ? 2 : 0) + (cbIncludeMonth.SelectedIndex == 1 ? 2 : 0) + iNumDigit > 30)
            {
                MessageBox.Show("Serial Number ยาวเกิน 30 ตัวอักษร !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // With no WHERE clause, every row of the table is updated; SNYear and SNMonth are left
            // as they are.
            cmd.CommandText = "UPDATE SerialNumberRun SET ResetMode=@ResetMode,Prefix=@Prefix,IncludeYear=@IncludeYear,IncludeMonth=@IncludeMonth,NumDigit=@NumDigit,NextNumber=@NextNumber,UONumber=@ONumber,UTime=GetDate()";
            cmd.Parameters.AddWithValue("@ResetMode", cbResetMode.SelectedIndex);
            cmd.Parameters.AddWithValue("@Prefix", tbPrefix.Text.Trim() == "" ? (object)DBNull.Value : tbPrefix.Text.Trim());
            // Include flags and reset mode are sent as raw indexes, so no selection sends -1.
            cmd.Parameters.AddWithValue("@IncludeYear", cbIncludeYear.SelectedIndex);
            cmd.Parameters.AddWithValue("@IncludeMonth", cbIncludeMonth.SelectedIndex);
            cmd.Parameters.AddWithValue("@NumDigit", iNumDigit);
            cmd.Parameters.AddWithValue("@NextNumber", iNextNumber);
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                // The form closes only after the update succeeds; on an exception it stays open
                // with the user's values.
                this.Close();
            }
            catch (Exception ex)
            {
                conn.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
