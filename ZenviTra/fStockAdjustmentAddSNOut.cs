/*
 * Lists the serials in this branch's stock for the product selected in the parent
 * fStockAdjustment, minus those already in SNDataSet for that PN. On OK or a row double-click, it
 * adds the selected serials as Type 0 rows to both SNDataSet and SNShowDataSet. The caller must
 * set fPStockAdjustment, myClass and both serial DataSets before showing the form. Adding stops
 * once the parent's dtGSN row count reaches the line's dMaxSerial.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock adjustment, a line that removes stock: pick the serial numbers taken out of this
    /// branch's stock (Type 0 rows of SNDataSet), up to the line's adjustment (dMaxSerial).
    /// </summary>
    public partial class fStockAdjustmentAddSNOut : Form
    {
        public fStockAdjustment fPStockAdjustment;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet StockAdjustDDataSet;
        public DataSet SNDataSet;
        public DataSet SNShowDataSet;
        /// <summary>
        /// Holds the candidate list bound to dtGSN. Serials already on the adjustment are removed
        /// from it in Load.
        /// </summary>
        public DataSet StockSerialDataSet = new DataSet();

        public fStockAdjustmentAddSNOut()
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

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reads PN from the parent's current product row on every call, so Load and btOK_Click
        /// agree only while that selection stays the same.
        /// </summary>
        private long CurrentPN()
        {
            return Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["PN"].Value);
        }

        /// <summary>The serials of this product in this branch's stock that are not on the adjustment yet.</summary>
        private void fStockAdjustmentAddSNOut_Load(object sender, EventArgs e)
        {
            // Branch and PN are passed as parameters. The adapter's Fill opens and closes the
            // connection itself.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT RTRIM(StockSerial.SN) AS 'SN',StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',StockSerial.CanUseTime "
                + "FROM StockSerial LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID "
                + "WHERE StockSerial.BranchNumber = @BranchNumber AND StockSerial.PN = @PN ORDER BY StockSerial.SN ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cmd.Parameters.AddWithValue("@PN", CurrentPN());
            try
            {
                new SqlDataAdapter(cmd).Fill(StockSerialDataSet, "StockSerial");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            // Select() returns an array of rows, so rows can be deleted while looping over it.
            foreach (DataRow r in StockSerialDataSet.Tables["StockSerial"].Select())
            {
                if (SNDataSet.Tables["SN"].Select("PN = " + CurrentPN() + " AND SN = '" + Convert.ToString(r["SN"]).Replace("'", "''") + "'").Length > 0)
                {
                    r.Delete();
                }
            }
            // Deleted rows are only marked; AcceptChanges removes them, so the grid and RowCount
            // no longer include them.
            StockSerialDataSet.AcceptChanges();
            dtGSN.SetDataBinding(StockSerialDataSet, "StockSerial");
            // RetrieveStructure builds the grid columns from the bound table, so it must run
            // before the captions are set. ProductColorID is hidden but still read in btOK_Click.
            dtGSN.RetrieveStructure();
            dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
            dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color";
            dtGSN.RootTable.Columns["CanUseTime"].Caption = "วันที่รับเข้า";
            dtGSN.RootTable.Columns["CanUseTime"].FormatString = "dd / MM / yyyy";
            dtGSN.AutoSizeColumns();
            lbNumberItems.Text = dtGSN.RowCount.ToString() + " รายการ";
        }

        private void dtGSN_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // A double-click adds the current selection the same way the OK button does.
            btOK_Click(sender, e);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (dtGSN.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือก Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            long lItem = Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["Item"].Value);
            long lPN = CurrentPN();
            // Each selection is resolved to its grid row by Position before any rows are added.
            Janus.Windows.GridEX.GridEXRow[] rows = new Janus.Windows.GridEX.GridEXRow[dtGSN.SelectedItems.Count];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = dtGSN.GetRow(dtGSN.SelectedItems[i].Position);
            }
            foreach (Janus.Windows.GridEX.GridEXRow row in rows)
            {
                // The cap is tested before each selected serial against the parent's
                // dtGSN.RowCount. When the count reaches dMaxSerial, a warning is shown and the
                // remaining selections are skipped; serials already added stay.
                if (fPStockAdjustment.dtGSN.RowCount >= fPStockAdjustment.dMaxSerial)
                {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะปรับออกแล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                foreach (DataSet ds in new DataSet[] { SNDataSet, SNShowDataSet })
                {
                    DataRow r = ds.Tables["SN"].NewRow();
                    r["Type"] = 0;
                    r["Item"] = lItem;
                    r["PN"] = lPN;
                    r["SN"] = Convert.ToString(row.Cells["SN"].Value);
                    // A stock serial with no color has a null ProductColorID from the left join,
                    // so its color columns are left unset.
                    if (row.Cells["ProductColorID"].Value != DBNull.Value)
                    {
                        r["ProductColorID"] = row.Cells["ProductColorID"].Value;
                        r["ProductColorName"] = row.Cells["ProductColorName"].Value;
                    }
                    ds.Tables["SN"].Rows.Add(r);
                }
            }
            fPStockAdjustment.dtGSN.AutoSizeColumns();
            fPStockAdjustment.lbNumberItems2.Text = fPStockAdjustment.dtGSN.RowCount.ToString() + " รายการ";
            // The result is OK even if the cap stopped the loop early.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
