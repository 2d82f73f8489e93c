/*
 * Records expiry date and lot number entries for the finished product selected in the parent
 * fProduce grid, splitting that product's quantity across several entries. Each OK click checks
 * the entered number against what is still unassigned, against the product's AllowDecimal flag and
 * against an existing entry with the same Expire and LotNumber, then appends the same row to both
 * data sets. The parent's counter label is refreshed, and the form closes with DialogResult.OK
 * once nothing remains, otherwise it stays open for the next entry. The caller must set fPProduce,
 * myClass and both data sets before showing it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Production: the expiry date and lot number of the finished product on the current line
    /// (ExpireFinishProductDataSet), until the line's quantity (m_dMaxExpireFinishProduct) is
    /// covered. The caller prefills tbNumber with what is still to be entered.
    /// </summary>
    public partial class fProduceAddExpireFinishProduct : Form
    {
        /// <summary>
        /// Parent form; btOK_Click reads its current finished-product grid row and its
        /// remaining-quantity helper, and updates its expiry grid and counter label.
        /// </summary>
        public fProduce fPProduce;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Both data sets need a table named "ExpireFinishProduct" with PN, Number, Expire and
        /// LotNumber columns; only this one is searched for duplicates.
        /// </summary>
        public DataSet ExpireFinishProductDataSet;
        public DataSet ExpireFinishProductShowDataSet;

        public fProduceAddExpireFinishProduct()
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
        /// Escape closes the form from whichever control has focus, without setting
        /// DialogResult.OK.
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

        private void fProduceAddExpireFinishProduct_Load(object sender, EventArgs e)
        {
            dpExpire.Value = DateTime.Now.Date;
        }

        private void tbLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by myClass.CheckString are swallowed by marking the key handled,
            // so they never reach the text box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Janus.Windows.GridEX.GridEXRow row = fPProduce.dtGFinishProduct.GetRow(fPProduce.dtGFinishProduct.Row);
            long lPN = Convert.ToInt32(row.Cells["PN"].Value);
            bool bAllowDecimal = Convert.ToBoolean(row.Cells["AllowDecimal"].Value);
            // Unassigned quantity for this PN, e.g. a line quantity of 10 with 4 already entered
            // leaves 6.
            decimal dRemain = fPProduce.m_dMaxExpireFinishProduct - fPProduce.GetNumInputExpireFinishProduct(lPN);
            decimal dNumber;
            DateTime dtExpire = dpExpire.Value.Date;
            string strLot = tbLotNumber.Text.Trim();
            string strMessage = "";

            // The checks run in order and only the first failing one sets the message.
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
            else
            {
                foreach (DataRow r in ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Select("PN = " + lPN))
                {
                    // Expire is compared as a date and LotNumber with trailing spaces trimmed,
                    // matching how strLot was built.
                    if (Convert.ToDateTime(r["Expire"]) == dtExpire && Convert.ToString(r["LotNumber"]).TrimEnd() == strLot)
                    {
                        strMessage = "ไม่สามารถเพิ่ม \nExpire = " + dtExpire.ToLongDateString() + "\nLot Number = " + strLot + "\nเนื่องจากมีอยู่ในรายการอยู่แล้ว !";
                    }
                }
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbNumber.Focus();
                return;
            }
            // The same row goes into both sets so the stored list and the displayed list stay in
            // step.
            foreach (DataSet ds in new DataSet[] { ExpireFinishProductDataSet, ExpireFinishProductShowDataSet })
            {
                DataRow r = ds.Tables["ExpireFinishProduct"].NewRow();
                r["PN"] = lPN;
                r["Number"] = dNumber;
                r["Expire"] = dtExpire;
                r["LotNumber"] = strLot;
                ds.Tables["ExpireFinishProduct"].Rows.Add(r);
            }
            fPProduce.dtGExpireFinishProduct.AutoSizeColumns();
            // The count is recomputed after the add, so it already includes the new row.
            fPProduce.lbNumItemsFinishProductSN.Text = fPProduce.GetNumInputExpireFinishProduct(lPN).ToString(myClass.GetDecimalPlacesFormatString()) + " / " + fPProduce.m_dMaxExpireFinishProduct.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
            // With 6 remaining, entering 6 closes the form; entering 4 prefills 2 and clears the
            // lot for the next entry.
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
