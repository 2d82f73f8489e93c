/*
 * Adds or edits one row of the parent fReceiveMoney's "Loan" table. On load the BFI combo is
 * filled with a leading placeholder row; mode 0 resets the fields, while other modes keep the
 * texts the caller set and select lBFINumber. Money boxes are filtered key by key through
 * myClass.CheckMoney and reformatted on leaving by MakeTrueValue, and typing in tbMoney recomputes
 * lbRemainPay from lbTotalRemainPay. OK validates, writes the row, refreshes the parent's count
 * label and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// An instalment (loan through a finance company) used to pay the bills in fReceiveMoney: the finance company
    /// (BFI), the amount taken off the bills, the loan amount, interest, months, contract date and loan status. OK adds
    /// the row to fParent.LoanDataSet (iMode 0) or changes the selected one (iMode 1); lbRemainPay goes back.
    /// </summary>
    public partial class fLoanAddEdit : Form
    {
        /// <summary>
        /// 0 adds a new row; any other value edits the parent grid's current row and relabels OK.
        /// </summary>
        public int iMode = 0;
        public fReceiveMoney fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Only read in edit mode to select the combo item; 0 selects the placeholder.
        /// </summary>
        public long lBFINumber = 0;
        public DataSet BFIDataSet = new DataSet();

        public fLoanAddEdit()
        {
            InitializeComponent();
        }

        private void fLoanAddEdit_Load(object sender, EventArgs e)
        {
            LoadBFI(myClass, BFIDataSet, cbBFI);
            if (iMode == 0)
            {
                dpDate.Value = DateTime.Now;
                cbLoanStatus.SelectedIndex = 0;
                // Zero formatted with the decimal places in use, copied into the other two money
                // boxes.
                tbMoney.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
                tbLoanMoney.Text = tbMoney.Text;
                tbInterest.Text = tbMoney.Text;
                tbMonth.Text = "0";
            }
            else
            {
                btOK.Text = "&OK (แก้ไข)";
                // Runs after LoadBFI has bound the combo, so the value can be matched against its
                // BFINumber column.
                cbBFI.SelectedValue = (int)lBFINumber;
            }
        }

        /// <summary>The active BFI rows with a first row "ไม่ระบุสถาบันการเงิน" (BFINumber 0), bound to the combo, as fCReceiveAddEdit has them.</summary>
        internal static void LoadBFI(MyClass myClass, DataSet BFIDataSet, ComboBox cbBFI)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // Only rows whose Status is NULL are listed.
                cmd.CommandText = "SELECT BFI.BFINumber,RTRIM(BFI.Name) AS 'Name' FROM BFI WHERE BFI.Status IS NULL ORDER BY BFI.Name ASC";
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                BFIDataSet.Clear();
                da.Fill(BFIDataSet, "BFI");
                da.Dispose();
                DataRow rowBFI = BFIDataSet.Tables["BFI"].NewRow();
                rowBFI["BFINumber"] = 0;
                rowBFI["Name"] = fCReceiveAddEdit.tBFIName;
                // The placeholder sits at index 0 after the fill, so btOK rejects SelectedIndex 0
                // as "no company chosen".
                BFIDataSet.Tables["BFI"].Rows.InsertAt(rowBFI, 0);
                cbBFI.ValueMember = "BFINumber";
                cbBFI.DisplayMember = "Name";
                cbBFI.DataSource = BFIDataSet.Tables["BFI"];
                cbBFI.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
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

        private void tb_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // CheckMoney gets the current text and selection, so it can judge the text the key
            // would produce; false swallows the key.
            if (myClass.CheckMoney(e.KeyChar, tb.Text, tb.SelectionStart, tb.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        private void tbMoney_Leave(object sender, EventArgs e)
        {
            MakeTrueValue();
        }

        private void tbMoney_TextChanged(object sender, EventArgs e)
        {
            decimal dMoneyUse = 0;
            try
            {
                dMoneyUse = Convert.ToDecimal(tbMoney.Text);
            }
            catch
            {
                dMoneyUse = 0;
            }
            // Example: total "10,000.00" and typed 2500 gives "7,500.00"; text that does not parse
            // counts as 0, so the remainder equals the total.
            lbRemainPay.Text = (Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)) - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        /// <summary>Text that does not parse becomes 0, in the decimal format in use.</summary>
        internal static decimal ToMoney(MyClass myClass, TextBox tb)
        {
            decimal d = 0;
            try
            {
                d = Convert.ToDecimal(tb.Text);
            }
            catch
            {
                d = 0;
            }
            // The box is rewritten in the format in use; for tbMoney this raises TextChanged,
            // which refreshes lbRemainPay.
            tb.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
            return d;
        }

        private void MakeTrueValue()
        {
            ToMoney(myClass, tbMoney);
            ToMoney(myClass, tbLoanMoney);
            ToMoney(myClass, tbInterest);
            int iMonth = 0;
            // On failure TryParse leaves 0, so "abc" becomes "0".
            int.TryParse(tbMonth.Text, out iMonth);
            tbMonth.Text = iMonth.ToString();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Normalises every box first, so the conversions below read formatted numbers and
            // cannot throw.
            MakeTrueValue();
            decimal dMoneyUse = Convert.ToDecimal(tbMoney.Text);
            decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
            string tMessage = "";
            // Index 0 is the placeholder and -1 means nothing selected; both are refused.
            if (cbBFI.SelectedIndex <= 0)
            {
                tMessage = "กรุณาเลือกสถาบันการเงิน (ธนาคาร) OK!";
                cbBFI.Focus();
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
            if (tMessage != "")
            {
                MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = fParent.LoanDataSet.Tables["Loan"];
            // In edit mode the grid's current row gives, through its RowIndex, the table row that
            // is changed in place, so no Add is needed.
            DataRow row = iMode == 0 ? dt.NewRow() : dt.Rows[fParent.dtGLoan.GetRow(fParent.dtGLoan.Row).RowIndex];
            row["MoneyReceive"] = dMoneyUse;
            row["BFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
            row["BFIName"] = cbBFI.Text;
            row["LoanMoney"] = Convert.ToDecimal(tbLoanMoney.Text);
            row["Interest"] = Convert.ToDecimal(tbInterest.Text);
            row["NumMonth"] = Convert.ToInt32(tbMonth.Text);
            row["ReceiveDate"] = dpDate.Value;
            // Stores the item's index: 0 for the first status, 1 for the second.
            row["LoanStatus"] = cbLoanStatus.SelectedIndex;
            if (iMode == 0)
            {
                dt.Rows.Add(row);
            }
            lbRemainPay.Text = (dTotalRemainPay - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // Read from the grid after the row is added.
            fParent.lbNumberItemsLoan.Text = fParent.dtGLoan.RowCount.ToString() + " รายการ";
            fParent.dtGLoan.AutoSizeColumns();
            // Setting DialogResult closes the modal form with OK; Cancel and Escape close it
            // without setting OK.
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
