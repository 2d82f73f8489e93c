/*
 * Lets the user search the Service table and, in list mode, add, edit and cancel services, or, in
 * picker mode, pass the selected services to the document that opened it. Load fills the
 * product-group and gate lookups, each with an ID-0 row placed first, and shows the controls that
 * fit iMode. It then calls btSearchClick, which refills ServiceDataSet and binds and formats the
 * grid on the first fill only. In list mode, selecting a row copies it into the edit boxes;
 * btSaveClick and btDeleteClick write to the table, then refresh the grid and clear the boxes. In
 * picker mode, OK (or Enter on the grid) checks the quantity in tbNumber and hands each selected
 * record row to AddServiceToParent, then closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The services (table Service: non-stock items sold or bought by name, with prices 1-5, a
    /// product group, hot-product flag and gate). iMode 0 is the list of Data > Service, where a
    /// service is added, edited and cancelled in the boxes above the grid. iMode 1 to 4 is the
    /// picker that fBuy (1), fSell (2), fQuotation (3) and fSalesOrder (4) open: OK adds the
    /// selected services as lines (Type 2, PN -1) to the caller's document (fService.Picker.cs).
    /// </summary>
    public partial class fService : Form
    {
        /// <summary>
        /// Must be assigned by the opener before Load runs, because Load reads the connection
        /// string, access rights and number formats from it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Officer number written into CONumber and UONumber on insert, and into UONumber on update
        /// and cancel.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// 0 gives the list with edit boxes; any other value turns the form into a picker, which
        /// also forces the search to services in use.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Holds the "Service" table the grid is bound to; btSearchClick clears and refills this
        /// same table, so the binding made on the first search stays valid.
        /// </summary>
        public DataSet ServiceDataSet = new DataSet();
        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet GateDataSet = new DataSet();
        /// <summary>
        /// Set from the access rights in Load; they decide which buttons show, and btSaveClick
        /// checks them again for the chosen case.
        /// </summary>
        private bool m_bCanAddService = false;
        private bool m_bCanEditCancelService = false;

        public fService()
        {
            InitializeComponent();
        }

        private void fService_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataAdapter da;
            DataRow row;

            // btSearchClick reads this index: 0 applies no status filter, 1 keeps Status IS NULL
            // (in use), 2 keeps Status = 1 (cancelled); the form starts on 1.
            cbStatus.Items.Insert(0, "- ไม่ระบุสถานะ -");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            cbStatus.SelectedIndex = 1;

            // Read before the visibility settings below, which depend on them.
            m_bCanAddService = myClass.GetAccessLevelAllow("AddService");
            m_bCanEditCancelService = myClass.GetAccessLevelAllow("EditCancelService");

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' FROM ProductGroup WHERE ProductGroup.Status IS NULL ORDER BY ProductGroup.Name ASC";
                da = new SqlDataAdapter(cmd);
                ProductGroupDataSet.Clear();
                da.Fill(ProductGroupDataSet, "ProductGroup");
                // A row with ID 0 is put at index 0 so that ClearEditBox can select "no group" by
                // index; Save then stores GroupID 0 for it.
                row = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                row["ID"] = 0;
                row["Name"] = "ไม่ระบุกลุ่มสินค้า";
                ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(row, 0);
                cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                cbProductGroup.DisplayMember = "Name";
                cbProductGroup.ValueMember = "ID";

                cmd.CommandText = "SELECT Gate.ID,RTRIM(Gate.Name) AS 'Name' FROM Gate WHERE Gate.Status IS NULL ORDER BY Gate.Name ASC";
                da = new SqlDataAdapter(cmd);
                GateDataSet.Clear();
                da.Fill(GateDataSet, "Gate");
                // The gate list gets the same ID-0 first row, but Save writes it as a NULL GateID
                // and the selection handler maps a NULL GateID back to 0.
                row = GateDataSet.Tables["Gate"].NewRow();
                row["ID"] = 0;
                row["Name"] = "-";
                GateDataSet.Tables["Gate"].Rows.InsertAt(row, 0);
                cbGate.DataSource = GateDataSet.Tables["Gate"];
                cbGate.DisplayMember = "Name";
                cbGate.ValueMember = "ID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached whether or not a fill failed; if one throws, the combos after it are left
            // unbound.
            conn.Close();
            this.Cursor = Cursors.Default;

            // The edit buttons appear only in list mode and only with the right. Save shows with
            // either right, because btSaveClick decides per case whether adding or editing is
            // allowed.
            btAdd.Visible = m_bCanAddService && iMode == 0;
            btSave.Visible = (m_bCanAddService || m_bCanEditCancelService) && iMode == 0;
            btDelete.Visible = m_bCanEditCancelService && iMode == 0;
            pnEdit.Visible = iMode == 0;
            btOK.Visible = iMode != 0;
            lbNumber.Visible = iMode != 0;
            tbNumber.Visible = iMode != 0;
            // The quantity starts at 1, written with the configured number of decimal places.
            tbNumber.Text = Decimal.One.ToString(myClass.GetDecimalPlacesFormatString());
            // Runs after the combos are bound, so index 0 selects the ID-0 placeholder rows.
            ClearEditBox();

            // The first search also binds and formats the grid.
            btSearchClick();
            if (iMode == 0)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // As the other pickers: the list opens on the right of the screen, next to the document.
                int iScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                int iScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                this.Text = "Select Service ( เลือกบริการ )";
                // The picker takes the right 60% of the working area at full height; with a width
                // of 1920 it starts at x 768 and is 1152 wide.
                this.SetBounds((int)(iScreenWidth * 0.4), 1, iScreenWidth - (int)(iScreenWidth * 0.4), iScreenHeight);
            }
        }

        /// <summary>
        /// Escape closes the form in any mode. Enter acts as OK only in picker mode and only while
        /// the grid has focus; every other key gets the default handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter && dtGService.Focused && iMode != 0)
            {
                OKClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            btSearchClick();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the name box runs the search; Handled keeps the key from being passed on to
            // the box.
            if (e.KeyChar == (char)Keys.Enter)
            {
                btSearchClick();
                e.Handled = true;
            }
        }

        public void btSearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataAdapter da;

            // The LEFT joins keep services whose group or gate has no match; their
            // ProductGroupName or GateName then comes back NULL.
            cmd.CommandText = "SELECT Service.SVN,RTRIM(Service.Name) AS 'Name',Service.Price1,Service.Price2,Service.Price3,Service.Price4,Service.Price5,Service.GroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',CAST(Service.HotProduct AS BIT) AS 'HotProduct',Service.GateID,RTRIM(Gate.Name) AS 'GateName',Service.Status,Service.CTime AS 'Create Time',Service.UTime AS 'Update Time' FROM Service LEFT OUTER JOIN ProductGroup ON Service.GroupID = ProductGroup.ID LEFT OUTER JOIN Gate ON Service.GateID = Gate.ID WHERE Service.Name LIKE @Name";
            // The name is matched anywhere in Service.Name, so an empty box gives "%%" and lists
            // every service allowed by the status filter.
            cmd.Parameters.AddWithValue("@Name", "%" + tbName.Text.Trim() + "%");
            // The picker lists only the services in use.
            if (cbStatus.SelectedIndex == 1 || iMode != 0)
            {
                // In picker mode this branch wins whatever cbStatus shows.
                cmd.CommandText = cmd.CommandText + " AND Service.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                cmd.CommandText = cmd.CommandText + " AND Service.Status = 1";
            }
            cmd.CommandText = cmd.CommandText + " ORDER BY Service.Name ASC";

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                da = new SqlDataAdapter(cmd);
                // Clearing before Fill keeps rows from piling up across searches while the table
                // object stays the same.
                ServiceDataSet.Clear();
                da.Fill(ServiceDataSet, "Service");
                da.Dispose();
                // Binding, column structure, formats, hidden columns and captions are set only
                // once; later searches only refresh the data and column widths.
                if (dtGService.DataSource == null)
                {
                    dtGService.SetDataBinding(ServiceDataSet, "Service");
                    dtGService.RetrieveStructure();
                    ChangeGridFormatService();
                    HideGridColumnService();
                    ChangeColumnCaptionService();
                }
                dtGService.AutoSizeColumns();
                lbNumberItems.Text = dtGService.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void ChangeGridFormatService()
        {
            foreach (DataColumn dcColumn in ServiceDataSet.Tables["Service"].Columns)
            {
                // Every decimal column (the five prices) gets the configured decimals with
                // thousands separators, aligned right; DateTime columns (create and update time)
                // get a long date and time, centred.
                if (dcColumn.DataType == typeof(decimal))
                {
                    dtGService.RootTable.Columns[dcColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGService.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dcColumn.DataType == typeof(DateTime))
                {
                    dtGService.RootTable.Columns[dcColumn.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
                    dtGService.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnService()
        {
            // The IDs and Status stay in the row cells, where the selection handler reads them,
            // but only the group and gate names are shown.
            dtGService.RootTable.Columns["GroupID"].Visible = false;
            dtGService.RootTable.Columns["GateID"].Visible = false;
            dtGService.RootTable.Columns["Status"].Visible = false;
        }

        private void ChangeColumnCaptionService()
        {
            dtGService.RootTable.Columns["SVN"].Caption = "รหัสบริการ";
            dtGService.RootTable.Columns["Name"].Caption = "ชื่อบริการ";
            dtGService.RootTable.Columns["Price1"].Caption = "ราคาขาย 1";
            dtGService.RootTable.Columns["Price2"].Caption = "ราคาขาย 2";
            dtGService.RootTable.Columns["Price3"].Caption = "ราคาขาย 3";
            dtGService.RootTable.Columns["Price4"].Caption = "ราคาขาย 4";
            dtGService.RootTable.Columns["Price5"].Caption = "ราคาขาย 5";
            dtGService.RootTable.Columns["ProductGroupName"].Caption = "กลุ่มสินค้า";
            dtGService.RootTable.Columns["HotProduct"].Caption = "Hot Product";
            dtGService.RootTable.Columns["GateName"].Caption = "Gate";
        }

        private void ClearEditBox()
        {
            // An empty SVN label marks the boxes as a new service for btSaveClick.
            lbSVN.Text = "";
            tbServiceName.Text = "";
            tbPrice1.Text = "0"; tbPrice2.Text = "0"; tbPrice3.Text = "0"; tbPrice4.Text = "0"; tbPrice5.Text = "0";
            if (cbProductGroup.Items.Count > 0) { cbProductGroup.SelectedIndex = 0; }
            if (cbGate.Items.Count > 0) { cbGate.SelectedIndex = 0; }
            cbHotProduct.Checked = false;
            cbNotUse.Checked = false;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            ClearEditBox();
            tbServiceName.Focus();
        }

        /// <summary>Shows the selected service in the boxes, where Save updates it.</summary>
        private void dtGService_SelectionChanged(object sender, EventArgs e)
        {
            // Only list mode fills the boxes, and group or other non-record rows are ignored.
            if (iMode != 0 || dtGService.RowCount == 0 || dtGService.Row < 0) { return; }
            Janus.Windows.GridEX.GridEXRow r = dtGService.GetRow(dtGService.Row);
            if (r.RowType != Janus.Windows.GridEX.RowType.Record) { return; }
            lbSVN.Text = Convert.ToString(r.Cells["SVN"].Value);
            tbServiceName.Text = Convert.ToString(r.Cells["Name"].Value);
            tbPrice1.Text = Convert.ToDecimal(r.Cells["Price1"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            tbPrice2.Text = Convert.ToDecimal(r.Cells["Price2"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            tbPrice3.Text = Convert.ToDecimal(r.Cells["Price3"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            tbPrice4.Text = Convert.ToDecimal(r.Cells["Price4"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            tbPrice5.Text = Convert.ToDecimal(r.Cells["Price5"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            // GroupID is converted as it comes, while a NULL GateID becomes 0 so that the gate
            // placeholder row is selected.
            cbProductGroup.SelectedValue = Convert.ToInt32(r.Cells["GroupID"].Value);
            cbGate.SelectedValue = r.Cells["GateID"].Value == DBNull.Value ? 0 : Convert.ToInt32(r.Cells["GateID"].Value);
            cbHotProduct.Checked = Convert.ToBoolean(r.Cells["HotProduct"].Value);
            // Any value in Status, not only 1, checks "not in use".
            cbNotUse.Checked = r.Cells["Status"].Value != DBNull.Value;
        }

        private void tbPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Each key is passed to CheckMoney with the text and selection; a key it rejects is
            // dropped.
            if (myClass.CheckMoney(e.KeyChar, tb.Text, tb.SelectionStart, tb.SelectionLength) == false) { e.Handled = true; }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            btSaveClick();
        }

        /// <summary>
        /// Inserts a new service (no SVN shown: the next SVN is MAX + 1) or updates the one shown.
        /// A name that another service already has is refused.
        /// </summary>
        public void btSaveClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            decimal[] dPrice = new decimal[5];
            TextBox[] tbPrice = new TextBox[] { tbPrice1, tbPrice2, tbPrice3, tbPrice4, tbPrice5 };
            // The form has no separate add mode: an empty SVN label means insert, a shown SVN
            // means update.
            bool bNew = lbSVN.Text == "";
            object o;
            long lSVN;

            if (tbServiceName.Text.Trim() == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อบริการ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbServiceName.Focus();
                return;
            }
            // Returns without a message when the user lacks the right for this case.
            if ((bNew && !m_bCanAddService) || (!bNew && !m_bCanEditCancelService))
            {
                return;
            }
            // A price that does not convert is saved as 0; for example "abc" in Price3 gives 0.
            for (int i = 0; i < 5; i++)
            {
                try { dPrice[i] = Convert.ToDecimal(tbPrice[i].Text); }
                catch { dPrice[i] = 0; }
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The duplicate check excludes the row being edited. A new service passes -1, so
                // any row with that name counts. For example, editing SVN 7 named "Repair" is
                // refused only if another row is also named "Repair".
                cmd.CommandText = "SELECT COUNT(*) FROM Service WHERE Service.Name = @Name AND Service.SVN <> @SVN";
                cmd.Parameters.AddWithValue("@Name", tbServiceName.Text.Trim());
                cmd.Parameters.AddWithValue("@SVN", bNew ? -1 : Convert.ToInt32(lbSVN.Text));
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    conn.Close();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("ชื่อบริการนี้มีอยู่แล้ว กรุณาป้อนชื่อใหม่ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbServiceName.Focus();
                    return;
                }
                if (bNew)
                {
                    // The new SVN is the highest one plus 1: 41 gives 42, and an empty table (MAX
                    // is NULL) gives 1.
                    cmd.CommandText = "SELECT MAX(SVN) FROM Service";
                    o = cmd.ExecuteScalar();
                    lSVN = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt32(o) + 1;
                    cmd.CommandText = "INSERT INTO Service(SVN,Name,Price1,Price2,Price3,Price4,Price5,GroupID,HotProduct,GateID,Status,CONumber,UONumber,CTime,UTime) VALUES(@SVN,@Name,@Price1,@Price2,@Price3,@Price4,@Price5,@GroupID,@HotProduct,@GateID,@Status,@ONumber,@ONumber,GetDate(),GetDate())";
                }
                else
                {
                    lSVN = Convert.ToInt32(lbSVN.Text);
                    cmd.CommandText = "UPDATE Service SET Name=@Name,Price1=@Price1,Price2=@Price2,Price3=@Price3,Price4=@Price4,Price5=@Price5,GroupID=@GroupID,HotProduct=@HotProduct,GateID=@GateID,Status=@Status,UONumber=@ONumber,UTime=GetDate() WHERE SVN=@SVN";
                }
                // The @SVN and @Name parameters of the duplicate check are reused; @SVN now holds
                // the key to insert or update.
                cmd.Parameters["@SVN"].Value = lSVN;
                for (int i = 0; i < 5; i++)
                {
                    cmd.Parameters.AddWithValue("@Price" + (i + 1).ToString(), dPrice[i]);
                }
                // Group 0 (the placeholder) is stored as 0, not as NULL.
                cmd.Parameters.AddWithValue("@GroupID", cbProductGroup.SelectedValue == null ? 0 : Convert.ToInt32(cbProductGroup.SelectedValue));
                cmd.Parameters.AddWithValue("@HotProduct", cbHotProduct.Checked ? 1 : 0);
                // The gate placeholder (ID 0) is stored as NULL.
                cmd.Parameters.AddWithValue("@GateID", (cbGate.SelectedValue == null || Convert.ToInt32(cbGate.SelectedValue) == 0) ? (object)DBNull.Value : Convert.ToInt32(cbGate.SelectedValue));
                // Status is 1 when "not in use" is ticked and NULL otherwise, so Save can also
                // bring a cancelled service back into use.
                cmd.Parameters.AddWithValue("@Status", cbNotUse.Checked ? (object)1 : DBNull.Value);
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                cmd.ExecuteNonQuery();
                conn.Close();
                this.Cursor = Cursors.Default;
                // Refreshing first and then clearing returns the boxes to new-service mode with
                // the grid showing the saved row.
                btSearchClick();
                ClearEditBox();
            }
            catch (Exception ex)
            {
                // The connection is closed and the cursor reset on any failure before the message
                // is shown.
                conn.Close();
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            btDeleteClick();
        }

        /// <summary>Cancels the selected services (Status = 1): bills that name them keep them.</summary>
        private void btDeleteClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();

            if (dtGService.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ บริการ ที่ต้องการ ก่อนกดปุ่ม Delete !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // No is the default button, so Enter alone does not cancel services.
            if (MessageBox.Show("คุณต้องการยกเลิกบริการที่เลือกใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                conn.Open();
                // The rows stay in Service; one command is reused with @SVN changed for each
                // selected row.
                cmd.CommandText = "UPDATE Service SET Status=1,UONumber=@ONumber,UTime=GetDate() WHERE SVN=@SVN";
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                cmd.Parameters.Add("@SVN", SqlDbType.Int);
                // Each row is updated on its own, so if one update throws, the rows already
                // updated stay cancelled and the rest are skipped.
                for (int i = 0; i < dtGService.SelectedItems.Count; i++)
                {
                    cmd.Parameters["@SVN"].Value = Convert.ToInt32(dtGService.GetRow(dtGService.SelectedItems[i].Position).Cells["SVN"].Value);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The grid is refreshed and the boxes cleared even after an error.
            conn.Close();
            btSearchClick();
            ClearEditBox();
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The quantity box uses the same key filter as the prices.
            if (myClass.CheckMoney(e.KeyChar, tbNumber.Text, tbNumber.SelectionStart, tbNumber.SelectionLength) == false) { e.Handled = true; }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>Adds each selected service to the document that opened the picker.</summary>
        public void OKClick()
        {
            decimal dNumber;
            if (dtGService.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ บริการ ที่ต้องการ ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A quantity that does not convert becomes 0 and is then refused below.
            try { dNumber = Convert.ToDecimal(tbNumber.Text); }
            catch { dNumber = 0; }
            // Services are sold in whole units (as fSell.AddSVNToPreSellD).
            if (dNumber <= 0 || !myClass.IsInteger(dNumber))
            {
                // For example, "0" or "2.5" is refused here and "3" passes.
                MessageBox.Show("บริการไม่สามารถขายเป็น ทศนิยมได้\nกรุณาป้อนเป็นจำนวนเต็มแล้วทำรายการใหม่ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumber.Focus();
                return;
            }
            // The one quantity applies to every selected row; rows that are not records are
            // skipped, and the form closes after the loop.
            for (int i = 0; i < dtGService.SelectedItems.Count; i++)
            {
                Janus.Windows.GridEX.GridEXRow r = dtGService.GetRow(dtGService.SelectedItems[i].Position);
                if (r.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    AddServiceToParent(r, dNumber);
                }
            }
            this.Close();
        }

        /// <summary>Written in fService.Picker.cs, which builds once the documents that open the picker do.</summary>
        partial void AddServiceToParent(Janus.Windows.GridEX.GridEXRow rowService, decimal dNumber);

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
