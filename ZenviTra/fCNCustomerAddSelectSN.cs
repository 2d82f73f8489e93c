/*
 * Load fills SNDataSet's SN table with the bill's serials and colours, deletes each one found in
 * the used query or in the parent's CNSN table, then binds the grid to the rest. The parent
 * fCNCustomer form is shared state: its CNSNDataSet, SNShowDataSet, dtGSN, dtGProduct, dMaxSerial
 * and lbNumberItems3 are read or written here. So myClass and fPCNCustomer must be set, and
 * lbSellID and lbPN filled, before the form loads. A row double-click and the OK button both go
 * through btOKClick.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Picks serial numbers for a customer credit note line from those sold on the original bill (SellSN of the bill
    /// lbSellID and the product lbPN), leaving out the ones already on this note and the ones an active credit note of
    /// the same bill has taken back (the checks fCNCustomerAddSN makes for a typed serial). OK adds the picked rows to
    /// the note's CNSN and shown serials, up to the line's dMaxSerial.
    /// </summary>
    public partial class fCNCustomerAddSelectSN : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public fCNCustomer fPCNCustomer;
        /// <summary>
        /// btOKClick reads picked rows from this SN table by the grid's RowIndex, so the table must
        /// stay the grid's data source.
        /// </summary>
        public DataSet SNDataSet = new DataSet();

        public fCNCustomerAddSelectSN()
        {
            InitializeComponent();
        }

        private void fCNCustomerAddSelectSN_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                // A non-numeric label makes Convert.ToInt64 throw; the catch shows the message and
                // the grid is never bound.
                cmd.Parameters.AddWithValue("@SellNumber", Convert.ToInt64(lbSellID.Text));
                cmd.Parameters.AddWithValue("@PN", Convert.ToInt64(lbPN.Text));
                cmd.CommandText = "SELECT RTRIM(SellSN.SN) AS 'SN',SellSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM SellSN" +
                    " LEFT OUTER JOIN ProductColor ON SellSN.ProductColorID = ProductColor.ID" +
                    " WHERE SellSN.BranchNumber = @BranchNumber AND SellSN.SellNumber = @SellNumber AND SellSN.PN = @PN ORDER BY SellSN.SN ASC";
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                SNDataSet.Clear();
                da.Fill(SNDataSet, "SN");
                DataSet UsedDataSet = new DataSet();
                // The same command and parameters are reused; only serials on notes whose Status
                // is null count as taken.
                da.SelectCommand.CommandText = "SELECT RTRIM(CNCustomerSN.SN) AS 'SN' FROM CNCustomerSN LEFT OUTER JOIN CNCustomer ON CNCustomerSN.BranchNumber = CNCustomer.BranchNumber AND CNCustomerSN.ID = CNCustomer.ID" +
                    " WHERE CNCustomer.BranchNumber = @BranchNumber AND CNCustomer.SellNumber = @SellNumber AND CNCustomerSN.PN = @PN AND CNCustomer.Status IS NULL";
                da.Fill(UsedDataSet, "Used");
                da.Dispose();
                // Select() returns an array snapshot, so deleting rows inside the loop does not
                // break the enumeration.
                foreach (DataRow row in SNDataSet.Tables["SN"].Select())
                {
                    // Quotes are doubled so the serial fits inside the quoted filter literals
                    // below; for example AB'1 becomes AB''1.
                    string strSN = Convert.ToString(row["SN"]).Replace("'", "''");
                    if (UsedDataSet.Tables["Used"].Select("SN = '" + strSN + "'").Length > 0 ||
                        fPCNCustomer.CNSNDataSet.Tables["CNSN"].Select("PN = " + lbPN.Text + " AND SN = '" + strSN + "'").Length > 0)
                    {
                        // Delete only marks the row; AcceptChanges below drops the marked rows so
                        // the grid and later RowIndex lookups see only the remaining serials.
                        row.Delete();
                    }
                }
                SNDataSet.AcceptChanges();
                dtG01.SetDataBinding(SNDataSet, "SN");
                dtG01.RetrieveStructure();
                // The column is hidden, not removed, because btOKClick copies ProductColorID into
                // the parent's rows.
                dtG01.RootTable.Columns["ProductColorID"].Visible = false;
                dtG01.RootTable.Columns["SN"].Caption = "Serial Number";
                dtG01.RootTable.Columns["ProductColorName"].Caption = "Color";
                if (!myClass.bCanUseProductColorAndSize)
                {
                    dtG01.RootTable.Columns["ProductColorName"].Visible = false;
                }
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs after both success and a caught error, since the catch does not return.
            conn.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog the same way btCancel does.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            btOKClick();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        /// <summary>Adds the selected serials (or the current one) to the note while the line still lacks serials.</summary>
        private void btOKClick()
        {
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือก Serial Number ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With nothing multi-selected, the current row counts as one pick: three selected rows
            // give 3, none give 1.
            int iCount = Math.Max(dtG01.SelectedItems.Count, 1);
            // For example, dMaxSerial 5 with 3 serials already shown allows 2 more; picking 3
            // fails before any row is added.
            if (fPCNCustomer.dtGSN.RowCount + iCount > (int)fPCNCustomer.dMaxSerial)
            {
                MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะลดหนี้แล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The Item of the parent's current product row ties each new serial to that line.
            long lItem = Convert.ToInt32(fPCNCustomer.dtGProduct.GetRow(fPCNCustomer.dtGProduct.Row).Cells["Item"].Value);
            for (int i = 0; i < iCount; i++)
            {
                // Each grid position is mapped back through GetRow(...).RowIndex to its row in the
                // SN table.
                int iPosition = dtG01.SelectedItems.Count > 0 ? dtG01.SelectedItems[i].Position : dtG01.Row;
                DataRow rowSN = SNDataSet.Tables["SN"].Rows[dtG01.GetRow(iPosition).RowIndex];
                // Every pick is written to both parent tables with the same values, so the saved
                // and shown serial lists stay in step.
                foreach (DataTable dt in new DataTable[] { fPCNCustomer.CNSNDataSet.Tables["CNSN"], fPCNCustomer.SNShowDataSet.Tables["CNSN"] })
                {
                    DataRow row = dt.NewRow();
                    row["Item"] = lItem;
                    row["PN"] = Convert.ToInt64(lbPN.Text);
                    row["SN"] = Convert.ToString(rowSN["SN"]).ToUpper();
                    // Colour is copied only when present and non-zero; otherwise those columns
                    // keep the new row's defaults.
                    if (!rowSN.IsNull("ProductColorID") && Convert.ToInt64(rowSN["ProductColorID"]) != 0)
                    {
                        row["ProductColorID"] = rowSN["ProductColorID"];
                        row["ProductColorName"] = rowSN["ProductColorName"];
                    }
                    dt.Rows.Add(row);
                }
            }
            fPCNCustomer.lbNumberItems3.Text = fPCNCustomer.dtGSN.RowCount.ToString() + " รายการ";
            // Setting DialogResult closes the modal dialog; the rows are already in the parent's
            // tables by now.
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
