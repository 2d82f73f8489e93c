/*
 * Loads and saves the kitchen monitor settings through one dialog. On Load it scans the settings
 * file for a BrandID line, fills cbBrand from active Brand rows plus a leading row with ID 0, and
 * selects the saved brand. OK turns the three boxes into integers and stops on the first value
 * that breaks a range rule. It then writes the boxes back in plain digit form, writes all four
 * values to the same file, and closes with DialogResult OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Settings of the kitchen monitor (fMonitorFoodOrderStatus): refresh seconds, the two alert
    /// levels (minutes waited) and the brand shown (0 = all). The caller fills the three boxes;
    /// OK checks them by the rules fMonitorFoodOrderStatus.ReadSettingFile applies (seconds at
    /// least 5, level 1 at least 1, level 2 above level 1), saves them to
    /// monitorfoodordersetting.dat ("Seconds = 30" ...) and the caller reads the boxes and
    /// cbBrand.SelectedValue back.
    /// </summary>
    public partial class fMonitorFoodOrderStatusSetting : Form
    {
        /// <summary>
        /// Supplies ConnectionString, ZenviTraPath and CheckNumber; it must be set before the form
        /// loads, because Load uses it first.
        /// </summary>
        public MyClass myClass;
        public DataSet BrandDataSet = new DataSet();
        /// <summary>
        /// Joined to myClass.ZenviTraPath by plain concatenation, so that path has to end with its
        /// own separator.
        /// </summary>
        private string m_strSettingFile = "monitorfoodordersetting.dat";

        public fMonitorFoodOrderStatusSetting()
        {
            InitializeComponent();
        }

        private void fMonitorFoodOrderStatusSetting_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            int iBrandID = 0;

            // The brand in use is the one the settings file holds.
            try
            {
                // Each line is split on single spaces, so "BrandID = 12" gives three words and the
                // third, "12", is taken; the name match ignores case. A missing file or a
                // non-number ends the scan in the empty catch and keeps the last value read (0 if
                // none), which selects the all-brands row below.
                foreach (string strLine in File.ReadAllLines(myClass.ZenviTraPath + m_strSettingFile, System.Text.Encoding.Default))
                {
                    string[] sWord = strLine.Split(' ');
                    if (sWord.Length >= 3 && sWord[0].ToLower() == "brandid")
                    {
                        iBrandID = Convert.ToInt32(sWord[2]);
                    }
                }
            }
            catch
            {
            }

            try
            {
                conn.Open();
                cmd.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' FROM Brand WHERE Brand.Status IS NULL ORDER BY Brand.Name ASC";
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing first keeps a second Load from adding the brand rows twice to the
                // shared BrandDataSet.
                BrandDataSet.Clear();
                da.Fill(BrandDataSet, "Brand");
                da.Dispose();
                // The all-brands row goes in at index 0 with ID 0, the value saved when no single
                // brand is chosen.
                DataRow drAll = BrandDataSet.Tables["Brand"].NewRow();
                drAll["ID"] = 0;
                drAll["Name"] = "- ทุกยี่ห้อ -";
                BrandDataSet.Tables["Brand"].Rows.InsertAt(drAll, 0);
                cbBrand.ValueMember = "ID";
                cbBrand.DisplayMember = "Name";
                cbBrand.DataSource = BrandDataSet.Tables["Brand"];
                cbBrand.SelectedValue = iBrandID;
                // A saved ID that is no longer an active brand matches no row and leaves nothing
                // selected; falling back to index 0 gives OK a value to save.
                if (cbBrand.SelectedIndex < 0)
                {
                    cbBrand.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached whether Open or Fill failed, so the connection is closed on both paths.
            conn.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes without setting DialogResult to OK and without writing the file.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by all three number boxes; any character myClass.CheckNumber refuses is
            // dropped by marking the key handled.
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty or non-numeric text, such as pasted text that never raised KeyPress, yields 0,
        /// which the range checks in btOK_Click then reject.
        /// </summary>
        private static int ReadInt(TextBox tbIn)
        {
            int iValue = 0;
            try
            {
                iValue = Convert.ToInt32(tbIn.Text);
            }
            catch
            {
                iValue = 0;
            }
            return iValue;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int iSeconds = ReadInt(tbSeconds);
            int iAlertLevel1 = ReadInt(tbAlertLevel1);
            int iAlertLevel2 = ReadInt(tbAlertLevel2);
            string strMessage = "";

            // Only the first failing rule is reported and focused. For example, 30, 5, 5 passes
            // the first two checks and stops on level 2, because 5 is not above 5.
            if (iSeconds < 5)
            {
                strMessage = "Refresh ได้ไม่เร็วกว่าทุก 5 วินาที !";
                tbSeconds.Focus();
            }
            else if (iAlertLevel1 < 1)
            {
                strMessage = "Alert Level 1 ต้องมากกว่า 0 นาที !";
                tbAlertLevel1.Focus();
            }
            else if (iAlertLevel2 <= iAlertLevel1)
            {
                strMessage = "Alert Level 2 ต้องมากกว่า Alert Level 1 !";
                tbAlertLevel2.Focus();
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Writing the parsed values back turns input like "007" into "7", so a caller reading
            // the boxes gets the same numbers that were saved.
            tbSeconds.Text = iSeconds.ToString();
            tbAlertLevel1.Text = iAlertLevel1.ToString();
            tbAlertLevel2.Text = iAlertLevel2.ToString();
            try
            {
                // The four lines use the "Name = value" shape that Load splits on spaces;
                // SelectedValue is the ID of the chosen row, 0 for all brands.
                File.WriteAllLines(myClass.ZenviTraPath + m_strSettingFile, new string[] {
                    "Seconds = " + iSeconds.ToString(),
                    "AlertLevel1 = " + iAlertLevel1.ToString(),
                    "AlertLevel2 = " + iAlertLevel2.ToString(),
                    "BrandID = " + Convert.ToInt32(cbBrand.SelectedValue).ToString() }, System.Text.Encoding.Unicode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
