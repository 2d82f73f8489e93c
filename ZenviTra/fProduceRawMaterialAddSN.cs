/*
 * Loads this branch's StockSerial rows for raw material m_lPN into dtGSN, minus serials already in
 * SNRawMaterialDataSet for that raw material. OK or a double-click copies each selected serial
 * into both SNRawMaterialDataSet and fPProduce.SNRawMaterialShowDataSet, tagged with m_lPNFinish
 * and m_lPN. It stops at fPProduce's limit and then refreshes fPProduce's serial grid and count
 * label. Load and OK read fPProduce, myClass, m_lPN, m_lPNFinish and SNRawMaterialDataSet, so the
 * caller sets them before showing the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Production: pick the serial numbers of a raw material (m_lPN, used for the finished product
    /// m_lPNFinish) out of this branch's stock (SNRawMaterialDataSet), up to the raw material's
    /// quantity (m_dMaxSerialRawMaterial). A serial already used on the document is not offered.
    /// </summary>
    public partial class fProduceRawMaterialAddSN : Form
    {
        public fProduce fPProduce;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long m_lPNFinish = 0;
        public long m_lPN = 0;
        /// <summary>
        /// Holds the caller's DataSet object; rows added in btOK_Click go into that same object,
        /// and Load reads its SNRawMaterial table to hide used serials.
        /// </summary>
        public DataSet SNRawMaterialDataSet;
        /// <summary>
        /// Created per form and filled once in Load with the serials offered in dtGSN.
        /// </summary>
        public DataSet StockSerialDataSet = new DataSet();

        public fProduceRawMaterialAddSN()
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

        private void fProduceRawMaterialAddSN_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT RTRIM(StockSerial.SN) AS 'SN',StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',StockSerial.CanUseTime "
                + "FROM StockSerial LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID "
                + "WHERE StockSerial.BranchNumber = @BranchNumber AND StockSerial.PN = @PN ORDER BY StockSerial.SN ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cmd.Parameters.AddWithValue("@PN", m_lPN);
            try
            {
                // On a failed query the message is shown and the form closes; the return skips the
                // grid binding below.
                new SqlDataAdapter(cmd).Fill(StockSerialDataSet, "StockSerial");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            // Select() returns an array snapshot, so rows can be deleted inside the loop without
            // changing the collection being enumerated.
            foreach (DataRow r in StockSerialDataSet.Tables["StockSerial"].Select())
            {
                // The filter matches on PN only, not PNFinish, so a serial chosen for this raw
                // material under any finished product is hidden. Quotes are doubled so that an SN
                // such as O'B becomes 'O''B' and the filter expression still parses.
                if (SNRawMaterialDataSet.Tables["SNRawMaterial"].Select("PN = " + m_lPN + " AND SN = '" + Convert.ToString(r["SN"]).Replace("'", "''") + "'").Length > 0)
                {
                    r.Delete();
                }
            }
            // Removes the rows marked deleted from the table itself, so the grid and RowCount see
            // only the unused serials.
            StockSerialDataSet.AcceptChanges();
            dtGSN.SetDataBinding(StockSerialDataSet, "StockSerial");
            dtGSN.RetrieveStructure();
            // ProductColorID stays in the grid, though hidden, because btOK_Click reads it from
            // the row cells.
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
            btOK_Click(sender, e);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (dtGSN.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือก Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The selected rows are collected into an array first and then added one by one below.
            Janus.Windows.GridEX.GridEXRow[] rows = new Janus.Windows.GridEX.GridEXRow[dtGSN.SelectedItems.Count];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = dtGSN.GetRow(dtGSN.SelectedItems[i].Position);
            }
            foreach (Janus.Windows.GridEX.GridEXRow row in rows)
            {
                // Checked before each row; on the first failure the message shows once, the
                // remaining selected rows are skipped, the rows already added stay, and the form
                // still closes with OK.
                if (fPProduce.GetNumInputSNRawMaterial(m_lPNFinish, m_lPN) >= fPProduce.m_dMaxSerialRawMaterial)
                {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนวัตถุดิบที่ใช้แล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                // The same values go into both DataSets, so the list used to hide used serials and
                // the list shown in fPProduce get matching rows.
                foreach (DataSet ds in new DataSet[] { SNRawMaterialDataSet, fPProduce.SNRawMaterialShowDataSet })
                {
                    DataRow r = ds.Tables["SNRawMaterial"].NewRow();
                    r["PNFinish"] = m_lPNFinish;
                    r["PN"] = m_lPN;
                    r["SN"] = Convert.ToString(row.Cells["SN"].Value);
                    // The LEFT OUTER JOIN gives DBNull for a serial with no colour; then both
                    // colour columns are left unset in the new row.
                    if (row.Cells["ProductColorID"].Value != DBNull.Value)
                    {
                        r["ProductColorID"] = row.Cells["ProductColorID"].Value;
                        r["ProductColorName"] = row.Cells["ProductColorName"].Value;
                    }
                    ds.Tables["SNRawMaterial"].Rows.Add(r);
                }
            }
            fPProduce.dtGSNRawMaterial.AutoSizeColumns();
            // Shows the rows in fPProduce's grid against the limit; for example 2 rows and a limit
            // of 4 give "2 / 4" followed by the items word.
            fPProduce.lbNumItemsRawMaterialSN.Text = fPProduce.dtGSNRawMaterial.RowCount.ToString() + " / " + fPProduce.m_dMaxSerialRawMaterial.ToString("#0") + " รายการ";
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
