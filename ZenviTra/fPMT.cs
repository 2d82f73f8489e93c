/*
 * Lists promotions and mobile packages in two grids and lets users with the access right add, edit
 * or cancel them. Load reads that right, hides the six editing buttons without it, preselects the
 * in-use filter and runs btSearchClick. btSearchClick refills both DataSets over one connection
 * and binds the grids only on the first pass. Add and Edit pass a type, a mode (0 for add, 1 for
 * edit) and an ID to the partial methods in fPMT.OpenForms.cs. CancelRows marks rows with Status =
 * 1 and then reruns the search.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The promotions (Data > Promotion: table PMT) and the mobile packages (PMTMPackage). Add
    /// opens the form for the type chosen in cbPMTType (fPMTAddEditSet1: types 1, 2, 13, 14;
    /// fPMTAddEditSet2: 3-5; fPMTAddEditSet3: 6-12), which inserts the promotion and adds it to
    /// this list; Edit opens it in iMode 1 for the selected row; Cancel sets Status = 1.
    /// The packages work the same through fPMTMPackageAddEdit.
    /// </summary>
    public partial class fPMT : Form
    {
        /// <summary>
        /// Supplies the connection string and the access check, and is handed on to every dialog;
        /// it must be set before Load, which calls it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written into UONumber when rows are cancelled and passed to the dialogs; it stays 0
        /// unless the caller sets it.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Cleared and refilled in place on every search, so the grid bindings made on the first
        /// search keep pointing at live data.
        /// </summary>
        public DataSet PMTDataSet = new DataSet();
        public DataSet PMTMPackageDataSet = new DataSet();
        private bool m_bCanAddEditCancelPMT = false;

        /// <summary>The promotion types in cbPMTType's order (its SelectedIndex + 1 is the type).</summary>
        public static readonly string[] astrPMTType = new string[] {
            "1. ซื้อครบทุก N ชิ้น ลด %", "2. ซื้อครบทุก N ชิ้น ลด บาท",
            "3. ซื้อเป็นชุด ราคาพิเศษ", "4. ซื้อเป็นชุด ลด %", "5. ซื้อเป็นชุด ลด บาท",
            "6. ซื้อครบตามเงื่อนไข แถมสินค้า", "7. ซื้อครบตามเงื่อนไข ซื้อสินค้าได้ราคาพิเศษ",
            "8. ซื้อครบตามเงื่อนไข ซื้อสินค้าได้ลด %", "9. ซื้อครบตามเงื่อนไข ซื้อสินค้าได้ลด บาท",
            "10. ซื้อครบยอดเงิน ซื้อสินค้าได้ราคาพิเศษ", "11. ซื้อครบยอดเงิน ซื้อสินค้าได้ลด %", "12. ซื้อครบยอดเงิน ซื้อสินค้าได้ลด บาท",
            "13. ซื้อ N ชิ้นขึ้นไป ลด %", "14. สินค้าอะไรก็ได้ N ชิ้นขึ้นไป ลด %" };

        public fPMT()
        {
            InitializeComponent();
            // The items keep the array order, so index 5 maps to type 6 and opens fPMTAddEditSet3.
            cbPMTType.Items.AddRange(astrPMTType);
            cbPMTType.SelectedIndex = 0;
            // The index order is relied on by btSearchClick: 0 applies no filter, 1 shows Status
            // IS NULL, 2 shows Status = 1.
            cbStatus.Items.AddRange(new object[] { "- ไม่ระบุสถานะ -", "ดูเฉพาะที่ใช้อยู่", "ดูเฉพาะที่ไม่ได้ใช้แล้ว" });
        }

        private void fPMT_Load(object sender, EventArgs e)
        {
            m_bCanAddEditCancelPMT = myClass.GetAccessLevelAllow("AddEditCancelPMT");
            foreach (Button bt in new Button[] { btAdd, btEdit, btCancelPMT, btAddMPackage, btEditMPackage, btCancelMPackage })
            {
                bt.Visible = m_bCanAddEditCancelPMT;
            }
            // Index 1 is set before the first search, so the grids open showing only promotions
            // still in use.
            cbStatus.SelectedIndex = 1;
            btSearchClick();
            this.WindowState = FormWindowState.Maximized;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form whichever control has focus; returning true stops the key
            // from going further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            btSearchClick();
        }

        public void btSearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The result is a format template whose {0} takes the table name. For example, index 2
            // with "PMT" gives " WHERE PMT.Status = 1", and index 0 gives an empty string, which
            // means no WHERE clause.
            string strStatus = cbStatus.SelectedIndex == 1 ? " WHERE {0}.Status IS NULL" : cbStatus.SelectedIndex == 2 ? " WHERE {0}.Status = 1" : "";
            try
            {
                conn.Open();
                // Left outer joins keep promotions whose creating or updating officer has no
                // Officer row, leaving the name null. Rows are sorted by priority from highest,
                // then by ID.
                cmd.CommandText = "SELECT PMT.ID,PMT.Type AS 'PMTType',PMT.Priority,RTRIM(PMT.Name) AS 'PMTName',PMT.SDate,PMT.EDate,RTRIM(PMT.Comment) AS 'Comment',PMT.Status,RTRIM(COff.Name) AS 'COName',PMT.CTime,RTRIM(UOff.Name) AS 'UOName',PMT.UTime FROM PMT LEFT OUTER JOIN Officer COff ON PMT.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON PMT.UONumber = UOff.OfficerNumber"
                    + string.Format(strStatus, "PMT") + " ORDER BY PMT.Priority DESC, PMT.ID ASC";
                // Without Clear, Fill would add the new rows next to the old ones.
                PMTDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(PMTDataSet, "PMT");
                cmd.CommandText = "SELECT PMTMPackage.ID,RTRIM(PMTMPackage.Name) AS 'Name',RTRIM(PMTMPackage.MSPName) AS 'MSPName',PMTMPackage.Discount,PMTMPackage.SDate,PMTMPackage.EDate,RTRIM(PMTMPackage.Comment) AS 'Comment',PMTMPackage.Status,RTRIM(COff.Name) AS 'COName',PMTMPackage.CTime,RTRIM(UOff.Name) AS 'UOName',PMTMPackage.UTime FROM PMTMPackage LEFT OUTER JOIN Officer COff ON PMTMPackage.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON PMTMPackage.UONumber = UOff.OfficerNumber"
                    + string.Format(strStatus, "PMTMPackage") + " ORDER BY PMTMPackage.ID ASC";
                PMTMPackageDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(PMTMPackageDataSet, "PMTMPackage");
                // DataSource is null only on the first call, so binding and column setup run once;
                // later calls only refresh the data.
                if (dtGPMT.DataSource == null)
                {
                    dtGPMT.SetDataBinding(PMTDataSet, "PMT");
                    // RetrieveStructure builds the columns from the table, which the
                    // Columns["SDate"] and similar lookups below depend on.
                    dtGPMT.RetrieveStructure();
                    dtGMPackage.SetDataBinding(PMTMPackageDataSet, "PMTMPackage");
                    dtGMPackage.RetrieveStructure();
                    foreach (Janus.Windows.GridEX.GridEX dtG in new Janus.Windows.GridEX.GridEX[] { dtGPMT, dtGMPackage })
                    {
                        dtG.RootTable.Columns["SDate"].FormatString = "dd MMMM yyyy";
                        dtG.RootTable.Columns["EDate"].FormatString = "dd MMMM yyyy";
                        dtG.RootTable.Columns["Status"].Visible = false;
                    }
                    dtGPMT.RootTable.Columns["PMTName"].Caption = "ชื่อโปรโมชั่น";
                    dtGMPackage.RootTable.Columns["Name"].Caption = "ชื่อแพกเกจ";
                }
                dtGPMT.AutoSizeColumns();
                dtGMPackage.AutoSizeColumns();
                lbNumberItems.Text = dtGPMT.RowCount.ToString() + " รายการ";
                lbMPackageNumberItems.Text = dtGMPackage.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // Any failure in opening, querying or binding is shown as a message, and execution
                // continues to Close.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // SelectedIndex 12 becomes type 13, which opens fPMTAddEditSet1 with mode 0 and no ID.
            OpenPMTForm(cbPMTType.SelectedIndex + 1, 0, "");
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            // Edit needs exactly one selected row; zero or several rows show a warning.
            if (dtGPMT.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการ โปรโมชั่น ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The current grid row's RowIndex gives the DataRow. The type is read from the stored
            // row, so the dialog matches the promotion's saved type, not cbPMTType.
            DataRow row = PMTDataSet.Tables["PMT"].Rows[dtGPMT.GetRow(dtGPMT.Row).RowIndex];
            OpenPMTForm(Convert.ToInt32(row["PMTType"]), 1, Convert.ToString(row["ID"]));
        }

        /// <summary>The add / edit forms of the promotions: fPMT.OpenForms.cs (they pick products in fProduct).</summary>
        partial void OpenPMTForm(int iPMTType, int iMode, string strID);
        /// <summary>
        /// Package counterpart of OpenPMTForm with no type argument.
        /// </summary>
        partial void OpenMPackageForm(int iMode, string strID);

        private void btAddMPackage_Click(object sender, EventArgs e)
        {
            OpenMPackageForm(0, "");
        }

        private void btEditMPackage_Click(object sender, EventArgs e)
        {
            if (dtGMPackage.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการ แพกเกจ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Maps the grid row to its DataRow the same way as btEdit_Click, then passes the ID as
            // text.
            OpenMPackageForm(1, Convert.ToString(PMTMPackageDataSet.Tables["PMTMPackage"].Rows[dtGMPackage.GetRow(dtGMPackage.Row).RowIndex]["ID"]));
        }

        private void btCancelPMT_Click(object sender, EventArgs e)
        {
            // The table name is pasted into the UPDATE text, so callers pass only these fixed
            // names.
            CancelRows(dtGPMT, PMTDataSet.Tables["PMT"], "PMT");
        }

        private void btCancelMPackage_Click(object sender, EventArgs e)
        {
            CancelRows(dtGMPackage, PMTMPackageDataSet.Tables["PMTMPackage"], "PMTMPackage");
        }

        /// <summary>Cancels (Status = 1) the selected promotions or packages; bills that used them keep them.</summary>
        public void CancelRows(Janus.Windows.GridEX.GridEX dtG, DataTable dt, string strTable)
        {
            if (dtG.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The default button is No, so pressing Enter does not cancel rows.
            if (MessageBox.Show("คุณต้องการยกเลิกรายการที่เลือกใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // One command is reused for every row; only @ID changes between executions.
            cmd.CommandText = "UPDATE " + strTable + " SET Status = 1,UONumber = @ONumber,UTime = GetDate() WHERE ID = @ID";
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
            // @ID is given an Int type up front because its value is filled in per row inside the
            // loop.
            cmd.Parameters.Add("@ID", SqlDbType.Int);
            try
            {
                conn.Open();
                // Each row is updated on its own with no transaction. If one update throws, the
                // rows before it stay cancelled and the loop stops.
                for (int i = 0; i < dtG.SelectedItems.Count; i++)
                {
                    // Each selected item's Position is mapped through GetRow and RowIndex to the
                    // DataRow that holds its ID.
                    cmd.Parameters["@ID"].Value = dt.Rows[dtG.GetRow(dtG.SelectedItems[i].Position).RowIndex]["ID"];
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // The refresh runs even after an error, so under the in-use filter the cancelled rows
            // drop out of the grid.
            btSearchClick();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
