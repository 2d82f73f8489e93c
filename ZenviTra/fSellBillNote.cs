/*
 * Lets the user pick a customer who has unpaid credit sales at the branch, tick which of that
 * customer's bills to bill, and save them as one billing note. Load reads two branch properties,
 * fills the customer list, then loads that customer's bills into the grid. Changing the customer
 * reloads the grid, and ticking a row recalculates the unpaid total. OK writes everything in one
 * transaction on one command whose parameters build up step by step. After saving, the form either
 * clears the bill number and reloads, or closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The customer billing note (menu Sell > Sell Billing Note): a customer with unpaid credit bills at this branch, the
    /// bills to bill (ticked), the note's date and bill number (typed, or from Data > Autorun Bill Number, type 6, when the
    /// branch property SELLBILLNOTE001 says so). OK writes the SellBillNote header and one SellBillNoteD line (Type 0, a
    /// sale) per ticked bill, which SellBillNotePrint and fSellBillNoteDetail read.
    /// </summary>
    public partial class fSellBillNote : Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads, because Load reads properties and the
        /// connection string through it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Stored as both the creator and the updater of the saved note.
        /// </summary>
        public long lLoginONumber = 0;
        public DataSet CustomerDataSet = new DataSet();
        /// <summary>
        /// Holds the "Sell" table, which gets an extra boolean "Select" column in front;
        /// CalculateTotal and OK read the ticks from it.
        /// </summary>
        public DataSet SellDataSet = new DataSet();
        /// <summary>
        /// 1 ticks the auto-number box on load; any other value, or a missing property, leaves it
        /// unticked.
        /// </summary>
        public int iAutoInvoice = 0;
        /// <summary>
        /// 1 keeps the form open after a save for another note; otherwise the form closes.
        /// </summary>
        public int iSellBillNoteContinue = 0;
        /// <summary>
        /// Stops SelectedIndexChanged from loading bills while LoadCustomer is still binding the
        /// list; Load sets it and then calls LoadBill once itself.
        /// </summary>
        bool m_bLoaded = false;

        public fSellBillNote()
        {
            InitializeComponent();
        }

        private void fSellBillNote_Load(object sender, EventArgs e)
        {
            long lDefaultNumeric;
            decimal dDefaultDecimal;
            string sDefaultText;
            // Only the numeric out value is used; if the property is not found the field keeps 0.
            if (myClass.GetDefaultProperty("SELLBILLNOTE001", out lDefaultNumeric, out dDefaultDecimal, out sDefaultText))
            {
                iAutoInvoice = (int)lDefaultNumeric;
            }
            if (myClass.GetDefaultProperty("SELLBILLNOTE002", out lDefaultNumeric, out dDefaultDecimal, out sDefaultText))
            {
                iSellBillNoteContinue = (int)lDefaultNumeric;
            }
            // Changing Checked raises CheckedChanged, which disables the typed bill number when
            // auto numbering is on.
            cbAutoInvoice.Checked = iAutoInvoice == 1;
            dpDocDate.Value = DateTime.Now;
            LoadCustomer();
            m_bLoaded = true;
            LoadBill();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control; returning true stops the key from
            // going any further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The customers that have unpaid bills (Paid = 0, not cancelled) at this branch.</summary>
        private void LoadCustomer()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                // The connection is closed after the try/catch whether or not the query failed; on
                // failure the user sees the message and the list keeps its old contents.
                conn.Open();
                cmd.CommandText = "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber" +
                    " WHERE Sell.BranchNumber = @BranchNumber AND Sell.Status IS NULL AND Sell.Paid = 0 ORDER BY RTRIM(Customer.Name) ASC";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Clear empties the rows but keeps the table, so Fill refills "Customer" instead
                // of adding rows to it.
                CustomerDataSet.Clear();
                da.Fill(CustomerDataSet, "Customer");
                da.Dispose();
                cbCustomer.ValueMember = "CustomerNumber";
                cbCustomer.DisplayMember = "CustomerName";
                cbCustomer.DataSource = CustomerDataSet.Tables["Customer"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
        }

        private void cbCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoaded)
            {
                LoadBill();
            }
        }

        /// <summary>The unpaid bills of the picked customer at this branch, oldest first, each ticked.</summary>
        private void LoadBill()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT Sell.SellNumber,Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',RTRIM(Sell.PONumber) AS 'PONumber',Sell.DateTime,Sell.Credit,Sell.TotalPrice,Sell.PaidMoney,(Sell.TotalPrice - Sell.PaidMoney) AS 'UnPaid'" +
                    " FROM Sell WHERE Sell.BranchNumber = @BranchNumber AND Sell.CustomerNumber = @CustomerNumber AND Sell.Status IS NULL AND Sell.Paid = 0 ORDER BY Sell.DateTime ASC";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                // With no customer in the list, SelectedValue is null and customer number 0 is
                // queried.
                cmd.Parameters.AddWithValue("@CustomerNumber", cbCustomer.SelectedValue == null ? 0 : Convert.ToInt64(cbCustomer.SelectedValue));
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // The table is removed, not just cleared, because adding "Select" again to an
                // existing table would throw a duplicate column name error.
                SellDataSet.Clear();
                if (SellDataSet.Tables.Contains("Sell"))
                {
                    SellDataSet.Tables.Remove("Sell");
                }
                da.Fill(SellDataSet, "Sell");
                da.Dispose();
                DataColumn dcSelect = new DataColumn("Select", typeof(bool));
                dcSelect.DefaultValue = true;
                SellDataSet.Tables["Sell"].Columns.Add(dcSelect);
                // Moves the tick column to the first grid column.
                dcSelect.SetOrdinal(0);
                foreach (DataRow row in SellDataSet.Tables["Sell"].Rows)
                {
                    // Ticks every loaded bill, so by default all unpaid bills go on the note.
                    row["Select"] = true;
                }
                dtG01.SetDataBinding(SellDataSet, "Sell");
                // Rebuilds the grid columns from the table, so the loop below can find each one by
                // name.
                dtG01.RetrieveStructure();
                foreach (DataColumn dc in SellDataSet.Tables["Sell"].Columns)
                {
                    // Only the tick column stays editable.
                    if (dc.ColumnName != "Select")
                    {
                        dtG01.RootTable.Columns[dc.ColumnName].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    }
                    // Money columns such as TotalPrice, PaidMoney and UnPaid get the app's decimal
                    // format and are right-aligned.
                    if (dc.DataType == typeof(decimal))
                    {
                        dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                        dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    }
                }
                dtG01.RootTable.Columns["SellNumber"].Visible = false;
                dtG01.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสารใบขาย";
                dtG01.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับขาย";
                dtG01.RootTable.Columns["DateTime"].Caption = "วันทีใบขาย";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // Runs even after a failed load; it checks that the table exists before reading it.
            CalculateTotal();
        }

        private void dtG01_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Fires when a tick changes, so the total follows the user's choice.
            CalculateTotal();
        }

        /// <summary>The unpaid money of the ticked bills.</summary>
        private decimal CalculateTotal()
        {
            decimal dTotal = 0;
            if (SellDataSet.Tables.Contains("Sell"))
            {
                foreach (DataRow row in SellDataSet.Tables["Sell"].Rows)
                {
                    // Example: ticked rows with UnPaid 1,000.00 and 250.50 plus an unticked row of
                    // 80.00 give a total of 1,250.50.
                    if (Convert.ToBoolean(row["Select"]))
                    {
                        dTotal += Convert.ToDecimal(row["UnPaid"]);
                    }
                }
            }
            lbTotalUnpaid.Text = dTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            return dTotal;
        }

        private void cbAutoInvoice_CheckedChanged(object sender, EventArgs e)
        {
            tbBillNumber.Enabled = !cbAutoInvoice.Checked;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Writes any tick still being edited in the grid into its DataRow before the rows are
            // read.
            dtG01.UpdateData();
            decimal dTotalUnpaid = CalculateTotal();
            // Sorting by DateTime makes the line items follow the bill dates.
            DataRow[] aBill = SellDataSet.Tables.Contains("Sell") ? SellDataSet.Tables["Sell"].Select("Select = true", "DateTime ASC") : new DataRow[0];
            if (cbCustomer.SelectedValue == null || aBill.Length == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการวางบิล ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tran = null;
            string strError = "";
            long lID = 0;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();
                cmd.Transaction = tran;
                // This parameter is shared by every statement in the transaction.
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                long lBillNumberNextNumber = 0;
                if (cbAutoInvoice.Checked)
                {
                    string strBillNumber;
                    // Passing cmd runs the lookup inside the transaction; it returns the formatted
                    // number and the counter value it used, and a false result aborts through the
                    // catch.
                    if (myClass.GetNextBillNumberRun(cmd, 6, myClass.BranchNumber, dpDocDate.Value, out strBillNumber, out lBillNumberNextNumber, out strError) == false)
                    {
                        throw new Exception(strError);
                    }
                    tbBillNumber.Text = strBillNumber;
                    // Drops whatever parameters the helper left on the shared command and puts
                    // @BranchNumber back.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                }
                cmd.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text.Trim());
                // A blank number skips the duplicate check and is stored as NULL; cancelled notes
                // do not count as duplicates.
                if (tbBillNumber.Text.Trim() != "")
                {
                    cmd.CommandText = "SELECT SellBillNote.ID FROM SellBillNote WHERE SellBillNote.BranchNumber = @BranchNumber AND SellBillNote.Status IS NULL AND SellBillNote.BillNumber = @BillNumber";
                    if (cmd.ExecuteScalar() != null)
                    {
                        throw new Exception("เลขที่บิล " + tbBillNumber.Text.Trim() + " ซ้ำกับที่เคยมีอยู่แล้ว");
                    }
                }
                if (cbAutoInvoice.Checked)
                {
                    // Moves the counter past the number just used, for example from 15 to 16.
                    // Month and day come from the current clock, not from dpDocDate.
                    cmd.CommandText = "UPDATE BillNumberRun SET BillYear = GetDate(),BillMonth = " + DateTime.Now.Month.ToString() + ",BillDay = " + DateTime.Now.Day.ToString() +
                        ",NextNumber = " + (lBillNumberNextNumber + 1).ToString() + " WHERE BillNumberRun.BillType = 6 AND BillNumberRun.BranchNumber = @BranchNumber";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = "SELECT MAX(SellBillNote.ID) FROM SellBillNote WHERE SellBillNote.BranchNumber = @BranchNumber";
                object oMax = cmd.ExecuteScalar();
                // MAX returns NULL when the branch has no notes, so the first ID is 1; otherwise
                // it is the highest ID plus 1.
                lID = (oMax == null || oMax == DBNull.Value ? 0 : Convert.ToInt64(oMax)) + 1;
                cmd.Parameters.AddWithValue("@ID", lID);
                cmd.Parameters.AddWithValue("@CustomerNumber", Convert.ToInt64(cbCustomer.SelectedValue));
                cmd.Parameters.AddWithValue("@DocDate", dpDocDate.Value);
                cmd.Parameters.AddWithValue("@TotalUnpaid", dTotalUnpaid);
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                // DocNumber = ID, as the customer credit note numbers its documents
                cmd.CommandText = "INSERT INTO SellBillNote(BranchNumber,CompanyID,ID,DocNumber,EditCount,CustomerNumber,BillNumber,DocDate,TotalUnpaid,CONumber,UONumber,CTime,UTime)" +
                    " VALUES(@BranchNumber,NULL,@ID,@ID,0,@CustomerNumber," + (tbBillNumber.Text.Trim() == "" ? "NULL" : "@BillNumber") + ",@DocDate,@TotalUnpaid,@ONumber,@ONumber,GetDate(),GetDate())";
                // Inserts the header with CompanyID NULL and EditCount 0, stamping creation and
                // update with the same login and server time.
                cmd.ExecuteNonQuery();
                // @SellBillNumber is the sale's own bill number and is kept apart from
                // @BillNumber, which belongs to the note.
                cmd.CommandText = "INSERT INTO SellBillNoteD(BranchNumber,ID,Item,Type,BillID,BillDocNumber,BillNumber,PONumber,BillDocDate,Credit,DueDate,TotalPrice,PaidMoney)" +
                    " VALUES(@BranchNumber,@ID,@Item,0,@BillID,@BillDocNumber,@SellBillNumber,@PONumber,@BillDocDate,@Credit,@DueDate,@TotalPrice,@PaidMoney)";
                // The typed parameters are added once and filled again for each ticked bill, in
                // the same order as the indexes of p.
                SqlParameter[] p = new SqlParameter[] {
                    cmd.Parameters.Add("@Item", SqlDbType.Int), cmd.Parameters.Add("@BillID", SqlDbType.Int), cmd.Parameters.Add("@BillDocNumber", SqlDbType.Int),
                    cmd.Parameters.Add("@SellBillNumber", SqlDbType.NVarChar, 20), cmd.Parameters.Add("@PONumber", SqlDbType.NVarChar, 20), cmd.Parameters.Add("@BillDocDate", SqlDbType.DateTime),
                    cmd.Parameters.Add("@Credit", SqlDbType.Int), cmd.Parameters.Add("@DueDate", SqlDbType.DateTime), cmd.Parameters.Add("@TotalPrice", SqlDbType.Money), cmd.Parameters.Add("@PaidMoney", SqlDbType.Money) };
                for (int i = 0; i < aBill.Length; i++)
                {
                    DateTime dtBill = Convert.ToDateTime(aBill[i]["DateTime"]);
                    int iCredit = Convert.ToInt32(aBill[i]["Credit"]);
                    // Item numbers run from 1 to n in date order.
                    p[0].Value = i + 1;
                    p[1].Value = aBill[i]["SellNumber"];
                    p[2].Value = aBill[i]["DocNumber"];
                    p[3].Value = aBill[i]["BillNumber"];
                    p[4].Value = aBill[i]["PONumber"];
                    p[5].Value = dtBill;
                    p[6].Value = iCredit;
                    // The due date is the bill's calendar date plus its credit days; for example,
                    // a bill at 14:30 on 10 March with 30 days credit is due at 00:00 on 9 April.
                    p[7].Value = dtBill.Date.AddDays(iCredit);
                    p[8].Value = aBill[i]["TotalPrice"];
                    p[9].Value = aBill[i]["PaidMoney"];
                    cmd.ExecuteNonQuery();
                }
                // Clearing tran after the commit stops the catch block from touching a finished
                // transaction.
                tran.Commit();
                tran = null;
                strError = "";
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                if (tran != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back, so the header, the
                    // lines and the counter update are all undone together.
                    tran.Dispose();
                    tran = null;
                }
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            // On failure the form stays open with the ticks unchanged, so the user can fix the
            // input and press OK again.
            if (strError != "")
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("บันทึกรายการเรียบร้อยแล้ว", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (iSellBillNoteContinue == 1)
            {
                // Clears the bill number used, then reloads the same customer's bills for the next
                // note.
                tbBillNumber.Text = "";
                LoadBill();
            }
            else
            {
                this.Close();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving anything.
            this.Close();
        }
    }
}
