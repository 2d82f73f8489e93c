/*
 * Shows the current branch's stock adjustments dated within the chosen range in dtG01, and the
 * lines of the adjustment selected there in dtG02. On load both date pickers are set to today and
 * a search runs at once. Each search refills StockAdjustDataSet, rebuilds dtG01 and then calls
 * ShowDetail. ShowDetail also runs on every selection change and refills StockAdjustDDataSet using
 * the hidden ID column of the current row. Printing sends the IDs of the selected rows to
 * StockAdjustmentPrint, but only after fStockAdjustmentPrintSelect returns OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock Adjustment View: the stock adjustments of this branch in a date range (dtG01) and the
    /// lines of the selected one (dtG02).
    /// </summary>
    public partial class fStockAdjustmentDetail : Form
    {
        /// <summary>
        /// Supplies the connection string, branch number and decimal format string; it must be
        /// assigned before the form loads, because Load runs a search straight away.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Used here only to pass on to the print options dialog.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// Holds the header table "StockAdjust"; it is rebuilt on each search and is the data
        /// source of dtG01.
        /// </summary>
        public DataSet StockAdjustDataSet = new DataSet();
        /// <summary>
        /// Holds the line table "StockAdjustD" of the selected adjustment; it is rebuilt on each
        /// ShowDetail call and is the data source of dtG02.
        /// </summary>
        public DataSet StockAdjustDDataSet = new DataSet();

        public fStockAdjustmentDetail()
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

        private void fStockAdjustmentDetail_Load(object sender, System.EventArgs e)
        {
            // Both pickers start at today, so the first search lists only today's adjustments.
            dpStartDate.Value = DateTime.Now.Date;
            dpEndDate.Value = DateTime.Now.Date;
            btSearchClick();
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            btSearchClick();
        }

        /// <summary>
        /// Clear empties every table in the set, and removing the named table makes the adapter
        /// create it again from the query's own columns, so RetrieveStructure sees the current
        /// schema and not a stale one.
        /// </summary>
        private static void Fill(DataSet ds, string strTable, SqlCommand cmd)
        {
            ds.Clear();
            if (ds.Tables.Contains(strTable))
            {
                ds.Tables.Remove(strTable);
            }
            new SqlDataAdapter(cmd).Fill(ds, strTable);
        }

        /// <summary>
        /// Walks the DataTable's columns and looks each one up by name in the grid, so it must run
        /// after RetrieveStructure. Decimal columns get the number format from myClass and right
        /// alignment; DateTime columns get day/month/year with hours and minutes, centred; all
        /// other types keep the grid's defaults.
        /// </summary>
        private void FormatGrid(Janus.Windows.GridEX.GridEX dtG, DataTable t)
        {
            foreach (DataColumn dc in t.Columns)
            {
                if (dc.DataType == typeof(decimal))
                {
                    dtG.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dc.DataType == typeof(DateTime))
                {
                    dtG.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy HH:mm";
                    dtG.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void btSearchClick()
        {
            // Only the date parts are compared, so an equal start and end day always passes,
            // whatever the time of day.
            if (dpStartDate.Value.Date > dpEndDate.Value.Date)
            {
                MessageBox.Show("วันที่เริ่มต้น ต้องไม่มากกว่า วันที่สิ้นสุด !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // Status IS NULL keeps only adjustments with no status set. The LEFT OUTER JOIN keeps
            // adjustments whose CONumber matches no officer, and their OfficerName is null.
            cmd.CommandText = "SELECT StockAdjust.DocNumber,StockAdjust.DateTime,StockAdjust.TotalNumAdd,StockAdjust.TotalNumRemove,StockAdjust.TotalValueAdd,StockAdjust.TotalValueRemove,"
                + "RTRIM(StockAdjust.Comment) AS 'Comment',RTRIM(Officer.Name) AS 'OfficerName',StockAdjust.ID "
                + "FROM StockAdjust LEFT OUTER JOIN Officer ON StockAdjust.CONumber = Officer.OfficerNumber "
                + "WHERE StockAdjust.BranchNumber = @BranchNumber AND StockAdjust.Status IS NULL AND StockAdjust.DateTime >= @StartDate AND StockAdjust.DateTime < @EndDate "
                + "ORDER BY StockAdjust.ID ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            // The end bound is midnight after the end date and is exclusive. For example, start =
            // end = the 5th gives DateTime >= 5th 00:00 and < 6th 00:00, which is the whole day.
            cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            try
            {
                Fill(StockAdjustDataSet, "StockAdjust", cmd);
            }
            catch (Exception ex)
            {
                // On failure dtG01 keeps its previous binding and the detail grid is not
                // refreshed.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dtG01.SetDataBinding(StockAdjustDataSet, "StockAdjust");
            // RetrieveStructure rebuilds the columns from the new table and drops earlier
            // captions, which is why formatting and captions are applied again after every search.
            dtG01.RetrieveStructure();
            FormatGrid(dtG01, StockAdjustDataSet.Tables["StockAdjust"]);
            // The column is hidden but still read by ShowDetail and by printing.
            dtG01.RootTable.Columns["ID"].Visible = false;
            dtG01.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
            dtG01.RootTable.Columns["DateTime"].Caption = "วันที่";
            dtG01.RootTable.Columns["TotalNumAdd"].Caption = "จำนวนที่เพิ่ม";
            dtG01.RootTable.Columns["TotalNumRemove"].Caption = "จำนวนที่ลด";
            dtG01.RootTable.Columns["TotalValueAdd"].Caption = "มูลค่าที่เพิ่ม";
            dtG01.RootTable.Columns["TotalValueRemove"].Caption = "มูลค่าที่ลด";
            dtG01.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
            dtG01.RootTable.Columns["OfficerName"].Caption = "ผู้ทำรายการ";
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = StockAdjustDataSet.Tables["StockAdjust"].Rows.Count.ToString() + " รายการ";
            // Loads the lines for whichever row is now current; with no rows it binds an empty
            // detail table.
            ShowDetail();
        }

        /// <summary>The lines of the selected adjustment.</summary>
        private void ShowDetail()
        {
            // Stays -1 when dtG01 has no rows or no current row; the query still runs with that
            // value, and dtG02 is rebuilt from whatever it returns.
            long lID = -1;
            if (dtG01.RowCount > 0 && dtG01.Row >= 0)
            {
                lID = Convert.ToInt64(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The lines are matched on both branch and adjustment ID. The LEFT OUTER JOIN keeps
            // lines whose PN has no Product row, with null code, barcode and name; Barcode gets no
            // caption below and shows its column name.
            cmd.CommandText = "SELECT StockAdjustD.Item,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                + "StockAdjustD.NumStock,RTRIM(StockAdjustD.SUnitStock) AS 'SUnitStock',StockAdjustD.NumCount,RTRIM(StockAdjustD.LUnitCount) AS 'LUnitCount',"
                + "StockAdjustD.NumAdjust,RTRIM(StockAdjustD.SUnitAdjust) AS 'SUnitAdjust',StockAdjustD.BuyPrice,RTRIM(StockAdjustD.Comment) AS 'Comment' "
                + "FROM StockAdjustD LEFT OUTER JOIN Product ON StockAdjustD.PN = Product.PN "
                + "WHERE StockAdjustD.BranchNumber = @BranchNumber AND StockAdjustD.ID = @ID ORDER BY StockAdjustD.Item ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cmd.Parameters.AddWithValue("@ID", lID);
            Fill(StockAdjustDDataSet, "StockAdjustD", cmd);
            dtG02.SetDataBinding(StockAdjustDDataSet, "StockAdjustD");
            dtG02.RetrieveStructure();
            FormatGrid(dtG02, StockAdjustDDataSet.Tables["StockAdjustD"]);
            dtG02.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtG02.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG02.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtG02.RootTable.Columns["NumStock"].Caption = "จำนวนใน Stock";
            dtG02.RootTable.Columns["SUnitStock"].Caption = "หน่วย";
            dtG02.RootTable.Columns["NumCount"].Caption = "จำนวนที่นับได้";
            dtG02.RootTable.Columns["LUnitCount"].Caption = "หน่วยนับ";
            dtG02.RootTable.Columns["NumAdjust"].Caption = "จำนวนที่ปรับ";
            dtG02.RootTable.Columns["SUnitAdjust"].Caption = "หน่วยปรับ";
            dtG02.RootTable.Columns["BuyPrice"].Caption = "ราคาทุน";
            dtG02.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
            dtG02.AutoSizeColumns();
            lbNumberItems2.Text = StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Count.ToString() + " รายการ";
        }

        /// <summary>
        /// Each selection change queries the database again for the lines.
        /// </summary>
        private void dtG01_SelectionChanged(object sender, System.EventArgs e)
        {
            ShowDetail();
        }

        /// <summary>Prints the selected adjustments (StockAdjustmentPrint), as fStockAdjustment prints its own.</summary>
        private void btPrint_Click(object sender, System.EventArgs e)
        {
            // At least one row must be selected in dtG01 before the dialog opens.
            if (dtG01.SelectedItems.Count <= 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการพิมพ์ ก่อนกดปุ่ม Print !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fStockAdjustmentPrintSelect f = new fStockAdjustmentPrintSelect();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            // Any result other than OK, such as Close or Escape, ends the print without printing.
            if (f.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            StockAdjustmentPrint Print = new StockAdjustmentPrint();
            Print.myClass = myClass;
            Print.iPaperSize = f.iPaperSize;
            Print.bPrintSerialNumber = f.bPrintSerialNumber;
            // The print counters start from zero for each job.
            Print.iCountStockAdjust = 0;
            Print.iCountLine = 0;
            Print.iCountPage = 0;
            Print.iCountItem = 0;
            // Parallel arrays: entry i of each holds the branch and the ID of the i-th selected
            // adjustment.
            Print.lBranchNumberArray = new long[dtG01.SelectedItems.Count];
            Print.lStockAdjustIDArray = new long[dtG01.SelectedItems.Count];
            for (int i = 0; i < dtG01.SelectedItems.Count; i++)
            {
                // Every entry is the current branch, because dtG01 lists only this branch's
                // adjustments.
                Print.lBranchNumberArray[i] = myClass.BranchNumber;
                // Position gives the grid row of the selection, and the ID is read from that row's
                // hidden column.
                Print.lStockAdjustIDArray[i] = Convert.ToInt32(dtG01.GetRow(dtG01.SelectedItems[i].Position).Cells["ID"].Value);
            }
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
