/*
 * Lists the branch's uncancelled quotations for a date range in a grid and lets the user edit,
 * cancel, print or turn one into a sale. Load reads two access rights and a default property,
 * disables the buttons the user may not use, sets both dates to today and runs the first search.
 * FindQuotation clears and refills the shared QuotationDataSet, rebinds the grid and formats it;
 * editing and cancelling call it again so the grid shows the current data. Edit, cancel and sale
 * need exactly one selected row, while print takes any number of selected rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The quotation list (Sell > Quotation View): find the quotations of this branch by date,
    /// edit one through fQuotation (the edit is saved as a new quotation and the old one is
    /// cancelled by DeleteQuotation), cancel or print them.
    /// </summary>
    public partial class fQuotationDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before Load; it supplies the connection string, branch number, access rights
        /// and decimal format strings.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written as UONumber when a quotation is cancelled and handed on to the edit,
        /// print-select and sale forms.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// One DataSet reused by every search; its "Quotation" table is bound to the grid and read
        /// by row index in btOpenSell_Click.
        /// </summary>
        public DataSet QuotationDataSet = new DataSet();

        private bool m_bCanEditQuotation = false;
        private bool m_bCanCancelQuotation = false;
        /// <summary>
        /// Passed to QuotationPrint; stays 0 when the default property is not found.
        /// </summary>
        private int iQuotationPrintBranchNumberBeforeInvoice = 0;

        public fQuotationDetail()
        {
            InitializeComponent();
        }

        private void fQuotationDetail_Load(object sender, EventArgs e)
        {
            long lIntValue = 0;
            decimal deValue = 0;
            string strValue = "";

            m_bCanEditQuotation = myClass.GetAccessLevelAllow("EditQuotation");
            m_bCanCancelQuotation = myClass.GetAccessLevelAllow("CancelQuotation");
            // Only the long output is used; the decimal and string outputs are ignored.
            if (myClass.GetDefaultProperty("QUOTATION007", out lIntValue, out deValue, out strValue) == true)
            {
                iQuotationPrintBranchNumberBeforeInvoice = (int)lIntValue;
            }
            // Disabling the button is not enough alone, because a double-click reaches
            // btEdit_Click directly; that path checks m_bCanEditQuotation itself.
            if (!m_bCanEditQuotation)
            {
                btEdit.Enabled = false;
            }
            if (!m_bCanCancelQuotation)
            {
                btCancelQuotation.Enabled = false;
            }
            dpStartDate.Value = DateTime.Now;
            dpEndDate.Value = DateTime.Now;
            this.WindowState = FormWindowState.Maximized;
            FindQuotation();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form whichever control has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            FindQuotation();
        }

        /// <summary>
        /// The quotations of this branch dated in the range that are not cancelled (Status NULL).
        /// </summary>
        public void FindQuotation()
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            SqlDataAdapter da;

            // Status IS NULL hides cancelled quotations; the LEFT joins keep a quotation whose
            // customer or officer row is missing, with a null name.
            cm.CommandText = "SELECT Quotation.QuotationID,Quotation.DocNumber,Quotation.EditCount,RTRIM(Quotation.BillNumber) AS 'BillNumber',Quotation.DateTime,Quotation.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Officer.Name) AS 'OfficerName',Quotation.Credit,Quotation.Validety,Quotation.Money,Quotation.DCPercent,Quotation.DCCash,Quotation.PriceBV,Quotation.PercentVat,Quotation.TotalPrice,RTRIM(Quotation.Comment) AS 'Comment',Quotation.VatType"
                + " FROM Quotation LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Quotation.CustomerNumber LEFT OUTER JOIN Officer ON Officer.OfficerNumber = Quotation.OfficerNumber"
                + " WHERE Quotation.Status IS NULL AND Quotation.BranchNumber = @BranchNumber AND Quotation.DateTime >= @StartDate AND Quotation.DateTime < @EndDate"
                + " ORDER BY Quotation.QuotationID ASC";
            cm.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cm.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            // The end date plus one day with a strict < covers the whole end day: 1 to 3 March
            // selects from 1 March 00:00 up to but not including 4 March 00:00.
            cm.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            this.Cursor = Cursors.WaitCursor;
            cn.Open();
            da = new SqlDataAdapter(cm);
            // Without Clear, Fill would add the new rows to those of the previous search.
            QuotationDataSet.Clear();
            da.Fill(QuotationDataSet, "Quotation");
            da.Dispose();
            cn.Close();

            dtGQuotation.SetDataBinding(QuotationDataSet, "Quotation");
            // RetrieveStructure rebuilds the grid columns from the table, so formats and captions
            // are set again after it on each search.
            dtGQuotation.RetrieveStructure();
            ChangeGridFormat();
            ChangeColumnCaption();
            dtGQuotation.AutoSizeColumns();
            lbNumberItems.Text = QuotationDataSet.Tables["Quotation"].Rows.Count.ToString() + " รายการ";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Decimal columns get the comma format and right alignment; DateTime columns get a
        /// day-month-year format and are centred.
        /// </summary>
        private void ChangeGridFormat()
        {
            foreach (DataColumn col in QuotationDataSet.Tables["Quotation"].Columns)
            {
                if (col.DataType == typeof(decimal))
                {
                    dtGQuotation.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGQuotation.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (col.DataType == typeof(DateTime))
                {
                    dtGQuotation.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGQuotation.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Columns are looked up by the aliases of the SELECT in FindQuotation, so renaming a
        /// column there must be repeated here.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtGQuotation.RootTable.Columns["QuotationID"].Caption = "ใบเสนอราคาเลขที่";
            dtGQuotation.RootTable.Columns["DocNumber"].Caption = "Doc No.";
            dtGQuotation.RootTable.Columns["EditCount"].Caption = "แก้ไขครั้งที่";
            dtGQuotation.RootTable.Columns["BillNumber"].Caption = "Invoice No.";
            dtGQuotation.RootTable.Columns["DateTime"].Caption = "Doc Date";
            dtGQuotation.RootTable.Columns["CustomerNumber"].Caption = "ID ลูกค้า";
            dtGQuotation.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
            dtGQuotation.RootTable.Columns["OfficerName"].Caption = "พนักงานขาย";
            dtGQuotation.RootTable.Columns["Credit"].Caption = "Credit (วัน)";
            dtGQuotation.RootTable.Columns["Validety"].Caption = "ยืนราคา (วัน)";
            dtGQuotation.RootTable.Columns["Money"].Caption = "จำนวนเงิน";
            dtGQuotation.RootTable.Columns["DCPercent"].Caption = "ส่วนลด %";
            dtGQuotation.RootTable.Columns["DCCash"].Caption = "ส่วนลด เงินสด";
            dtGQuotation.RootTable.Columns["PriceBV"].Caption = "รวมเป็นเงิน";
            dtGQuotation.RootTable.Columns["PercentVat"].Caption = "VAT %";
            dtGQuotation.RootTable.Columns["TotalPrice"].Caption = "รวมทั้งสิ้น";
            dtGQuotation.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
            dtGQuotation.RootTable.Columns["VatType"].Visible = false;    // read by Sell
        }

        /// <summary>
        /// Cancels one quotation of a branch (Status 1). fQuotation calls it after an edit has been
        /// saved as a new quotation, so the old version leaves the list.
        /// </summary>
        public bool DeleteQuotation(long BranchNumberIn, long QuotationIDIn)
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            bool bResult = true;

            // The row is kept and only marked with Status 1, which makes FindQuotation leave it
            // out; UTime comes from the server clock.
            cm.CommandText = "UPDATE Quotation SET Status = 1,UONumber = @UONumber,UTime = GETDATE() WHERE BranchNumber = @BranchNumber AND QuotationID = @QuotationID";
            cm.Parameters.AddWithValue("@UONumber", lLoginONumber);
            cm.Parameters.AddWithValue("@BranchNumber", BranchNumberIn);
            cm.Parameters.AddWithValue("@QuotationID", QuotationIDIn);
            try
            {
                cn.Open();
                cm.ExecuteNonQuery();
            }
            catch (Exception er)
            {
                // The error is shown here, so callers only check the result; an update that
                // matches no row still returns true.
                bResult = false;
                MessageBox.Show(er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cn.Close();
            return bResult;
        }

        private long SelectedQuotationID()
        {
            // Reads the grid's current row, not SelectedItems; callers first make sure exactly one
            // row is selected.
            return Convert.ToInt32(dtGQuotation.GetRow(dtGQuotation.Row).Cells["QuotationID"].Value);
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            if (dtGQuotation.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการใบเสนอราคาที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่มนี้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fQuotation f = new fQuotation();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.iMode = 1;
            f.lQuotationID = SelectedQuotationID();
            f.fPQuotationDetail = this;
            // ShowDialog blocks until the edit form closes, so the following search shows what was
            // saved there.
            f.ShowDialog();
            FindQuotation();
        }

        private void dtGQuotation_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (m_bCanEditQuotation)
            {
                btEdit_Click(sender, e);
            }
        }

        private void btCancelQuotation_Click(object sender, EventArgs e)
        {
            if (dtGQuotation.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการใบเสนอราคาที่ต้องการยกเลิกเพียง 1 รายการ ก่อนกดปุ่มนี้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            long lQuotationID = SelectedQuotationID();
            // No is the default button, so pressing Enter does not cancel the quotation.
            if (MessageBox.Show("คุณต้องการยกเลิก ใบเสนอราคาเลขที่ " + lQuotationID.ToString() + " ใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The list is only reloaded when the update succeeded.
                if (DeleteQuotation(myClass.BranchNumber, lQuotationID))
                {
                    FindQuotation();
                }
            }
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            if (dtGQuotation.SelectedItems.Count <= 0)
            {
                MessageBox.Show("กรุณาเลือกรายการใบเสนอราคาที่ต้องการพิมพ์ ก่อนกดปุ่มนี้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fQuotationPrintSelect f = new fQuotationPrintSelect();
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                QuotationPrint QPrint = new QuotationPrint();
                QPrint.myClass = myClass;
                QPrint.iPaperSize = f.iPaperSize;
                QPrint.iPrintSetType = f.cbPrintSetType.SelectedIndex;
                QPrint.bPrintBorder = f.bPrintBorder;
                QPrint.bPrintComment = f.bPrintComment;
                QPrint.bPrintProductComment = f.bPrintProductComment;
                // Counters and the product-set flag are reset so each print run starts from zero.
                QPrint.iCountQuotation = 0;
                QPrint.iCountLine = 0;
                QPrint.iCountPage = 0;
                QPrint.iCountItem = 0;
                QPrint.dTotalUnit = 0;
                QPrint.bHaveProductSet = false;
                QPrint.iQuotationPrintBranchNumberBeforeInvoice = iQuotationPrintBranchNumberBeforeInvoice;
                QPrint.lBranchNumberArray = new long[dtGQuotation.SelectedItems.Count];
                QPrint.lQuotationIDArray = new long[dtGQuotation.SelectedItems.Count];
                for (int i = 0; i < dtGQuotation.SelectedItems.Count; i++)
                {
                    // Every entry takes this form's branch, because the list only shows quotations
                    // of myClass.BranchNumber.
                    QPrint.lBranchNumberArray[i] = myClass.BranchNumber;
                    // Position maps each selected item to its grid row, from which the QuotationID
                    // cell is read.
                    QPrint.lQuotationIDArray[i] = Convert.ToInt32(dtGQuotation.GetRow(dtGQuotation.SelectedItems[i].Position).Cells["QuotationID"].Value);
                }
                QPrint.m_strPrinterName = f.cbPrinter.Text;
                QPrint.m_bPrintPreview = f.cbPrintPreview.Checked;
                QPrint.Print();
            }
        }

        /// <summary>
        /// Opens the sale of the chosen quotation (fSell mode 2) with the quotation's customer and terms;
        /// fSell loads its lines (LoadQuotationData) and saves the sale with its QuotationID.
        /// </summary>
        private void btOpenSell_Click(object sender, EventArgs e)
        {
            if (dtGQuotation.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการใบเสนอราคาที่ต้องการเปิดบิลขายเพียง 1 รายการ ก่อนกดปุ่มนี้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Takes the DataRow at the grid row's RowIndex, which also gives access to VatType, a
            // column hidden in the grid.
            DataRow dr = QuotationDataSet.Tables["Quotation"].Rows[dtGQuotation.GetRow(dtGQuotation.Row).RowIndex];
            fSell fSell1 = new fSell();
            fSell1.iMode = 2;
            fSell1.lLoginONumber = lLoginONumber;
            fSell1.myClass = myClass;
            // Called after myClass and lLoginONumber are assigned.
            fSell1.GetAccessLevel();
            fSell1.lCustomerNumber = Convert.ToInt64(dr["CustomerNumber"]);
            fSell1.lbCustomerName.Text = dr["CustomerName"].ToString();
            fSell1.lQuotationID = Convert.ToInt64(dr["QuotationID"]);
            fSell1.lbQuotationID.Text = fSell1.lQuotationID.ToString();
            fSell1.dpDate.Value = DateTime.Now;
            decimal dPercentVat = Convert.ToDecimal(dr["PercentVat"]);
            // Tax is switched on when the quotation has any VAT, e.g. 7 % gives index 1 and 0 %
            // gives index 0.
            fSell1.cbHaveTax.SelectedIndex = dPercentVat > 0 ? 1 : 0;
            fSell1.tbPercentVat.Text = dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
            fSell1.tbCredit.Text = dr["Credit"].ToString();
            // The stored VatType value is used directly as the combo box index.
            fSell1.cbVatType.SelectedIndex = Convert.ToInt32(dr["VatType"]);
            fSell1.tbDCPercent.Text = Convert.ToDecimal(dr["DCPercent"]).ToString(myClass.GetDecimalPlacesFormatString());
            fSell1.tbDCCash.Text = Convert.ToDecimal(dr["DCCash"]).ToString(myClass.GetDecimalPlacesFormatString());
            // The list is not reloaded after the sale form closes.
            fSell1.ShowDialog();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
