/*
 * Takes a positive cash amount for the card in m_lMCardID and, on OK, writes the top-up as one SQL
 * transaction before opening the cash drawer. Load only shows the card ID; tbMoney filters keys
 * through myClass.CheckMoney, and Enter moves focus to OK. The next statement line ID and the next
 * drawer number are each read as the latest value plus one inside the same transaction that
 * inserts them. The new card balance reaches m_lMCardBalance only after the commit succeeds.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Tops up a money card with cash: the mirror of fMCardTopUpCheckBalance's refund. In one
    /// transaction it puts the money into the drawer (a Drawer row, OpenType 15, MoneyIn),
    /// adds a statement line of Type 5 ("เพิ่มเงินโดยผ่านหน้าเติมเงิน", as fMCardStatement
    /// names it) and sets MCard.Balance. Callers set myClass, lLoginONumber and m_lMCardID; on OK
    /// m_lMCardBalance holds the card's new balance.
    /// </summary>
    public partial class fMCardTopUp : Form
    {
        public MyClass myClass;
        public fMCardTopUpCheckBalance fParent;
        public long lLoginONumber = 0;
        public long m_lMCardID = 0;
        /// <summary>
        /// Changed only after a committed top-up; a cancel or an error leaves it as it was.
        /// </summary>
        public decimal m_lMCardBalance = 0;

        public fMCardTopUp()
        {
            InitializeComponent();
        }

        private void fMCardTopUp_Load(object sender, EventArgs e)
        {
            lbMCardID.Text = m_lMCardID.ToString();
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

        private void tbMoney_Enter(object sender, EventArgs e)
        {
            tbMoney.SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false)
            {
                e.Handled = true;
            }
            // Checked apart from CheckMoney, so Enter moves focus to OK whether or not that key
            // was accepted.
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            SqlTransaction tr = null;
            SqlDataReader rd;
            bool bComplete = true;
            string sMessage = "";
            decimal dMoney = 0;
            decimal dMCardBalance = 0;
            long lLineNumber = 0;
            long lDrawerNumber = 0;
            decimal dDrawerBalance = 0;

            try
            {
                // Convert throws on empty or non-numeric text and the catch turns that into 0; the
                // round trip through the decimal-places format rounds the amount, e.g. 12.345
                // becomes 12.35 with two places.
                dMoney = Convert.ToDecimal(tbMoney.Text);
                dMoney = Convert.ToDecimal(dMoney.ToString(myClass.GetDecimalPlacesFormatString()));
            }
            catch
            {
                dMoney = 0;
            }
            // Zero and negative amounts stop here, before any connection is opened.
            if (dMoney <= 0)
            {
                MessageBox.Show("กรุณาป้อนจำนวนเงินที่ต้องการเติม ก่อนกดปุ่ม OK !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbMoney.Focus();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                cn.Open();
                tr = cn.BeginTransaction();
                cm.Transaction = tr;
                // Parameters are added once and reused by every later command on cm.
                cm.Parameters.AddWithValue("@MCardID", m_lMCardID);
                cm.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cm.Parameters.AddWithValue("@ClientNumber", myClass.m_lClientNumber);
                cm.Parameters.AddWithValue("@Money", dMoney);
                cm.Parameters.AddWithValue("@LoginONumber", lLoginONumber);

                cm.CommandText = "SELECT TOP 1 MCardStatement.ID,MCardStatement.Balance FROM MCardStatement WHERE MCardStatement.MCardID = @MCardID ORDER BY MCardStatement.ID DESC";
                rd = cm.ExecuteReader();
                if (rd.Read())
                {
                    lLineNumber = rd.GetInt32(0);
                    dMCardBalance = rd.GetDecimal(1);
                }
                rd.Close();
                // With no statement line yet, ID and balance start from 0, so the first line gets
                // ID 1; e.g. latest ID 7 and balance 250 with a top-up of 100 give ID 8 and
                // balance 350.
                lLineNumber++;
                dMCardBalance = dMCardBalance + dMoney;

                cm.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer WHERE Drawer.BranchNumber = @BranchNumber AND Drawer.ClientNumber = @ClientNumber ORDER BY DrawerNumber DESC";
                rd = cm.ExecuteReader();
                if (rd.Read())
                {
                    lDrawerNumber = rd.GetInt32(0);
                    dDrawerBalance = rd.GetDecimal(1);
                }
                rd.Close();
                // Drawer numbers and balances run per branch and client; the same plus-one rule
                // gives the new row's number and the drawer's running balance.
                lDrawerNumber++;
                dDrawerBalance = dDrawerBalance + dMoney;

                // Added only now because their values come from the two reads above.
                cm.Parameters.AddWithValue("@DrawerNumber", lDrawerNumber);
                cm.Parameters.AddWithValue("@DrawerBalance", dDrawerBalance);
                cm.Parameters.AddWithValue("@ID", lLineNumber);
                cm.Parameters.AddWithValue("@MCardBalance", dMCardBalance);

                // Open Type 15 (Top Up MCard)
                cm.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) "
                    + "VALUES(@BranchNumber,@ClientNumber,@DrawerNumber,15,0,0,0,@Money,0,@DrawerBalance,GetDate(),NULL,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
                cm.ExecuteNonQuery();

                // Type = 5 คือเติมเงิน
                cm.CommandText = "INSERT INTO MCardStatement(MCardID,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) "
                    + "VALUES(@MCardID,@ID,5,0,0,@Money,0,@MCardBalance,NULL,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
                cm.ExecuteNonQuery();

                // Keeps MCard.Balance equal to the Balance on the newest statement line.
                cm.CommandText = "UPDATE MCard SET Balance = @MCardBalance WHERE MCard.MCardID = @MCardID";
                cm.ExecuteNonQuery();

                tr.Commit();
                // Clearing tr marks the commit as done, so the catch disposes only a transaction
                // that was never committed.
                tr = null;
            }
            catch (Exception ex)
            {
                bComplete = false;
                sMessage = ex.Message;
                if (tr != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back, so none of the three
                    // writes remain.
                    tr.Dispose();
                    tr = null;
                }
            }
            // Closed on both paths before any message or drawer action.
            cn.Close();
            this.Cursor = Cursors.Default;

            if (bComplete)
            {
                m_lMCardBalance = dMCardBalance;
                // The drawer opens only after the commit succeeds.
                myClass.OpenDrawer();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The form stays open after an error, so the user can try again or cancel.
                MessageBox.Show(sMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
