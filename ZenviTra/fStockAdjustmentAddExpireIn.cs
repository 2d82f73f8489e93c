/*
 * Collects expiry dates and lot numbers for the quantity added on the current line of the parent
 * form's product grid. Each OK press validates one entry and appends a Type 1 row to both
 * ExpireDataSet and ExpireShowDataSet. It then recomputes what is still open and either closes
 * with DialogResult OK or prefills the rest for the next entry. The caller must set
 * fPStockAdjustment, myClass and both data sets before showing the dialog, because the handlers
 * read them directly.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock adjustment, a line that adds stock: the expiry date and lot number of the quantity
    /// added (Type 1 rows of ExpireDataSet), until the line's adjustment is covered.
    /// The caller prefills tbNumber with what is still to be entered.
    /// </summary>
    public partial class fStockAdjustmentAddExpireIn : Form
    {
        public fStockAdjustment fPStockAdjustment;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet StockAdjustDDataSet;
        public DataSet ExpireDataSet;
        public DataSet ExpireShowDataSet;

        public fStockAdjustmentAddExpireIn()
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
        /// Escape is matched on the message's WParam, so it closes the dialog from any focused
        /// control. Returning true stops further key processing. Rows added by earlier OK presses
        /// stay in the data sets.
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

        private void fStockAdjustmentAddExpireIn_Load(object sender, EventArgs e)
        {
            // The time part is dropped to match the .Date value that btOK_Click stores and
            // compares for duplicates.
            dpExpire.Value = DateTime.Now.Date;
        }

        private void tbLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops any character that myClass.CheckString rejects, so it never
            // reaches the text box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The line comes from the parent grid's current row, so that selection must not move
            // while this dialog is open.
            Janus.Windows.GridEX.GridEXRow row = fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row);
            long lItem = Convert.ToInt32(row.Cells["Item"].Value);
            long lPN = Convert.ToInt32(row.Cells["PN"].Value);
            bool bAllowDecimal = Convert.ToBoolean(row.Cells["AllowDecimal"].Value);
            decimal dMax = Convert.ToDecimal(row.Cells["NumAdjust"].Value);
            // This is recomputed on every click, so it counts rows added earlier in this same
            // dialog. For example, a NumAdjust of 10 with 4 already dated leaves 6.
            decimal dRemain = dMax - fPStockAdjustment.GetNumExpireInRowFromExpireDDataSet(lItem);
            decimal dNumber;
            DateTime dtExpire = dpExpire.Value.Date;
            string strLot = tbLotNumber.Text.Trim();
            string strMessage = "";

            // The checks run in order and only the first failure is reported. Text that cannot be
            // parsed after myClass.CutComma, zero and negative values all fail here.
            if (!decimal.TryParse(myClass.CutComma(tbNumber.Text), out dNumber) || dNumber <= 0)
            {
                strMessage = "กรุณาป้อนจำนวนก่อนกดปุ่ม OK !";
            }
            else if (dNumber > dRemain)
            {
                strMessage = "จำนวนที่ป้อนต้องไม่เกินจำนวนที่ยังไม่ได้ระบุวันหมดอายุ\nในที่นี้คือต้องไม่เกิน " + dRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else if (!bAllowDecimal && !myClass.IsInteger(dNumber))
            {
                strMessage = "สินค้า " + lbProductName.Text + " ไม่อนุญาตให้ใช้จำนวนทศนิยม\nกรุณาป้อนจำนวนที่เป็นจำนวนเต็มเท่านั้น";
            }
            else if (fPStockAdjustment.GetNumExpireByExpireInRowFromExpireDDataSet(lItem, dtExpire, strLot) > 0)
            {
                strMessage = "ไม่สามารถเพิ่ม \nExpire = " + dtExpire.ToLongDateString() + "\nLot Number = " + strLot + "\nเนื่องจากมีอยู่ในรายการอยู่แล้ว !";
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbNumber.Focus();
                return;
            }
            // The same values go into both data sets, which keeps the stored table and the
            // displayed table in step.
            foreach (DataSet ds in new DataSet[] { ExpireDataSet, ExpireShowDataSet })
            {
                DataRow r = ds.Tables["Expire"].NewRow();
                r["Type"] = 1;
                r["Item"] = lItem;
                r["PN"] = lPN;
                r["Number"] = dNumber;
                r["Expire"] = dtExpire;
                r["LotNumber"] = strLot;
                ds.Tables["Expire"].Rows.Add(r);
            }
            fPStockAdjustment.dtGExpire.AutoSizeColumns();
            // For example, with 6 remaining, entering 6 closes with OK. Entering 2 instead leaves
            // "4" prefilled, clears the lot and keeps the chosen date.
            dRemain = dRemain - dNumber;
            if (dRemain <= 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                tbNumber.Text = dRemain.ToString(myClass.GetDecimalPlacesFormatString());
                tbLotNumber.Text = "";
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
