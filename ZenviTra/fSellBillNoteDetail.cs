/*
 * Loads one branch's billing notes for a date range into a shared DataSet that backs the grid, and
 * lets the user cancel one note or print a selection. SearchClick is the single loader: form load,
 * the search button and every cancel attempt end by calling it, so the grid is re-read from the
 * database after each action. Cancel and print both turn grid positions back into DataSet rows
 * through the grid row's RowIndex, then read BranchNumber and ID from those rows. myClass must be
 * assigned before the form loads, because Load reads access rights and the connection string from
 * it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The customer billing notes of this branch (menu Sell > Sell Billing Note View): the SellBillNote rows dated
    /// between the two dates, cancelling one (Status = 1, right CancelSellBillNote) and printing the selected ones
    /// through SellBillNotePrint on the printer and paper picked in fPrinterSelect, which also opens the note's
    /// layout (PrintForm type 4, right EditSellBillNotePrintForm) and printed columns (fSetPrintColumn mode 7).
    /// </summary>
    public partial class fSellBillNoteDetail : Form
    {
        /// <summary>
        /// Supplies the connection string, branch number, access checks, number format and default
        /// properties; Load uses it straight away.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Officer number written to UONumber when a note is cancelled, and handed on to the
        /// printer dialog; stays 0 unless the caller sets it.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds the single "SellBillNote" table that the grid binds to; it is cleared and refilled
        /// on each search, and RowIndex values index into its Rows.
        /// </summary>
        public DataSet SellBillNoteDataSet = new DataSet();

        public fSellBillNoteDetail()
        {
            InitializeComponent();
        }

        private void fSellBillNoteDetail_Load(object sender, EventArgs e)
        {
            btCancelBillNote.Enabled = myClass.GetAccessLevelAllow("CancelSellBillNote");
            // Both pickers start on today, so the first search lists only today's notes.
            dpStartDate.Value = DateTime.Today;
            dpEndDate.Value = DateTime.Today;
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form wherever focus is, before any child control sees the key;
            // returning true stops further handling.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }

        private void SearchClick()
        {
            // A new connection per search, closed after the try/catch whether or not the query
            // failed.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The left joins keep a note whose customer or creating officer has no matching
                // row, and CustomerName or COName then comes back null. Status is selected so the
                // grid can mark cancelled notes and the cancel button can refuse them.
                cmd.CommandText = "SELECT SellBillNote.BranchNumber,SellBillNote.ID,SellBillNote.DocNumber,RTRIM(SellBillNote.BillNumber) AS 'BillNumber',SellBillNote.DocDate," +
                    "SellBillNote.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',SellBillNote.TotalUnpaid,SellBillNote.Status,RTRIM(COff.Name) AS 'COName',SellBillNote.CTime" +
                    " FROM SellBillNote LEFT OUTER JOIN Customer ON SellBillNote.CustomerNumber = Customer.CustomerNumber" +
                    " LEFT OUTER JOIN Officer COff ON SellBillNote.CONumber = COff.OfficerNumber" +
                    " WHERE SellBillNote.BranchNumber = @BranchNumber AND SellBillNote.DocDate >= @StartDate AND SellBillNote.DocDate < @EndDate" +
                    " ORDER BY SellBillNote.ID ASC";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
                // The end bound is exclusive at midnight after the end date, so the whole end day
                // is included: start 1 Mar and end 3 Mar give DocDate >= 1 Mar 00:00 and < 4 Mar
                // 00:00, whatever times the pickers hold.
                cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Fill adds rows to the table, so without this Clear the rows of the previous
                // search would stay beside the new ones.
                SellBillNoteDataSet.Clear();
                da.Fill(SellBillNoteDataSet, "SellBillNote");
                da.Dispose();
                dtG01.SetDataBinding(SellBillNoteDataSet, "SellBillNote");
                // RetrieveStructure rebuilds the columns from the bound table, so the hiding,
                // formats and captions below have to be set again after every search.
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["BranchNumber"].Visible = false;
                dtG01.RootTable.Columns["CustomerNumber"].Visible = false;
                dtG01.RootTable.Columns["TotalUnpaid"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns["TotalUnpaid"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                dtG01.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
                dtG01.RootTable.Columns["BillNumber"].Caption = "เลขที่บิล";
                dtG01.RootTable.Columns["DocDate"].Caption = "วันที่เอกสาร";
                dtG01.RootTable.Columns["CustomerName"].Caption = "Customer Name (ชื่อลูกค้า)";
                dtG01.RootTable.Columns["TotalUnpaid"].Caption = "Total RemainPay (รวมยอดค้างชำระ)";
                dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
                dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // On failure the grid keeps what it had bound before; the connection is still
                // closed and the cursor reset below.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>Marks the selected note cancelled (Status = 1) after the question; a cancelled note stays cancelled.</summary>
        private void btCancelBillNote_Click(object sender, EventArgs e)
        {
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการยกเลิก ก่อนกดปุ่ม Cancel !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // dtG01.Row is the current grid position; GetRow(...).RowIndex maps it to the index of
            // the matching row in the bound table.
            DataRow row = SellBillNoteDataSet.Tables["SellBillNote"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
            // Any non-null Status counts as cancelled, matching the UPDATE, which only changes
            // rows whose Status is null.
            if (row.IsNull("Status") == false)
            {
                MessageBox.Show("รายการนี้ได้ถูกยกเลิกไปแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The second button is the default, so pressing Enter at this question does not cancel
            // the note.
            if (MessageBox.Show("คุณต้องการยกเลิกใบวางบิล เลขที่เอกสาร " + Convert.ToString(row["DocNumber"]) + " ใช่หรือไม่ ?", "Question message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // Because the WHERE clause also requires Status IS NULL, a note already cancelled
                // since the last search is left unchanged. The affected-row count is not read, and
                // the refresh below shows the result.
                cmd.CommandText = "UPDATE SellBillNote SET Status = 1,UONumber = @ONumber,UTime = GetDate() WHERE SellBillNote.BranchNumber = @BranchNumber AND SellBillNote.ID = @ID AND SellBillNote.Status IS NULL";
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                cmd.Parameters.AddWithValue("@BranchNumber", row["BranchNumber"]);
                cmd.Parameters.AddWithValue("@ID", row["ID"]);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // Runs even when the update threw, so the grid is re-read in both cases.
            SearchClick();
        }

        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only record rows with a Status value are changed; just the displayed text becomes
            // the cancelled label, and the cell value stays as loaded.
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record && e.Row.Cells["Status"].Value != DBNull.Value && e.Row.Cells["Status"].Value != null)
            {
                e.Row.Cells["Status"].Text = "ยกเลิก";
            }
        }

        /// <summary>Prints the selected notes (or the current one) on the paper picked: 9 x 5.5 (2), 9 x 11 (3) or the block form (4).</summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการพิมพ์ ก่อนกดปุ่ม Print !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fPrinterSelect f = new fPrinterSelect();
            f.myClass = myClass;
            f.rbPaper9x55.Enabled = true;
            f.rbPaper9x55.Visible = true;
            f.rbPaper9x11.Enabled = true;
            f.rbPaper9x11.Visible = true;
            long lValue;
            decimal dValue;
            string sValue;
            myClass.GetDefaultProperty("SELL020", out lValue, out dValue, out sValue);    // SELL020: 0 = 9 x 5.5, 1 = 9 x 11, 2 = the block form
            (lValue == 0 ? f.rbPaper9x55 : lValue == 2 ? f.rbPaperBlock : f.rbPaper9x11).Checked = true;
            f.rbPaperBlock.Visible = true;
            f.lLoginONumber = lLoginONumber;
            f.m_lFormType = 4;
            f.btSetupPaper.Visible = myClass.GetAccessLevelAllow("EditSellBillNotePrintForm");
            f.m_iColumnMode = 7;
            f.btSetColumn.Visible = true;
            // Closing or cancelling the dialog prints nothing.
            if (f.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // With no selection the loop runs once on the current row; with three selected rows
            // the arrays hold three entries, in the order of SelectedItems.
            int iCount = Math.Max(dtG01.SelectedItems.Count, 1);
            long[] alBranchNumber = new long[iCount];
            long[] alID = new long[iCount];
            for (int i = 0; i < iCount; i++)
            {
                int iPosition = dtG01.SelectedItems.Count > 0 ? dtG01.SelectedItems[i].Position : dtG01.Row;
                DataRow row = SellBillNoteDataSet.Tables["SellBillNote"].Rows[dtG01.GetRow(iPosition).RowIndex];
                alBranchNumber[i] = Convert.ToInt64(row["BranchNumber"]);
                alID[i] = Convert.ToInt64(row["ID"]);
            }
            SellBillNotePrint print = new SellBillNotePrint();
            print.myClass = myClass;
            print.lBranchNumberArray = alBranchNumber;
            print.lSellBillNoteIDArray = alID;
            // 9 x 11 is tested first, then the block form; anything else, including 9 x 5.5, gives
            // code 2.
            print.iPaperSize = f.rbPaper9x11.Checked ? 3 : f.rbPaperBlock.Checked ? 4 : 2;
            print.m_strPrinterName = f.cbPrinter.Text;
            print.m_bPrintPreview = f.cbPrintPreview.Checked;
            myClass.GetDefaultProperty("SELL033", out lValue, out dValue, out sValue);
            // Only a SELL033 value of exactly 1 turns the border on.
            print.bPrintBorder = (lValue == 1);
            try
            {
                print.Print();
            }
            catch (Exception ex)
            {
                // Print failures are shown as a warning; the grid and the DataSet are left as they
                // were.
                MessageBox.Show(ex.Message, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
