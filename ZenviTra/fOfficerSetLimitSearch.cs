/*
 * Loads and saves one officer's sales search limit. Load reads the stored day count for
 * m_lEditOficerNumber and sets the check box and text box from it. The check box's change handler
 * keeps the text box enabled only while a limit applies. OK checks the number, replaces the stored
 * row and closes the dialog with DialogResult.OK. The caller must set myClass and
 * m_lEditOficerNumber before the form loads.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Sets how many days back an officer may search documents (OfficerLimitSearch, read back by
    /// MyClass.GetLimitSearchOfficer). The code reads one document type: 1, the sales (fSellDetail, fSellItemDetail).
    /// No row means no limit.
    /// </summary>
    public partial class fOfficerSetLimitSearch : Form
    {
        public long lLoginONumber = 0;
        public MyClass myClass;
        /// <summary>
        /// The officer whose row is read on load and replaced on OK.
        /// </summary>
        public long m_lEditOficerNumber = 0;
        const int iDocTypeSell = 1;

        public fOfficerSetLimitSearch()
        {
            InitializeComponent();
        }

        private void fOfficerSetLimitSearch_Load(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            object oNumDays = null;
            try
            {
                cnn.Open();
                cmd.CommandText = "SELECT OfficerLimitSearch.NumDays FROM OfficerLimitSearch WHERE OfficerLimitSearch.OfficerNumber = @OfficerNumber AND OfficerLimitSearch.DocType = @DocType";
                cmd.Parameters.AddWithValue("@OfficerNumber", m_lEditOficerNumber);
                cmd.Parameters.AddWithValue("@DocType", iDocTypeSell);
                // ExecuteScalar gives null when no row matches and DBNull when NumDays is NULL;
                // both show as unlimited below.
                oNumDays = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // After a query error oNumDays is still null, so the form opens as unlimited.
            cnn.Close();
            cbNoLimitSell.Checked = oNumDays == null || oNumDays == DBNull.Value;
            // For example, a stored NumDays of 30 leaves the box unchecked and the text "30".
            tbNumDaysSell.Text = cbNoLimitSell.Checked ? "" : Convert.ToInt32(oNumDays).ToString();
            tbNumDaysSell.Enabled = !cbNoLimitSell.Checked;
        }

        private void cbNoLimitSell_CheckedChanged(object sender, EventArgs e)
        {
            tbNumDaysSell.Enabled = !cbNoLimitSell.Checked;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int iNumDays = 0;
            // A number is needed only when a limit applies: "abc" and "-5" are refused, while "0"
            // is accepted.
            if (!cbNoLimitSell.Checked && (!int.TryParse(tbNumDaysSell.Text, out iNumDays) || iNumDays < 0))
            {
                MessageBox.Show("กรุณาป้อน จำนวนวัน เป็นตัวเลขตั้งแต่ 0 ขึ้นไป !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumDaysSell.Focus();
                return;
            }
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            try
            {
                cnn.Open();
                // Removing the old row first means a save leaves one row for this officer and
                // type, or none when unlimited.
                cmd.CommandText = "DELETE FROM OfficerLimitSearch WHERE OfficerNumber = @OfficerNumber AND DocType = @DocType";
                cmd.Parameters.AddWithValue("@OfficerNumber", m_lEditOficerNumber);
                cmd.Parameters.AddWithValue("@DocType", iDocTypeSell);
                cmd.ExecuteNonQuery();
                if (!cbNoLimitSell.Checked)
                {
                    cmd.CommandText = "INSERT INTO OfficerLimitSearch(OfficerNumber,DocType,NumDays) VALUES(@OfficerNumber,@DocType,@NumDays)";
                    // The command keeps @OfficerNumber and @DocType from the delete, so only
                    // @NumDays is added.
                    cmd.Parameters.AddWithValue("@NumDays", iNumDays);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                cnn.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cnn.Close();
            // Setting DialogResult closes the modal dialog and tells the caller the save went
            // through.
            this.DialogResult = DialogResult.OK;
        }
    }
}
