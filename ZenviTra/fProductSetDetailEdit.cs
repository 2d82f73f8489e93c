/*
 * Checks and applies a new quantity for the product in the middle row of the form. Enter in
 * tbNumber2 or the OK button runs OKClick, which parses the text and looks up the product's
 * AllowDecimal flag by the PN in lbPN2. Only a positive number, and a whole one when decimals are
 * not allowed, is written into the Number column of the row at iPosition in fParent's grid. The
 * caller must set fParent, myClass, iPosition, ProductSetDetailDataSet and the labels before
 * showing the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Changes the number of one product in a product set (fProductSetAddEdit's Edit): row 2 is
    /// the product at iPosition of the set's grid, rows 1 and 3 the products above and below it.
    /// OK writes the number into ProductSetDetailDataSet; fProductSetAddEdit saves the set.
    /// </summary>
    public partial class fProductSetDetailEdit : Form
    {
        public fProductSetAddEdit fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public int iPosition = 0;
        public DataSet ProductSetDetailDataSet;

        public fProductSetDetailEdit()
        {
            InitializeComponent();
        }

        private void fProductSetDetailEdit_Load(object sender, EventArgs e)
        {
            tbNumber2.Focus();
            tbNumber2.SelectAll();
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

        private void tbNumber2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) submits the form, and marking the key handled keeps it out of
            // the text box; any other key that myClass.CheckMoney rejects is swallowed.
            if (e.KeyChar == 13)
            {
                OKClick();
                e.Handled = true;
            }
            else if (myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>The number must be above 0, and whole for a product that does not sell in decimals.</summary>
        public void OKClick()
        {
            decimal dNumber;
            bool bAllowDecimal = false;
            // Text that cannot be parsed becomes 0, which the check below then rejects as not
            // above 0.
            try { dNumber = Convert.ToDecimal(tbNumber2.Text); }
            catch { dNumber = 0; }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Product.AllowDecimal FROM Product WHERE Product.PN = @PN";
            cmd.Parameters.AddWithValue("@PN", Convert.ToInt32(lbPN2.Text));
            try
            {
                conn.Open();
                object o = cmd.ExecuteScalar();
                // Decimals are allowed only when the column holds exactly 1. A missing product, a
                // null flag or a failed lookup leaves the flag false, so a whole number is
                // required.
                bAllowDecimal = o != null && o != DBNull.Value && Convert.ToInt32(o) == 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // For example, "2.5" with AllowDecimal 0 is rejected as a decimal, "0" is rejected as
            // not above 0, and "3" passes.
            if (dNumber <= 0 || (!bAllowDecimal && !myClass.IsInteger(dNumber)))
            {
                MessageBox.Show(dNumber <= 0 ? "กรุณาป้อนจำนวนมากกว่า 0 !" : "สินค้านี้ไม่สามารถใช้จำนวนเป็น ทศนิยมได้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumber2.Focus();
                tbNumber2.SelectAll();
                return;
            }
            // iPosition is a grid position; its RowIndex picks the DataTable row, and the grid is
            // resized afterwards so the new number fits.
            ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[fParent.dtGProductSetDetail.GetRow(iPosition).RowIndex]["Number"] = dNumber;
            fParent.dtGProductSetDetail.AutoSizeColumns();
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
