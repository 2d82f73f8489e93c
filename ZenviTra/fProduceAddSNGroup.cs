/*
 * A dialog that adds a range of finished-product serials. Each end is split into a text prefix and
 * trailing digits, and the range is rejected unless both prefixes match and the first number is
 * not greater than the last. The whole range must fit the free capacity before anything is added.
 * Each serial is then built and passed to ProduceSerial.AddFinishProductSN. Failures from single
 * serials are collected into one message, and the form still closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Production: a range of serial numbers of the finished product on the current line (first
    /// and last, the same text before a running number, e.g. AB0001 to AB0010).
    /// </summary>
    public partial class fProduceAddSNGroup : Form
    {
        public fProduce fPProduce;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet SNFinishProductDataSet;
        public DataSet ProductColorDataSet = new DataSet();
        public const string tProductColorName = "- ไม่ระบุ -";

        public fProduceAddSNGroup()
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

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void fProduceAddSNGroup_Load(object sender, EventArgs e)
        {
            ProduceSerial.LoadProductColor(myClass, cbProductColor, ProductColorDataSet, tProductColorName);
        }

        private void tbSNTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tbSNFrom_KeyPress(sender, e);
        }

        /// <summary>
        /// Only filters characters; Enter does not submit in this dialog.
        /// </summary>
        private void tbSNFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scans backward over trailing digits. "AB0012" gives "AB" and "0012". "AB" gives no
        /// digits and returns false. The 18-digit cap keeps long.Parse within range.
        /// </summary>
        private static bool Split(string strSN, out string strPrefix, out string strDigits)
        {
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
            string strFrom = tbSNFrom.Text.Trim().ToUpper();
            string strTo = tbSNTo.Text.Trim().ToUpper();
            string strPrefix, strPrefix2, strDigits, strDigits2, strMessage;
            if (strFrom == "" || strTo == "")
            {
                MessageBox.Show("กรุณาใส่ Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The || order makes sure both splits succeed before long.Parse runs. For example,
            // AB0010 to AB0001 is rejected.
            if (!Split(strFrom, out strPrefix, out strDigits) || !Split(strTo, out strPrefix2, out strDigits2) || strPrefix != strPrefix2
                || long.Parse(strDigits2) < long.Parse(strDigits))
            {
                MessageBox.Show("ช่วง Serial Number ไม่ถูกต้อง\nSerial แรกและสุดท้าย ต้องขึ้นต้นเหมือนกัน และลงท้ายด้วยตัวเลข ที่ตัวแรกน้อยกว่าหรือเท่ากับตัวสุดท้าย", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            long lFrom = long.Parse(strDigits), lTo = long.Parse(strDigits2);
            // Free slots, for example a maximum of 10 with 7 rows gives 3. A four-serial range is
            // then refused before any serial is added.
            decimal dFree = fPProduce.m_dMaxSerialFinishProduct - fPProduce.dtGSNFinishProduct.RowCount;
            if (lTo - lFrom + 1 > dFree)
            {
                MessageBox.Show("ไม่สามารถเพิ่ม Serial Number ได้ เพราะเกินจำนวนที่จะผลิต\nเพิ่มได้อีก " + dFree.ToString("#0") + " รายการ", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string strError = "";
            for (long l = lFrom; l <= lTo; l++)
            {
                // Numbers are padded to the first serial's digit width, so AB0001 to AB0010 yields
                // "AB0010". PadLeft never shortens, so wider numbers keep all their digits.
                string strSN = strPrefix + l.ToString().PadLeft(strDigits.Length, '0');
                if (!ProduceSerial.AddFinishProductSN(fPProduce, SNFinishProductDataSet, strSN, cbProductColor, out strMessage))
                {
                    // A duplicate or other refusal skips only that serial, and the loop continues.
                    strError = strError + strMessage + "\n";
                }
            }
            if (strError != "")
            {
                MessageBox.Show(strError, "Add message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The dialog returns OK even when some serials failed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
