/*
 * Collects the quantity of one expiry lot for the product row selected in the parent credit-note
 * form. Before showing the dialog, the caller sets myClass, fPCNCustomer, the two expire datasets,
 * m_dtExpire, m_dNumExpireAvailable, m_dMaxExpire and lbLotNumber, because Load reads them. Load
 * proposes a quantity. OK or Enter normalizes and validates the typed number, appends one Expire
 * row to each dataset, refreshes the parent's expire grid and total label, and then closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The quantity of one expiry lot returned on a customer credit note line (as fSellAddNumExpire does for a sale):
    /// at most what was sold of the lot on the original bill (m_dNumExpireAvailable) and what the line still lacks
    /// (m_dMaxExpire less the lots already entered). OK adds the lot to the credit note's ExpireDataSet and the shown
    /// ExpireShowDataSet.
    /// </summary>
    public partial class fCNCustomerAddNumExpire : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public fCNCustomer fPCNCustomer;
        public DataSet ProductDataSet;
        public DataSet ExpireDataSet;
        public DataSet ExpireShowDataSet;
        public DateTime m_dtExpire = DateTime.Now;
        public decimal m_dNumExpireAvailable = 0;
        public decimal m_dMaxExpire = 0;

        public fCNCustomerAddNumExpire()
        {
            InitializeComponent();
        }

        private long CurrentItem()
        {
            // Reads the Item cell of the parent grid's current row, so Load and OK attach the lot
            // to whichever row is selected; a value outside the int range throws.
            return Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["Item"].Value);
        }

        private void fCNCustomerAddNumExpire_Load(object sender, EventArgs e)
        {
            lbExpireDate.Text = m_dtExpire.ToLongDateString();
            lbNumExpireAvailable.Text = "MAX ( " + m_dNumExpireAvailable.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " )";
            // The proposal is the smaller of the sold quantity and what the line still lacks.
            // Example: max 10, already entered 7, available 5 gives dOpen 3, so the box shows 3.
            // If entries already exceed the max, the proposal is negative and OK rejects it.
            decimal dOpen = m_dMaxExpire - fPCNCustomer.GetNumExpireInRowFromProductDataSet(CurrentItem());
            tbNumber.Text = Math.Min(m_dNumExpireAvailable, dOpen).ToString(myClass.GetDecimalPlacesFormatString());
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is detected from the message's WParam rather than keyData; it closes the
            // dialog without adding a row.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbNumber_Enter(object sender, EventArgs e)
        {
            tbNumber.SelectAll();
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters that CheckMoney rejects for the current text and selection are dropped.
            // Enter is tested separately and always triggers OK.
            if (!myClass.CheckMoney(e.KeyChar, tbNumber.Text, tbNumber.SelectionStart, tbNumber.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                btOKClick();
            }
        }

        private void tbNumber_Leave(object sender, EventArgs e)
        {
            tbNumberLeave();
        }

        private void tbNumberLeave()
        {
            // Unparsable text such as an empty box becomes 0, and the box is rewritten in the
            // configured decimal format.
            decimal dNumber = 0;
            try
            {
                dNumber = Convert.ToDecimal(tbNumber.Text);
            }
            catch
            {
                dNumber = 0;
            }
            tbNumber.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        private void btOKClick()
        {
            // Normalizing first means the conversion below reads formatted text, not raw typing.
            tbNumberLeave();
            decimal dNumber = Convert.ToDecimal(tbNumber.Text);
            long lItem = CurrentItem();
            decimal dEntered = fPCNCustomer.GetNumExpireInRowFromProductDataSet(lItem);
            string strMessage = "";
            // Checks run in order and the first failure wins. With max 10, entered 7, available 5
            // and input 4, the second check passes (4 ≤ 5) and the third fails (4 > 3).
            if (dNumber <= 0)
            {
                strMessage = "กรุณาป้อนจำนวนก่อนกดปุ่ม OK !";
            }
            else if (dNumber > m_dNumExpireAvailable)
            {
                strMessage = "จำนวนที่ป้อนต้องไม่เกินจำนวนที่ขายไป\nในที่นี้คือต้องไม่เกิน " + m_dNumExpireAvailable.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else if (dNumber > m_dMaxExpire - dEntered)
            {
                strMessage = "จำนวนวันหมดอายุที่ป้อน = " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนวันหมดอายุที่ป้อนไปแล้ว = " + dEntered.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนในบรรทัดนี้ = " + m_dMaxExpire.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนที่ป้อน บวก จำนวนที่ป้อนไปแล้ว ต้องไม่เกิน จำนวนในบรรทัดนี้ !";
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbNumber.Focus();
                return;
            }
            long lPN = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["PN"].Value);
            // The identical row goes into both datasets so the stored lots and the displayed grid
            // stay in step.
            foreach (DataSet ds in new DataSet[] { ExpireDataSet, ExpireShowDataSet })
            {
                DataRow row = ds.Tables["Expire"].NewRow();
                row["Item"] = lItem;
                row["PN"] = lPN;
                row["Expire"] = m_dtExpire;
                row["LotNumber"] = lbLotNumber.Text;
                row["Number"] = dNumber;
                ds.Tables["Expire"].Rows.Add(row);
            }
            fPCNCustomer.dtGExpire.AutoSizeColumns();
            // The line total is recomputed after the rows are added.
            fPCNCustomer.lbNumberItems3.Text = fPCNCustomer.GetNumExpireInRowFromProductDataSet(lItem).ToString(myClass.GetDecimalPlacesFormatString());
            // Setting DialogResult on a modal form closes it with OK.
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
