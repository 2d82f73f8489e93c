/*
 * Lists this branch's transfer documents from SQL Server in a Janus grid and prints the ones the
 * user selects. Load sets the caption from iMode, fills the condition list, sets both dates to
 * today and runs a search at once. btSearchClick builds the query text from fragments chosen by
 * iMode and cbType, fills the "SOut" table of SOutDataSet, rebinds the grid, and then applies
 * formats, hidden columns and captions in that order. myClass must be set before the form loads,
 * since the search reads its ConnectionString and BranchNumber. Printing reads the hidden ID and
 * BranchNumber cells of the selected rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock In - Out View: the transfers this branch sent or received in a date range, by
    /// document (iMode 0) or by item (iMode 1, Stock In - Out Item View).
    /// </summary>
    public partial class fStockOutDetail : Form
    {
        /// <summary>
        /// Supplied by the caller; used for the connection string, the branch number, branch
        /// properties, the cost-access check and number formats.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public int iMode = 0;   // 0 = by document, 1 = by item

        /// <summary>
        /// Holds one table, "SOut", which each search drops and rebuilds.
        /// </summary>
        public DataSet SOutDataSet = new DataSet();

        public fStockOutDetail()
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
        /// Items are added before SelectedIndex is set to 0, and the search runs last, so the form
        /// opens showing today's transfers in both directions.
        /// </summary>
        private void fStockOutDetail_Load(object sender, System.EventArgs e)
        {
            if (iMode == 1)
            {
                this.Text = "Stock In - Out Item View (รายการโอนสินค้า เข้า - ออก แยกตามสินค้า )";
            }
            else
            {
                this.Text = "Stock In - Out View (รายการโอนสินค้า เข้า - ออก)";
            }
            cbType.Items.Add("ทั้งหมด (โอนออก และ รับเข้า)");
            cbType.Items.Add("โอนออก");
            cbType.Items.Add("รับเข้า");
            cbType.SelectedIndex = 0;
            // Start and end are both today; the query adds one day to the end date, so the whole
            // day is covered.
            dpStartDate.Value = DateTime.Now.Date;
            dpEndDate.Value = DateTime.Now.Date;
            btSearchClick();
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            btSearchClick();
        }

        private void btSearchClick()
        {
            // Only the Date parts are compared, so the time of day held by the pickers never
            // affects this check.
            if (dpStartDate.Value.Date > dpEndDate.Value.Date)
            {
                MessageBox.Show("วันที่เริ่มต้น ต้องไม่มากกว่า วันที่สิ้นสุด !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
            // itself and closes it again.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // Column order matters: in mode 1 the item columns sit between the branch names and
            // Receive, and the grid takes its column layout from this query.
            string strSelect = "SELECT SOut.DocNumber,SOut.DateTime,RTRIM(BranchFrom.BranchName) AS 'BranchNameFrom',RTRIM(BranchTo.BranchName) AS 'BranchNameTo',";
            if (iMode == 1)
            {
                // NumberSUnit is the quantity in small units; for example, 3 large units at 12
                // small units each gives 36.
                strSelect = strSelect + "SOutD.Item,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                    + "SOutD.Number,RTRIM(SOutD.LUnit) AS 'LUnit',SOutD.Number * SOutD.NumSPerLUnit AS 'NumberSUnit',";
            }
            strSelect = strSelect + "SOut.Receive,SOut.ReceiveTime,RTRIM(Officer.Name) AS 'OfficerName',RTRIM(SOut.Comment) AS 'Comment',SOut.ID,SOut.BranchNumber "
                + "FROM SOut ";
            if (iMode == 1)
            {
                // A detail row joins its header only when both ID and BranchNumber match, so in
                // mode 1 a header without details yields no row; the LEFT JOIN on Product keeps
                // lines whose PN has no product, with null product columns.
                strSelect = strSelect + "INNER JOIN SOutD ON SOut.ID = SOutD.ID AND SOut.BranchNumber = SOutD.BranchNumber "
                    + "LEFT OUTER JOIN Product ON SOutD.PN = Product.PN ";
            }
            // The date range is half-open: with start and end both on one day, rows from 00:00 of
            // that day up to, but not including, 00:00 of the next day are kept.
            strSelect = strSelect + "LEFT OUTER JOIN Branch BranchFrom ON SOut.BranchNumber = BranchFrom.BranchNumber "
                + "LEFT OUTER JOIN Branch BranchTo ON SOut.BranchTo = BranchTo.BranchNumber "
                + "LEFT OUTER JOIN Officer ON SOut.OfficerNumber = Officer.OfficerNumber "
                + "WHERE SOut.Status IS NULL AND SOut.DateTime >= @StartDate AND SOut.DateTime < @EndDate ";
            // Index 1 keeps documents this branch sent, index 2 those it received, and any other
            // index keeps both.
            if (cbType.SelectedIndex == 1)
            {
                strSelect = strSelect + "AND SOut.BranchNumber = @BranchNumber ";
            }
            else if (cbType.SelectedIndex == 2)
            {
                strSelect = strSelect + "AND SOut.BranchTo = @BranchNumber ";
            }
            else
            {
                strSelect = strSelect + "AND (SOut.BranchNumber = @BranchNumber OR SOut.BranchTo = @BranchNumber) ";
            }
            strSelect = strSelect + (iMode == 1 ? "ORDER BY SOut.ID ASC,SOutD.Item ASC" : "ORDER BY SOut.ID ASC");
            cmd.CommandText = strSelect;
            // All three parameters are bound every time, because each branch filter variant uses
            // @BranchNumber.
            cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            // Clearing the rows and then dropping the table makes Fill create a fresh SOut table
            // with this query's columns instead of merging into the old one.
            SOutDataSet.Clear();
            if (SOutDataSet.Tables.Contains("SOut"))
            {
                SOutDataSet.Tables.Remove("SOut");
            }
            try
            {
                da.Fill(SOutDataSet, "SOut");
            }
            catch (Exception ex)
            {
                // Returning here skips the rebinding and leaves the item count label unchanged.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // RetrieveStructure rebuilds the grid columns from the bound table, so the formatting,
            // hiding and caption steps that follow must run after it, because they look up
            // RootTable.Columns by name.
            dtG01.SetDataBinding(SOutDataSet, "SOut");
            dtG01.RetrieveStructure();
            ChangeGridFormat();
            HideGridColumn();
            ChangeColumnCaption();
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = SOutDataSet.Tables["SOut"].Rows.Count.ToString() + " รายการ";
        }

        /// <summary>
        /// Decimal columns get myClass's number format with right alignment, DateTime columns get a
        /// day/month/year hour:minute format, centred; columns of other types keep the grid's
        /// defaults.
        /// </summary>
        private void ChangeGridFormat()
        {
            foreach (DataColumn dc in SOutDataSet.Tables["SOut"].Columns)
            {
                if (dc.DataType == typeof(decimal))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dc.DataType == typeof(DateTime))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy HH:mm";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// These columns stay in the table, hidden, because btPrint_Click reads them to pick the
        /// documents.
        /// </summary>
        private void HideGridColumn()
        {
            dtG01.RootTable.Columns["ID"].Visible = false;
            dtG01.RootTable.Columns["BranchNumber"].Visible = false;
        }

        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["DocNumber"].Caption = "เลขที่ใบโอน";
            dtG01.RootTable.Columns["DateTime"].Caption = "วันที่โอน";
            dtG01.RootTable.Columns["BranchNameFrom"].Caption = "จากสาขา";
            dtG01.RootTable.Columns["BranchNameTo"].Caption = "ไปสาขา";
            dtG01.RootTable.Columns["Receive"].Caption = "รับแล้ว";
            dtG01.RootTable.Columns["ReceiveTime"].Caption = "วันที่รับ";
            dtG01.RootTable.Columns["OfficerName"].Caption = "ผู้ทำรายการ";
            dtG01.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
            // The item columns exist only in mode 1; Barcode gets no caption here, so it shows its
            // field name.
            if (iMode == 1)
            {
                dtG01.RootTable.Columns["Item"].Caption = "ลำดับ";
                dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
                dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
                dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
                dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
                dtG01.RootTable.Columns["NumberSUnit"].Caption = "จำนวน (หน่วยย่อย)";
            }
        }

        /// <summary>
        /// Only the displayed text changes: a Receive value of 1 shows the received text, and any
        /// other value shows the not-received text.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                e.Row.Cells["Receive"].Text = Convert.ToInt32(e.Row.Cells["Receive"].Value) == 1 ? "รับแล้ว" : "ยังไม่รับ";
            }
        }

        /// <summary>Prints the selected transfer documents (StockOutPrint), on the paper picked in fPrinterSelect.</summary>
        private void btPrint_Click(object sender, System.EventArgs e)
        {
            if (dtG01.SelectedItems.Count <= 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการพิมพ์ ก่อนกดปุ่ม Print !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fPrinterSelect f = new fPrinterSelect();
            f.myClass = myClass;
            long lValue;
            decimal dValue;
            string sValue;
            myClass.GetDefaultProperty("STOCK002", out lValue, out dValue, out sValue);    // STOCK002: 0 = 9 x 5.5, 1 = 9 x 11, 2 = 3-inch slip
            (lValue == 0 ? f.rbPaper9x55 : lValue == 2 ? f.rbPaper3Inch : f.rbPaper9x11).Checked = true;
            if (f.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            StockOutPrint Print = new StockOutPrint();
            Print.myClass = myClass;
            // StockOutPrint uses its own codes, unlike STOCK002: 9 x 11 maps to 3, 9 x 5.5 to 2,
            // and otherwise, meaning the 3-inch slip, to 1.
            Print.iPaperSize = f.rbPaper9x11.Checked ? 3 : f.rbPaper9x55.Checked ? 2 : 1;
            Print.bPrintSerialNumber = myClass.bCanUseSerial;
            myClass.GetDefaultProperty("STOCK006", out lValue, out dValue, out sValue);    // the buy price only for an officer who may see the cost, as STOCK006 says
            Print.bPrintBuyPrice = (lValue == 1) && myClass.GetAccessLevelAllow("CanViewCost");
            myClass.GetDefaultProperty("STOCK008", out lValue, out dValue, out sValue);
            // The STOCK008 value is passed on unchanged, narrowed to int.
            Print.iStockOutPrintOrderBy = (int)lValue;
            // The two arrays are parallel, one entry per selected row; in mode 1, selecting
            // several item rows of one document puts the same pair in more than once.
            Print.lBranchNumberArray = new long[dtG01.SelectedItems.Count];
            Print.lSOutIDArray = new long[dtG01.SelectedItems.Count];
            for (int i = 0; i < dtG01.SelectedItems.Count; i++)
            {
                Print.lBranchNumberArray[i] = Convert.ToInt32(dtG01.GetRow(dtG01.SelectedItems[i].Position).Cells["BranchNumber"].Value);
                Print.lSOutIDArray[i] = Convert.ToInt32(dtG01.GetRow(dtG01.SelectedItems[i].Position).Cells["ID"].Value);
            }
            // The printer is the text shown in the dialog's printer list.
            Print.m_strPrinterName = f.cbPrinter.Text;
            Print.m_bPrintPreview = f.cbPrintPreview.Checked;
            Print.Print();
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
