/*
 * Lists money cards and top-up promotions and lets an officer add or edit cards and open their
 * statement or promotion dialogs. Load enables the add and edit buttons by access level, then both
 * grids are filled through FillGrid. Selecting a card row copies its code and holder into the text
 * boxes, which SaveCard reads to insert or update; the card grid is reloaded only after a
 * successful save. Child dialogs get the same myClass, login officer number and a reference to
 * this form, and are shown modally. myClass must be set before the form loads, since Load and
 * every query use it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The money cards (menu Data > Money Card): the MCard list with each card's balance, adding a card and editing its
    /// code and holder, its statement (fMCardStatement, which writes a changed balance back into this list), and the
    /// top-up promotions (MCardPMT) added and edited through fMCardAddEditPMT, which refreshes them here.
    /// </summary>
    public partial class fMCard : Form
    {
        public MyClass myClass;
        /// <summary>
        /// Officer number written as creator and updater of saved cards and handed on to every
        /// child dialog.
        /// </summary>
        public long lLoginONumber = 0;
        public DataSet MCardDataSet = new DataSet();
        /// <summary>
        /// Holds table "MCardPMT"; btEditPMT reads the Status value straight from this table rather
        /// than from the grid.
        /// </summary>
        public DataSet MCardPMTDataSet = new DataSet();

        public fMCard()
        {
            InitializeComponent();
        }

        private void fMCard_Load(object sender, EventArgs e)
        {
            // Only the buttons are gated; the statement and promotion buttons stay enabled
            // whatever the access level.
            btAdd.Enabled = myClass.GetAccessLevelAllow("AddMCard");
            btEdit.Enabled = myClass.GetAccessLevelAllow("EditCancelMCard");
            btRefreshClick();
            btRefreshTopUpPMTClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control; returning true keeps the key from
            // being processed further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Fills a grid from a query; shows the error and returns false when it fails.</summary>
        private bool FillGrid(Janus.Windows.GridEX.GridEX dtG, DataSet ds, string strTable, string strSql)
        {
            // A new connection per call, closed after the try on both the success and the error
            // path.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            bool bComplete = true;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                cmd.CommandText = strSql;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing first stops a refresh from appending the query's rows to those already
                // loaded.
                ds.Clear();
                da.Fill(ds, strTable);
                da.Dispose();
                dtG.SetDataBinding(ds, strTable);
                // RetrieveStructure rebuilds the grid columns from the table, so the formatting
                // and captions below must be applied again after every fill.
                dtG.RetrieveStructure();
                foreach (DataColumn dc in ds.Tables[strTable].Columns)
                {
                    // Decimal columns such as Balance, TopUpMoney and AddMoney are right-aligned
                    // and shown with the comma format.
                    if (dc.DataType == typeof(decimal))
                    {
                        dtG.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                        dtG.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    }
                }
                // Every query passed in must return Status, COName and CTime; if one is missing
                // the exception is shown, false is returned and the caller skips its captions.
                dtG.RootTable.Columns["Status"].Visible = false;
                dtG.RootTable.Columns["COName"].Caption = "Create Officer";
                dtG.RootTable.Columns["CTime"].Caption = "Create Time";
            }
            catch (Exception ex)
            {
                bComplete = false;
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            return bComplete;
        }

        private void btRefreshClick()
        {
            // LEFT OUTER JOIN keeps cards whose creating officer has no Officer row; COName is
            // then null.
            if (FillGrid(dtGMCard, MCardDataSet, "MCard", "SELECT MCard.MCardID,RTRIM(MCard.CardCode) AS 'CardCode',MCard.Balance,RTRIM(MCard.HolderName) AS 'HolderName',RTRIM(MCard.HolderTel) AS 'HolderTel',MCard.Status,RTRIM(COff.Name) AS 'COName',MCard.CTime FROM MCard LEFT OUTER JOIN Officer COff ON MCard.CONumber = COff.OfficerNumber ORDER BY MCard.MCardID ASC"))
            {
                dtGMCard.RootTable.Columns["MCardID"].Caption = "Money Card ID";
                dtGMCard.RootTable.Columns["Balance"].Caption = "Balance (เงินคงเหลือ)";
                dtGMCard.AutoSizeColumns();
                // Row count shown beside the grid, e.g. "12 รายการ" for twelve cards.
                lbNumberItems.Text = dtGMCard.RowCount.ToString() + " รายการ";
            }
        }

        /// <summary>Reloads the top-up promotions (MCardPMT); fMCardAddEditPMT calls it after each add or edit.</summary>
        public void btRefreshTopUpPMTClick()
        {
            // Sorted by TopUpMoney ascending, so the smallest top-up promotion appears first.
            if (FillGrid(dtGMCardPMT, MCardPMTDataSet, "MCardPMT", "SELECT MCardPMT.ID,MCardPMT.TopUpMoney,MCardPMT.AddMoney,MCardPMT.Status,RTRIM(COff.Name) AS 'COName',MCardPMT.CTime FROM MCardPMT LEFT OUTER JOIN Officer COff ON MCardPMT.CONumber = COff.OfficerNumber ORDER BY MCardPMT.TopUpMoney ASC"))
            {
                dtGMCardPMT.RootTable.Columns["TopUpMoney"].Caption = "Top Up Money (จำนวนเงินที่เติม)";
                dtGMCardPMT.RootTable.Columns["AddMoney"].Caption = "Add Money (จำนวนเงินที่ได้เพิ่ม)";
                dtGMCardPMT.AutoSizeColumns();
            }
        }

        private void dtGMCard_SelectionChanged(object sender, EventArgs e)
        {
            // Row can be below zero when no data row is current, so both checks are needed before
            // GetRow.
            if (dtGMCard.RowCount > 0 && dtGMCard.Row >= 0)
            {
                Janus.Windows.GridEX.GridEXRow row = dtGMCard.GetRow(dtGMCard.Row);
                // Convert.ToString turns a DBNull cell into an empty string, so null holder fields
                // clear the boxes.
                tbCardCode.Text = Convert.ToString(row.Cells["CardCode"].Value);
                tbHolderName.Text = Convert.ToString(row.Cells["HolderName"].Value);
                tbHolderTel.Text = Convert.ToString(row.Cells["HolderTel"].Value);
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // An ID of 0 makes SaveCard insert; the text boxes still hold the last selected card's
            // values unless the user changed them.
            SaveCard(0);
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            if (dtGMCard.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Edits the current grid row, identified by its MCardID.
            SaveCard(Convert.ToInt64(dtGMCard.GetRow(dtGMCard.Row).Cells["MCardID"].Value));
        }

        /// <summary>Adds a card (lMCardID 0: the next MCardID, balance 0) or saves the code and holder of the selected one; a card code is needed and must not be another card's.</summary>
        private void SaveCard(long lMCardID)
        {
            string strCardCode = tbCardCode.Text.Trim();
            if (strCardCode == "")
            {
                MessageBox.Show("กรุณาป้อน Card Code ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbCardCode.Focus();
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            string strError = "";
            try
            {
                conn.Open();
                // Parameters are added once and reused by each CommandText set below.
                cmd.Parameters.AddWithValue("@MCardID", lMCardID);
                cmd.Parameters.AddWithValue("@CardCode", strCardCode);
                cmd.Parameters.AddWithValue("@HolderName", tbHolderName.Text.Trim());
                cmd.Parameters.AddWithValue("@HolderTel", tbHolderTel.Text.Trim());
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                // The card being edited is excluded, so saving card 5 with its own unchanged code
                // counts 0; when adding, the excluded ID is 0.
                cmd.CommandText = "SELECT COUNT(*) FROM MCard WHERE MCard.CardCode = @CardCode AND MCard.MCardID <> @MCardID";
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    strError = "Card Code ซ้ำกับที่มีอยู่แล้ว !";
                }
                else if (lMCardID == 0)
                {
                    // The new ID is the largest existing MCardID plus one; on an empty table MAX
                    // returns DBNull and the first card gets ID 1.
                    cmd.CommandText = "SELECT MAX(MCard.MCardID) FROM MCard";
                    object oMax = cmd.ExecuteScalar();
                    cmd.Parameters["@MCardID"].Value = (oMax == DBNull.Value ? 0 : Convert.ToInt64(oMax)) + 1;
                    // A new card starts with balance 0, and the login officer is both creator and
                    // last updater.
                    cmd.CommandText = "INSERT INTO MCard(MCardID,CardCode,Balance,HolderName,HolderTel,CONumber,UONumber,CTime,UTime)" +
                        " VALUES(@MCardID,@CardCode,0,@HolderName,@HolderTel,@ONumber,@ONumber,GetDate(),GetDate())";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Balance is not touched here; only code, holder and update stamps change.
                    cmd.CommandText = "UPDATE MCard SET CardCode = @CardCode,HolderName = @HolderName,HolderTel = @HolderTel,UONumber = @ONumber,UTime = GetDate() WHERE MCard.MCardID = @MCardID";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // A database error is shown the same way as a duplicate code, and the grid is then
                // not refreshed.
                strError = ex.Message;
            }
            conn.Close();
            if (strError != "")
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            btRefreshClick();
        }

        private void btStatement_Click(object sender, EventArgs e)
        {
            if (dtGMCard.RowCount == 0)
            {
                return;
            }
            Janus.Windows.GridEX.GridEXRow row = dtGMCard.GetRow(dtGMCard.Row);
            fMCardStatement f = new fMCardStatement();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.fParent = this;
            f.m_lMCardID = Convert.ToInt64(row.Cells["MCardID"].Value);
            f.lbDetail.Text = "Money Card ID " + f.m_lMCardID.ToString() + " : " + Convert.ToString(row.Cells["CardCode"].Value) + "  " + Convert.ToString(row.Cells["HolderName"].Value);
            // The balance label uses the comma format, the same as the Balance column in the grid.
            f.lbBalance.Text = "Balance = " + Convert.ToDecimal(row.Cells["Balance"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.ShowDialog();
        }

        private void btAddPMT_Click(object sender, EventArgs e)
        {
            fMCardAddEditPMT f = new fMCardAddEditPMT();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.fParent = this;
            // Mode 0 opens the dialog for a new promotion; btEditPMT uses mode 1 with the fields
            // filled in.
            f.m_iMode = 0;
            f.ShowDialog();
        }

        private void btEditPMT_Click(object sender, EventArgs e)
        {
            if (dtGMCardPMT.RowCount == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Janus.Windows.GridEX.GridEXRow row = dtGMCardPMT.GetRow(dtGMCardPMT.Row);
            fMCardAddEditPMT f = new fMCardAddEditPMT();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.fParent = this;
            f.m_iMode = 1;
            f.lbID.Text = Convert.ToString(row.Cells["ID"].Value);
            // Amounts are filled with the plain decimal-places format, without the thousands
            // separator used in the grid.
            f.tbTopUpMoney.Text = Convert.ToDecimal(row.Cells["TopUpMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbAddMoney.Text = Convert.ToDecimal(row.Cells["AddMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            // Reads the DataTable row at the grid row's RowIndex; the box is checked whenever
            // Status is not DB null, whatever its value.
            f.cbStatus.Checked = (MCardPMTDataSet.Tables["MCardPMT"].Rows[row.RowIndex].IsNull("Status") == false);
            f.ShowDialog();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
