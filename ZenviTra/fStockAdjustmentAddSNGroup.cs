/*
 * Reads a first and last serial number that share a prefix and end in digits, and on OK adds every
 * serial in that range as a Type 1 row to both SNDataSet and SNShowDataSet, for the product line
 * selected in the parent fStockAdjustment's dtGProduct grid. The caller must set
 * fPStockAdjustment, myClass and both serial DataSets before showing the form: Load reads colors
 * through myClass, and btOK_Click reads the parent's dMaxSerial, dtGSN and dtGProduct. Serials
 * already present for the same PN are skipped and reported together after the others are added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock adjustment, a line that adds stock: a range of serial numbers (first and last, the
    /// same text before a running number, e.g. AB0001 to AB0010) added as Type 1 rows, up to the
    /// line's adjustment (dMaxSerial).
    /// </summary>
    public partial class fStockAdjustmentAddSNGroup : Form
    {
        public fStockAdjustment fPStockAdjustment;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet StockAdjustDDataSet;
        public DataSet SNDataSet;
        public DataSet SNShowDataSet;
        /// <summary>
        /// Filled once in Load and used as the combo's data source, so its row order is the combo's
        /// index order.
        /// </summary>
        public DataSet ProductColorDataSet = new DataSet();
        /// <summary>
        /// Display text of the placeholder row with ID 0 that Load puts at index 0; choosing it
        /// leaves the color columns of new rows unset.
        /// </summary>
        public const string tProductColorName = "- ไม่ระบุ -";

        public fStockAdjustmentAddSNGroup()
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
        /// Escape closes the form whichever control has focus; returning true stops any further
        /// handling of the key.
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

        private void fStockAdjustmentAddSNGroup_Load(object sender, EventArgs e)
        {
            // Only colors whose Status is null are listed, sorted by name.
            SqlDataAdapter da = new SqlDataAdapter("SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor WHERE ProductColor.Status IS NULL ORDER BY ProductColor.Name ASC", myClass.ConnectionString);
            try
            {
                da.Fill(ProductColorDataSet, "ProductColor");
            }
            catch (Exception ex)
            {
                // If the query fails, the form closes before the combo is bound.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            // The placeholder goes in at position 0 so that btOK_Click can treat SelectedIndex 0
            // as "no color" by testing SelectedIndex > 0.
            DataRow r = ProductColorDataSet.Tables["ProductColor"].NewRow();
            r["ID"] = 0;
            r["Name"] = tProductColorName;
            ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(r, 0);
            cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];
            cbProductColor.DisplayMember = "Name";
            cbProductColor.ValueMember = "ID";
            cbProductColor.SelectedIndex = 0;
        }

        private void tbSNTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both serial boxes use the same character filter.
            tbSNFrom_KeyPress(sender, e);
        }

        private void tbSNFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters that myClass.CheckString rejects are marked handled, so they never reach
            // the text box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>Splits a serial into the text before its trailing digits and those digits.</summary>
        private static bool Split(string strSN, out string strPrefix, out string strDigits)
        {
            // Scans back from the end while characters are digits, e.g. "AB0010" stops at 2,
            // giving prefix "AB" and digits "0010"; "ABC" gives no digits and returns false. The
            // 18-digit cap keeps long.Parse within range.
            int i = strSN.Length;
            while (i > 0 && char.IsDigit(strSN[i - 1]))
            {
                i--;
            }
            strPrefix = strSN.Substring(0, i);
            strDigits = strSN.Substring(i);
            return strDigits.Length > 0 && strDigits.Length <= 18;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Trimmed and upper-cased, so "ab01" and "AB01" give the same prefix.
            string strFrom = tbSNFrom.Text.Trim().ToUpper();
            string strTo = tbSNTo.Text.Trim().ToUpper();
            string strPrefix, strPrefix2, strDigits, strDigits2;
            if (strFrom == "" || strTo == "")
            {
                MessageBox.Show("กรุณาใส่ Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The short-circuit means long.Parse only runs once both splits have succeeded.
            // "AB0001" to "AB0010" passes, "AB01" to "AC05" fails on prefix, and "AB9" to "AB1"
            // fails on order.
            if (!Split(strFrom, out strPrefix, out strDigits) || !Split(strTo, out strPrefix2, out strDigits2) || strPrefix != strPrefix2
                || long.Parse(strDigits2) < long.Parse(strDigits))
            {
                MessageBox.Show("ช่วง Serial Number ไม่ถูกต้อง\nSerial แรกและสุดท้าย ต้องขึ้นต้นเหมือนกัน และลงท้ายด้วยตัวเลข ที่ตัวแรกน้อยกว่าหรือเท่ากับตัวสุดท้าย", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (strPrefix.StartsWith("+"))
            {
                MessageBox.Show("Serial Number ไม่สามารถขึ้นต้นด้วยเครื่องหมาย '+' ได้", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            long lFrom = long.Parse(strDigits), lTo = long.Parse(strDigits2);
            // Room left is the line's dMaxSerial minus the rows already in the parent's dtGSN,
            // e.g. 10 − 4 = 6, so a range of 0001 to 0010 (10 serials) is refused. The whole range
            // is counted, including serials that the loop later skips as duplicates.
            decimal dFree = fPStockAdjustment.dMaxSerial - fPStockAdjustment.dtGSN.RowCount;
            if (lTo - lFrom + 1 > dFree)
            {
                MessageBox.Show("ไม่สามารถเพิ่ม Serial Number ได้ เพราะเกินจำนวนที่จะปรับเข้า\nเพิ่มได้อีก " + dFree.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Item and PN come from the parent's current product row at the moment OK is pressed.
            long lItem = Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["Item"].Value);
            long lPN = Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["PN"].Value);
            string strError = "";
            for (long l = lFrom; l <= lTo; l++)
            {
                // Numbers are padded to the width of the first serial's digits, e.g. prefix "AB",
                // width 4, l = 7 gives "AB0007". Wider numbers are not cut, so "AB9" to "AB10"
                // gives AB9 and AB10.
                string strSN = strPrefix + l.ToString().PadLeft(strDigits.Length, '0');
                // The duplicate test checks every row of SNDataSet with this PN, of any Type.
                // Single quotes are doubled for the Select filter syntax.
                if (SNDataSet.Tables["SN"].Select("PN=" + lPN.ToString() + " AND SN='" + strSN.Replace("'", "''") + "'").Length > 0)
                {
                    strError = strError + "ไม่สามารถเพิ่ม Serial " + strSN + " ได้ เพราะ ซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว !\n";
                    continue;
                }
                // Each serial is written to both DataSets so that the two stay in step.
                foreach (DataSet ds in new DataSet[] { SNDataSet, SNShowDataSet })
                {
                    DataRow r = ds.Tables["SN"].NewRow();
                    r["Type"] = 1;
                    r["Item"] = lItem;
                    r["PN"] = lPN;
                    r["SN"] = strSN;
                    if (cbProductColor.SelectedIndex > 0)
                    {
                        r["ProductColorID"] = Convert.ToInt32(cbProductColor.SelectedValue);
                        r["ProductColorName"] = cbProductColor.Text;
                    }
                    ds.Tables["SN"].Rows.Add(r);
                }
            }
            // The parent's grid is resized and its counter label refreshed from dtGSN.RowCount.
            fPStockAdjustment.dtGSN.AutoSizeColumns();
            fPStockAdjustment.lbNumberItems2.Text = fPStockAdjustment.dtGSN.RowCount.ToString() + " รายการ";
            if (strError != "")
            {
                MessageBox.Show(strError, "Add message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The result is OK even when some or all serials were skipped as duplicates.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
