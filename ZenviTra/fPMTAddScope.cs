/*
 * Dialog that picks a product group and/or a brand for a promotion item, with the number and value
 * fields the mode asks for. The caller sets myClass and iMode before showing it. Load fills both
 * combo boxes from the database, each with a leading ID 0 row. OKClick checks the entries and
 * writes the chosen IDs and names back into the public fields that the caller reads after
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// A promotion item that is a product group and / or a brand rather than one product
    /// (fPMTAddEditSet2 / 3): lProductGroupID, lBrandID and their names, with the number
    /// (tbNumber) and, by iMode, the special price (1: tbPrice), the discount % (2: tbDiscountP)
    /// or baht (3: tbDiscountM). iMode 0 asks the number only; -1 (a money total is the
    /// condition) asks nothing more. OK returns DialogResult.OK.
    /// </summary>
    public partial class fPMTAddScope : Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load and OKClick read its connection string,
        /// decimal format and money key check.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public int iMode = 0;
        public long lProductGroupID = 0;
        public long lBrandID = 0;
        public string m_strProductGroupName = "";
        public string m_strBrandName = "";

        public fPMTAddScope()
        {
            InitializeComponent();
        }

        private void fPMTAddScope_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                foreach (string s in new string[] { "ProductGroup", "Brand" })
                {
                    DataTable dt = new DataTable(s);
                    // Only rows whose Status is NULL are listed, sorted by name. The same text
                    // builds both queries, since the table name and the DataTable name are the
                    // same string.
                    cmd.CommandText = "SELECT " + s + ".ID,RTRIM(" + s + ".Name) AS 'Name' FROM " + s + " WHERE " + s + ".Status IS NULL ORDER BY " + s + ".Name ASC";
                    new SqlDataAdapter(cmd).Fill(dt);
                    // Inserts a placeholder row with ID 0 at index 0. Choosing it gives
                    // SelectedValue 0, which OKClick treats as nothing chosen for that list.
                    dt.Rows.InsertAt(dt.NewRow(), 0);
                    dt.Rows[0]["ID"] = 0;
                    dt.Rows[0]["Name"] = "- ไม่ระบุ -";
                    ComboBox cb = s == "Brand" ? cbBrand : cbProductGroup;
                    cb.DataSource = dt;
                    cb.DisplayMember = "Name";
                    cb.ValueMember = "ID";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs even after a failed query. A combo box that was never bound then has a null
            // SelectedValue, which Convert.ToInt32 turns into 0.
            conn.Close();
            tbNumber.Text = "1";
            foreach (TextBox tb in new TextBox[] { tbPrice, tbDiscountP, tbDiscountM })
            {
                tb.Text = Decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString());
            }
            // With iMode -1 every input is hidden except the two combo boxes. With iMode 2, for
            // example, only the number and discount % fields show.
            lbNumber.Visible = tbNumber.Visible = iMode >= 0;
            lbPrice.Visible = tbPrice.Visible = iMode == 1;
            lbDiscountP.Visible = tbDiscountP.Visible = iMode == 2;
            lbDiscountM.Visible = tbDiscountM.Visible = iMode == 3;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // When CheckMoney returns false the keystroke is swallowed, so the character never
            // reaches the text box.
            if (myClass.CheckMoney(e.KeyChar, tb.Text, tb.SelectionStart, tb.SelectionLength) == false) { e.Handled = true; }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        public void OKClick()
        {
            decimal dNumber, dValue;
            lProductGroupID = Convert.ToInt32(cbProductGroup.SelectedValue);
            lBrandID = Convert.ToInt32(cbBrand.SelectedValue);
            if (lProductGroupID == 0 && lBrandID == 0)
            {
                MessageBox.Show("กรุณาเลือก กลุ่มสินค้า หรือ ยี่ห้อสินค้า ที่จะจัดโปรโมชั่น\nก่อนกดปุ่ม OK!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Text that won't parse counts as 0. For iMode 0 to 3 that is rejected by the next
            // check; for -1 it passes unchecked.
            try { dNumber = Convert.ToDecimal(tbNumber.Text); } catch { dNumber = 0; }
            if (iMode >= 0 && dNumber <= 0)
            {
                MessageBox.Show("กรุณาป้อนจำนวนมากกว่า 0 !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumber.Focus();
                return;
            }
            TextBox tbValue = iMode == 1 ? tbPrice : iMode == 2 ? tbDiscountP : iMode == 3 ? tbDiscountM : null;
            if (tbValue != null)
            {
                // Text that won't parse becomes -1, so the range check below rejects it.
                try { dValue = Convert.ToDecimal(tbValue.Text); } catch { dValue = -1; }
                // Discount % must lie in [0, 100): 99.5 passes, 100 is refused. Price and baht
                // only need to be 0 or more.
                if (dValue < 0 || (iMode == 2 && dValue >= 100))
                {
                    MessageBox.Show("กรุณาป้อนราคา / ส่วนลด ให้ถูกต้อง !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbValue.Focus();
                    return;
                }
                tbValue.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
            }
            // Rewrites the number in the shared decimal format. With iMode -1 and text "abc",
            // dNumber is 0 and the box shows 0 formatted.
            tbNumber.Text = Math.Max(dNumber, 0).ToString(myClass.GetDecimalPlacesFormatString());
            // Names are left empty for an unchosen side, so callers can tell group-only or
            // brand-only items apart.
            m_strProductGroupName = lProductGroupID == 0 ? "" : cbProductGroup.Text;
            m_strBrandName = lBrandID == 0 ? "" : cbBrand.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
