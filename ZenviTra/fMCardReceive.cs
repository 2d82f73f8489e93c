/*
 * Lets the cashier pick a money card and an amount to take from it toward the outstanding total
 * shown in lbTotalRemainPay, which the caller fills in along with fParent and myClass before
 * showing the form. Load copies that total into tbMoney as the default amount. ReadBalance runs
 * when the card ID box is left or Enter is pressed there, and again at the start of OK, so OK's
 * checks use the database balance net of this receipt's earlier card rows. A successful OK appends
 * a row to the parent's MCard table and sets m_dRemainPay for the caller to read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Pays the bills in fReceiveMoney from a money card: the card's ID, its balance (the latest MCardStatement row,
    /// less what this receipt already takes from the same card) and the amount to use. OK adds the row to
    /// fParent.MCardDataSet; m_dRemainPay is what is left to pay.
    /// </summary>
    public partial class fMCardReceive : Form
    {
        public fReceiveMoney fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Set only by a successful OK, as the total less the amount used, e.g. 1,000.00 - 300.00 =
        /// 700.00.
        /// </summary>
        public decimal m_dRemainPay = 0;
        /// <summary>
        /// Balance after the rows already queued for this card are subtracted; 0 when no card was
        /// found.
        /// </summary>
        decimal m_dBalance = 0;
        /// <summary>
        /// 0 means no active card was found, and OK refuses to add a row while it stays 0.
        /// </summary>
        long m_lMCardID = 0;

        public fMCardReceive()
        {
            InitializeComponent();
        }

        private void fMCardReceive_Load(object sender, EventArgs e)
        {
            // CutComma strips the thousands separators so Convert.ToDecimal can parse text such as
            // "1,250.50"; the format without commas keeps tbMoney parseable later.
            tbMoney.Text = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)).ToString(myClass.GetDecimalPlacesFormatString());
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes without setting a result; returning true keeps the key from reaching
            // the focused control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbMCardID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) is swallowed and looks the card up; every other key except digits and
            // Backspace (8) is blocked, so the box holds only digits.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                ReadBalance();
                tbMoney.Focus();
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void tbMCardID_Leave(object sender, EventArgs e)
        {
            ReadBalance();
        }

        /// <summary>The card's balance from its latest statement row (a card with none has 0), less the amounts of this card already in the receipt's list.</summary>
        private void ReadBalance()
        {
            long lMCardID = 0;
            // TryParse leaves lMCardID at 0 for empty or non-numeric text.
            long.TryParse(tbMCardID.Text, out lMCardID);
            // Reset first so a failed lookup or an exception cannot leave an earlier card's ID or
            // balance in place.
            m_lMCardID = 0;
            m_dBalance = 0;
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@MCardID", lMCardID);
                // Only cards whose Status is NULL count; ExecuteScalar gives null when no row
                // matches.
                cmd.CommandText = "SELECT MCard.MCardID FROM MCard WHERE MCard.MCardID = @MCardID AND MCard.Status IS NULL";
                if (cmd.ExecuteScalar() != null)
                {
                    m_lMCardID = lMCardID;
                    // The highest ID is taken as the latest statement line; the @MCardID parameter
                    // from the first query is reused.
                    cmd.CommandText = "SELECT TOP 1 MCardStatement.Balance FROM MCardStatement WHERE MCardStatement.MCardID = @MCardID ORDER BY MCardStatement.ID DESC";
                    object o = cmd.ExecuteScalar();
                    m_dBalance = o == null ? 0 : Convert.ToDecimal(o);
                }
            }
            catch (Exception ex)
            {
                // After an error the card stays unfound with balance 0, so OK will refuse.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // Subtracts what this receipt already takes from the same card, e.g. a stored balance
            // of 500 with a queued row of 200 shows 300.
            foreach (DataRow row in fParent.MCardDataSet.Tables["MCard"].Rows)
            {
                if (Convert.ToInt64(row["MCardID"]) == m_lMCardID)
                {
                    m_dBalance -= Convert.ToDecimal(row["MoneyReceive"]);
                }
            }
            lbBalance.Text = m_dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        private void tb_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckMoney decides from the current text and selection whether the key may be typed.
            if (myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        private void tbMoney_Leave(object sender, EventArgs e)
        {
            // Reformats the amount on leaving; the returned value is not needed here.
            fLoanAddEdit.ToMoney(myClass, tbMoney);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Re-read so the checks use the current balance and the parent's current rows, not
            // values from when the ID box was left.
            ReadBalance();
            decimal dMoneyUse = fLoanAddEdit.ToMoney(myClass, tbMoney);
            decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
            string tMessage = "";
            // Checks run in order and the first failure sets the message and focus; e.g. using 600
            // against a total of 500 reports the total even when the card holds less.
            if (m_lMCardID == 0)
            {
                tMessage = "ไม่พบบัตรเงินสด ID = " + tbMCardID.Text + " !";
                tbMCardID.Focus();
            }
            else if (dMoneyUse == 0)
            {
                tMessage = "กรุณาป้อนจำนวนเงินที่ได้ ก่อนกดปุ่ม OK!";
                tbMoney.Focus();
            }
            else if (dMoneyUse > dTotalRemainPay)
            {
                tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!";
                tbMoney.Focus();
            }
            else if (dMoneyUse > m_dBalance)
            {
                tMessage = "เงินในบัตรน้อยกว่าเงินที่จะใช้จากบัตร !\nเงินในบัตรคงเหลือ = " + m_dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                tbMoney.Focus();
            }
            if (tMessage != "")
            {
                MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only MoneyReceive and MCardID are set here; the next ReadBalance subtracts this row
            // for the same card.
            DataRow row = fParent.MCardDataSet.Tables["MCard"].NewRow();
            row["MoneyReceive"] = dMoneyUse;
            row["MCardID"] = m_lMCardID;
            fParent.MCardDataSet.Tables["MCard"].Rows.Add(row);
            fParent.lbNumberItemsMCard.Text = fParent.dtGMCard.RowCount.ToString() + " รายการ";
            fParent.dtGMCard.AutoSizeColumns();
            m_dRemainPay = dTotalRemainPay - dMoneyUse;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
