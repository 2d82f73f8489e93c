/*
 * Lets the user allocate the raw material selected in fPProduce's raw-material grid across the
 * expiry lots this branch holds in stock. On load it queries StockExpire for the branch and PN,
 * binds the result to dtGExpire ordered by expiry then lot, and prefills tbNumber with the
 * quantity not yet allocated; it closes at once if the query fails or returns no lots. Each OK or
 * row double-click checks the entered number against the unallocated remainder for this PNFinish
 * and PN, against what the chosen lot still holds after allocations already in the parent's data,
 * and against a duplicate Expire and LotNumber entry, then appends the row to both data sets. It
 * closes with DialogResult.OK when the remainder reaches zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Production: pick the expiry lots of the current raw material out of this branch's stock
    /// (StockExpire) with the quantity taken from each (ExpireRawMaterialDataSet), up to the raw
    /// material's quantity (m_dMaxExpire) and within what each lot holds.
    /// </summary>
    public partial class fProduceAddExpireRawMaterial : Form
    {
        public fProduce fPProduce;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ExpireRawMaterialDataSet;
        public DataSet ExpireRawMaterialShowDataSet;
        /// <summary>
        /// Total quantity to allocate; it must be set before the form loads, because Load uses it
        /// to prefill tbNumber.
        /// </summary>
        public decimal m_dMaxExpire = 0;
        /// <summary>
        /// Filled once in Load as table "StockExpire"; its Number is each lot's stock quantity
        /// before this session's allocations are subtracted.
        /// </summary>
        public DataSet StockExpireDataSet = new DataSet();

        /// <summary>
        /// Read from the parent's raw-material row in Load; ExpireRawMaterial rows are matched on
        /// both this and m_lPN.
        /// </summary>
        private long m_lPNFinish = 0;
        private long m_lPN = 0;

        public fProduceAddExpireRawMaterial()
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

        private void fProduceAddExpireRawMaterial_Load(object sender, EventArgs e)
        {
            // Read once here, so a later change of the parent's selection does not affect this
            // form.
            m_lPNFinish = Convert.ToInt32(fPProduce.dtGRawMaterial.GetRow(fPProduce.dtGRawMaterial.Row).Cells["PNFinish"].Value);
            m_lPN = Convert.ToInt32(fPProduce.dtGRawMaterial.GetRow(fPProduce.dtGRawMaterial.Row).Cells["PN"].Value);
            // SqlDataAdapter.Fill opens a closed connection itself and closes it again afterwards.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // RTRIM strips padding so LotNumber matches the trimmed strings compared in
            // btOK_Click.
            cmd.CommandText = "SELECT StockExpire.Number,StockExpire.Expire,RTRIM(StockExpire.LotNumber) AS 'LotNumber' FROM StockExpire "
                + "WHERE StockExpire.BranchNumber = @BranchNumber AND StockExpire.PN = @PN ORDER BY Expire ASC, LotNumber ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cmd.Parameters.AddWithValue("@PN", m_lPN);
            try
            {
                new SqlDataAdapter(cmd).Fill(StockExpireDataSet, "StockExpire");
            }
            catch (Exception ex)
            {
                // On a failed query the form closes and return skips binding the grid.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            dtGExpire.SetDataBinding(StockExpireDataSet, "StockExpire");
            // Grid columns are generated from the bound table first, so the lookups by column name
            // below can find them.
            dtGExpire.RetrieveStructure();
            dtGExpire.RootTable.Columns["Expire"].FormatString = "dd / MM / yyyy";
            dtGExpire.RootTable.Columns["Number"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGExpire.AutoSizeColumns();
            lbNumberItems.Text = dtGExpire.RowCount.ToString() + " รายการ";
            // Prefill example: m_dMaxExpire of 20 with 8 already allocated shows 12.
            tbNumber.Text = (m_dMaxExpire - fPProduce.GetNumInputExpireRawMaterial(m_lPNFinish, m_lPN)).ToString(myClass.GetDecimalPlacesFormatString());
            // With no lots in stock there is nothing to pick, so the form warns and closes.
            if (dtGExpire.RowCount <= 0)
            {
                MessageBox.Show("สินค้า " + lbProductName.Text + "\nไม่มีข้อมูลวันหมดอายุ ในคลังสินค้า !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Exactly one selected row is required; the values are then read from the grid's
            // current row.
            if (dtGExpire.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการวันหมดอายุ เพียง 1 รายการก่อนกดปุ่ม OK !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtGExpire.Focus();
                return;
            }
            Janus.Windows.GridEX.GridEXRow row = dtGExpire.GetRow(dtGExpire.Row);
            DateTime dtExpire = Convert.ToDateTime(row.Cells["Expire"].Value);
            string strLot = Convert.ToString(row.Cells["LotNumber"].Value).TrimEnd();
            // Quantity still free in this lot, e.g. 50 in stock with 30 already allocated in the
            // parent for the same PN, expiry and lot leaves 20.
            decimal dLot = Convert.ToDecimal(row.Cells["Number"].Value) - fPProduce.GetNumExpireByPNAndExpireFromRawMaterialDataSet(m_lPN, dtExpire, strLot);
            decimal dRemain = m_dMaxExpire - fPProduce.GetNumInputExpireRawMaterial(m_lPNFinish, m_lPN);
            decimal dNumber;
            string strMessage = "";
            // The checks run in order and the first failure wins; with 12 unallocated and 20 free
            // in the lot, entering 15 fails the remainder check.
            if (!decimal.TryParse(myClass.CutComma(tbNumber.Text), out dNumber) || dNumber <= 0)
            {
                strMessage = "กรุณาป้อนจำนวนก่อนกดปุ่ม OK !";
            }
            else if (dNumber > dRemain)
            {
                strMessage = "จำนวนที่ป้อนต้องไม่เกินจำนวนวัตถุดิบที่ยังไม่ได้ระบุวันหมดอายุ\nในที่นี้คือต้องไม่เกิน " + dRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else if (dNumber > dLot)
            {
                strMessage = "จำนวนที่ป้อนต้องไม่เกินจำนวนใน Stock\nในที่นี้คือต้องไม่เกิน " + dLot.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else
            {
                // Duplicates are only looked for among rows of the same PNFinish and PN.
                foreach (DataRow r in ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select("PNFinish = " + m_lPNFinish + " AND PN = " + m_lPN))
                {
                    if (Convert.ToDateTime(r["Expire"]) == dtExpire && Convert.ToString(r["LotNumber"]).TrimEnd() == strLot)
                    {
                        strMessage = "ไม่สามารถเพิ่ม \nExpire = " + dtExpire.ToLongDateString() + "\nLot Number = " + strLot + "\nเนื่องจากมีอยู่ในรายการอยู่แล้ว !";
                    }
                }
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On an error the form stays open with the entered number unchanged.
                return;
            }
            // The same row goes into both sets so the stored list and the displayed list stay in
            // step.
            foreach (DataSet ds in new DataSet[] { ExpireRawMaterialDataSet, ExpireRawMaterialShowDataSet })
            {
                DataRow r = ds.Tables["ExpireRawMaterial"].NewRow();
                r["PNFinish"] = m_lPNFinish;
                r["PN"] = m_lPN;
                r["Number"] = dNumber;
                r["Expire"] = dtExpire;
                r["LotNumber"] = strLot;
                ds.Tables["ExpireRawMaterial"].Rows.Add(r);
            }
            fPProduce.dtGExpireRawMaterial.AutoSizeColumns();
            dRemain = dRemain - dNumber;
            // Allocated total shown from the local remainder, e.g. max 20 with 12 remaining before
            // and 12 entered gives 20 / 20.
            fPProduce.lbNumItemsRawMaterialSN.Text = (m_dMaxExpire - dRemain).ToString(myClass.GetDecimalPlacesFormatString()) + " / " + m_dMaxExpire.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
            // At zero the form closes with OK; otherwise tbNumber is prefilled with what is left
            // for the next lot.
            if (dRemain <= 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                tbNumber.Text = dRemain.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        private void dtGExpire_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Double-clicking a row goes through the same selection check and validation as the OK
            // button.
            btOK_Click(sender, e);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
