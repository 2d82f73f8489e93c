/*
 * A dialog for adding one finished-product serial number to the parent production form. Load fills
 * the color list, and Enter or OK trims and upper-cases the typed serial.
 * ProduceSerial.AddFinishProductSN then checks the serial and appends a row to two data sets.
 * ProduceSerial is shared with fProduceAddSNGroup. The caller must set myClass before the form
 * loads, and fPProduce and SNFinishProductDataSet before OK is used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Production: serial numbers of the finished product on the current line
    /// (SNFinishProductDataSet), up to the line's quantity (m_dMaxSerialFinishProduct).
    /// </summary>
    public partial class fProduceAddSN : Form
    {
        /// <summary>
        /// Parent form. Its current finished-product row supplies PN, and its serial grid's row
        /// count and m_dMaxSerialFinishProduct set the limit.
        /// </summary>
        public fProduce fPProduce;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Needs a "SNFinishProduct" table with PN, SN, ProductColorID and ProductColorName
        /// columns. Duplicate checks read this table.
        /// </summary>
        public DataSet SNFinishProductDataSet;
        public DataSet ProductColorDataSet = new DataSet();
        /// <summary>
        /// Text of the placeholder color row that LoadProductColor puts at index 0.
        /// </summary>
        public const string tProductColorName = "- ไม่ระบุ -";

        public fProduceAddSN()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Escape closes the form from whichever control has focus. Returning true stops the key
        /// from going further.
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

        private void fProduceAddSN_Load(object sender, EventArgs e)
        {
            ProduceSerial.LoadProductColor(myClass, cbProductColor, ProductColorDataSet, tProductColorName);
        }

        private void tbSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // Enter submits even when the character check above has swallowed the keystroke.
            if (e.KeyChar == (char)13)
            {
                btOK_Click(sender, e);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Trimming and upper-casing make "ab01 " and "AB01" the same serial for the duplicate
            // check.
            string strSN = tbSN.Text.Trim().ToUpper();
            string strMessage;
            if (strSN == "")
            {
                MessageBox.Show("กรุณาใส่ Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // On success the box is cleared for the next serial. On failure the text stays
            // selected, so typing replaces it.
            if (ProduceSerial.AddFinishProductSN(fPProduce, SNFinishProductDataSet, strSN, cbProductColor, out strMessage))
            {
                tbSN.Text = "";
                tbSN.Focus();
            }
            else
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbSN.Focus();
                tbSN.SelectAll();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>What fProduceAddSN and fProduceAddSNGroup share.</summary>
    internal static class ProduceSerial
    {
        public static void LoadProductColor(MyClass myClass, ComboBox cb, DataSet ds, string strNone)
        {
            // Only colors whose Status is NULL are loaded, in name order.
            SqlDataAdapter da = new SqlDataAdapter("SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor WHERE ProductColor.Status IS NULL ORDER BY ProductColor.Name ASC", myClass.ConnectionString);
            da.Fill(ds, "ProductColor");
            // The placeholder row with ID 0 sits at index 0, so SelectedIndex 0 means "no color".
            // AddFinishProductSN relies on this through its SelectedIndex > 0 test.
            DataRow r = ds.Tables["ProductColor"].NewRow();
            r["ID"] = 0;
            r["Name"] = strNone;
            ds.Tables["ProductColor"].Rows.InsertAt(r, 0);
            cb.DataSource = ds.Tables["ProductColor"];
            cb.DisplayMember = "Name";
            cb.ValueMember = "ID";
            cb.SelectedIndex = 0;
        }

        /// <summary>Adds one serial to the current finished product, within its quantity and without repeats.</summary>
        public static bool AddFinishProductSN(fProduce fPProduce, DataSet SNFinishProductDataSet, string strSN, ComboBox cbProductColor, out string strMessage)
        {
            strMessage = "";
            // PN comes from the "PN" cell of the current row in the parent's finished-product
            // grid.
            long lPN = Convert.ToInt32(fPProduce.dtGFinishProduct.GetRow(fPProduce.dtGFinishProduct.Row).Cells["PN"].Value);
            if (strSN.StartsWith("+"))
            {
                strMessage = "Serial Number ไม่สามารถขึ้นต้นด้วยเครื่องหมาย '+' ได้";
                return false;
            }
            // The limit counts rows in the parent's displayed serial grid. For example, with a
            // maximum of 10 and 10 rows, any further serial is refused.
            if (fPProduce.dtGSNFinishProduct.RowCount >= fPProduce.m_dMaxSerialFinishProduct)
            {
                strMessage = "ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะผลิตแล้ว";
                return false;
            }
            // Single quotes are doubled so the serial stays inside the filter literal. For
            // example, A'1 becomes 'A''1'. A serial counts as a duplicate only under the same PN.
            if (SNFinishProductDataSet.Tables["SNFinishProduct"].Select("PN = " + lPN + " AND SN = '" + strSN.Replace("'", "''") + "'").Length > 0)
            {
                strMessage = "ไม่สามารถเพิ่ม Serial " + strSN + " ได้ เพราะ ซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว !";
                return false;
            }
            // Identical rows go into both data sets. The color columns are set only when a real
            // color is chosen.
            foreach (DataSet ds in new DataSet[] { SNFinishProductDataSet, fPProduce.SNFinishProductShowDataSet })
            {
                DataRow r = ds.Tables["SNFinishProduct"].NewRow();
                r["PN"] = lPN;
                r["SN"] = strSN;
                if (cbProductColor.SelectedIndex > 0)
                {
                    r["ProductColorID"] = Convert.ToInt32(cbProductColor.SelectedValue);
                    r["ProductColorName"] = cbProductColor.Text;
                }
                ds.Tables["SNFinishProduct"].Rows.Add(r);
            }
            fPProduce.dtGSNFinishProduct.AutoSizeColumns();
            // Shows the count against the limit, for example "3 / 10".
            fPProduce.lbNumItemsFinishProductSN.Text = fPProduce.dtGSNFinishProduct.RowCount.ToString() + " / " + fPProduce.m_dMaxSerialFinishProduct.ToString("#0") + " รายการ";
            return true;
        }
    }
}
