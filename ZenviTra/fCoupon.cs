using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The discount coupons (table Coupon: barcode, name, the bill total it needs (Price), the cash
    /// discount, the days it is valid, two detail lines; CouponBranch: the branches that take it).
    /// m_iMode 0 is the list of Data > Coupon, where a coupon is added, edited and cancelled in the
    /// boxes above the grid; m_iMode 1 is the picker of fPrintCoupon: OK adds the selected coupons
    /// to its label list.
    /// </summary>
    public partial class fCoupon : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public int m_iMode = 0;
        public fPrintCoupon fPPrintCoupon;
        public DataSet CouponDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();

        public fCoupon()
        {
            InitializeComponent();
        }

        private void fCoupon_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();

            // The order of these items is relied on: btSearchClick reads index 1 as "in use only"
            // and index 2 as "no longer in use".
            cbStatus.Items.Insert(0, "- ไม่ระบุสถานะ -");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            cbStatus.SelectedIndex = 1;
            try
            {
                conn.Open();
                // The constant bit column gives each active branch a check box, starting unticked.
                cmd.CommandText = "SELECT CAST(0 AS bit) AS 'Use',Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' FROM Branch WHERE Branch.Status IS NULL ORDER BY Branch.BranchNumber ASC";
                new SqlDataAdapter(cmd).Fill(BranchDataSet, "Branch");
                dtGBranch.SetDataBinding(BranchDataSet, "Branch");
                dtGBranch.RetrieveStructure();
                dtGBranch.RootTable.Columns["BranchNumber"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                dtGBranch.RootTable.Columns["BranchName"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                dtGBranch.RootTable.Columns["Use"].Caption = "ใช้";
                dtGBranch.RootTable.Columns["BranchNumber"].Caption = "สาขา";
                dtGBranch.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา";
                dtGBranch.AutoSizeColumns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();

            // Adding, editing and cancelling are only offered in list mode, and only to logins
            // with that access.
            pnEdit.Visible = m_iMode == 0 && myClass.GetAccessLevelAllow("AddEditCancelCoupon");
            btOK.Visible = m_iMode == 1;
            ClearEditBox();
            btSearchClick();
            if (m_iMode == 0)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form in both modes.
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

        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search. Marking the key handled keeps it out of the text box.
            if (e.KeyChar == 13)
            {
                btSearchClick();
                e.Handled = true;
            }
        }

        public void btSearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Coupon.ID,RTRIM(Coupon.Barcode) AS 'Barcode',RTRIM(Coupon.Name) AS 'Name',Coupon.Price,Coupon.DiscountM,Coupon.SDate,Coupon.EDate,RTRIM(Coupon.Detail1) AS 'Detail1',RTRIM(Coupon.Detail2) AS 'Detail2',Coupon.Status,Coupon.CTime AS 'Create Time',Coupon.UTime AS 'Update Time' FROM Coupon WHERE (Coupon.Name LIKE @Search OR Coupon.Barcode LIKE @Search)";
            // The text is wrapped in %, so an empty search box matches every coupon.
            cmd.Parameters.AddWithValue("@Search", "%" + tbSearch.Text.Trim() + "%");
            // The picker (m_iMode 1) always lists only coupons in use, whatever cbStatus shows.
            if (cbStatus.SelectedIndex == 1 || m_iMode == 1)
            {
                cmd.CommandText += " AND Coupon.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                cmd.CommandText += " AND Coupon.Status = 1";
            }
            cmd.CommandText += " ORDER BY Coupon.ID ASC";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // Clear keeps the table's columns, so the grid binding made on the first search
                // stays valid. The column setup below runs only that first time.
                CouponDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(CouponDataSet, "Coupon");
                if (dtGCoupon.DataSource == null)
                {
                    dtGCoupon.SetDataBinding(CouponDataSet, "Coupon");
                    dtGCoupon.RetrieveStructure();
                    foreach (DataColumn dc in CouponDataSet.Tables["Coupon"].Columns)
                    {
                        if (dc.DataType == typeof(decimal))
                        {
                            dtGCoupon.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                            dtGCoupon.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        }
                        else if (dc.DataType == typeof(DateTime))
                        {
                            dtGCoupon.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy";
                        }
                    }
                    dtGCoupon.RootTable.Columns["Status"].Visible = false;
                    dtGCoupon.RootTable.Columns["Name"].Caption = "Coupon Name (ชื่อคูปอง)";
                    dtGCoupon.RootTable.Columns["Price"].Caption = "ยอดซื้อขั้นต่ำ";
                    dtGCoupon.RootTable.Columns["DiscountM"].Caption = "ส่วนลดเงินสด";
                    dtGCoupon.RootTable.Columns["SDate"].Caption = "วันเริ่มใช้";
                    dtGCoupon.RootTable.Columns["EDate"].Caption = "วันหมดอายุ";
                }
                dtGCoupon.AutoSizeColumns();
                lbNumberItems.Text = dtGCoupon.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void ClearEditBox()
        {
            lbID.Text = "";
            tbBarcode.Text = "";
            tbName.Text = "";
            tbPrice.Text = "0";
            tbDiscountM.Text = "0";
            tbDetail1.Text = "";
            tbDetail2.Text = "";
            dpSDate.Value = DateTime.Today;
            // A new coupon is valid for one month from today by default.
            dpEDate.Value = DateTime.Today.AddMonths(1);
            cbNotUse.Checked = false;
            foreach (DataRow row in BranchDataSet.Tables["Branch"].Rows)
            {
                // A new coupon starts with only the current branch ticked.
                row["Use"] = Convert.ToInt32(row["BranchNumber"]) == myClass.BranchNumber;
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            ClearEditBox();
            tbBarcode.Focus();
        }

        /// <summary>Shows the selected coupon and its branches in the boxes, where Save updates it.</summary>
        private void dtGCoupon_SelectionChanged(object sender, EventArgs e)
        {
            // The picker does not fill the edit boxes, and an empty grid or no current row leaves
            // them as they are.
            if (m_iMode != 0 || dtGCoupon.RowCount == 0 || dtGCoupon.Row < 0) { return; }
            DataRow row = CouponDataSet.Tables["Coupon"].Rows[dtGCoupon.GetRow(dtGCoupon.Row).RowIndex];
            lbID.Text = Convert.ToString(row["ID"]);
            tbBarcode.Text = Convert.ToString(row["Barcode"]);
            tbName.Text = Convert.ToString(row["Name"]);
            tbPrice.Text = Convert.ToDecimal(row["Price"]).ToString(myClass.GetDecimalPlacesFormatString());
            tbDiscountM.Text = Convert.ToDecimal(row["DiscountM"]).ToString(myClass.GetDecimalPlacesFormatString());
            dpSDate.Value = Convert.ToDateTime(row["SDate"]);
            dpEDate.Value = Convert.ToDateTime(row["EDate"]);
            tbDetail1.Text = Convert.ToString(row["Detail1"]);
            tbDetail2.Text = Convert.ToString(row["Detail2"]);
            // A non-null Status marks a cancelled coupon. btSaveClick writes 1 for it and NULL for
            // a coupon in use.
            cbNotUse.Checked = row["Status"] != DBNull.Value;
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // One COUNT is run per branch, with the coupon ID fixed and only the branch number
            // changed, so every branch row gets its tick set or cleared.
            cmd.CommandText = "SELECT COUNT(*) FROM CouponBranch WHERE CouponBranch.ID = @ID AND CouponBranch.BranchNumber = @BranchNumber";
            cmd.Parameters.AddWithValue("@ID", Convert.ToInt32(row["ID"]));
            cmd.Parameters.Add("@BranchNumber", SqlDbType.Int);
            try
            {
                conn.Open();
                foreach (DataRow rowBranch in BranchDataSet.Tables["Branch"].Rows)
                {
                    cmd.Parameters["@BranchNumber"].Value = rowBranch["BranchNumber"];
                    rowBranch["Use"] = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // A key that CheckMoney rejects is dropped before it reaches the box.
            if (myClass.CheckMoney(e.KeyChar, tb.Text, tb.SelectionStart, tb.SelectionLength) == false) { e.Handled = true; }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            btSaveClick();
        }

        /// <summary>
        /// Inserts the coupon shown (a new ID: MAX + 1) or updates it, with its branches, in one
        /// transaction. A barcode, a name and at least one branch are needed; a barcode that
        /// another coupon has is refused.
        /// </summary>
        public void btSaveClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            decimal dPrice, dDiscountM;
            // An empty lbID means the boxes hold a new coupon. dtGCoupon_SelectionChanged fills
            // lbID for an existing one.
            bool bNew = lbID.Text == "";
            object o;

            // This pushes a pending check-box edit in the branch grid into BranchDataSet. Without
            // it, the Select("Use = true") calls would miss the last click.
            dtGBranch.UpdateData();
            if (tbBarcode.Text.Trim() == "" || tbName.Text.Trim() == "")
            {
                MessageBox.Show("กรุณาป้อน Barcode และชื่อคูปอง !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (BranchDataSet.Tables["Branch"].Select("Use = true").Length == 0)
            {
                MessageBox.Show("กรุณาเลือกสาขาที่ใช้คูปองได้อย่างน้อย 1 สาขา !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dpEDate.Value.Date < dpSDate.Value.Date)
            {
                MessageBox.Show("วันหมดอายุ ต้องไม่น้อยกว่า วันเริ่มใช้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Text that cannot be read as a number is saved as 0 instead of stopping the save.
            try { dPrice = Convert.ToDecimal(tbPrice.Text); } catch { dPrice = 0; }
            try { dDiscountM = Convert.ToDecimal(tbDiscountM.Text); } catch { dDiscountM = 0; }

            try
            {
                conn.Open();
                cmd.CommandText = "SELECT COUNT(*) FROM Coupon WHERE Coupon.Barcode = @Barcode AND Coupon.ID <> @ID";
                cmd.Parameters.AddWithValue("@Barcode", tbBarcode.Text.Trim());
                // A new coupon passes -1, which no ID made here can have (they start at 1), so the
                // check counts every coupon with this barcode.
                cmd.Parameters.AddWithValue("@ID", bNew ? -1 : Convert.ToInt32(lbID.Text));
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    conn.Close();
                    MessageBox.Show("Barcode นี้มีอยู่แล้ว กรุณาป้อน Barcode ใหม่ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The barcode check above runs before the transaction. Everything from here to the
                // Commit is saved together or not at all.
                cmd.Transaction = conn.BeginTransaction();
                if (bNew)
                {
                    cmd.CommandText = "SELECT MAX(ID) FROM Coupon";
                    o = cmd.ExecuteScalar();
                    // The new ID is MAX(ID) + 1, or 1 on an empty table. It is written into the
                    // same @ID parameter that the barcode check used, so the coupon INSERT, the
                    // DELETE and the CouponBranch inserts below all get this ID. Adding another
                    // @ID parameter would break that.
                    cmd.Parameters["@ID"].Value = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt32(o) + 1;
                    cmd.CommandText = "INSERT INTO Coupon(ID,Barcode,Name,Price,DiscountM,SDate,EDate,Detail1,Detail2,Status,CONumber,UONumber,CTime,UTime) VALUES(@ID,@Barcode,@Name,@Price,@DiscountM,@SDate,@EDate,@Detail1,@Detail2,@Status,@ONumber,@ONumber,GetDate(),GetDate())";
                }
                else
                {
                    cmd.CommandText = "UPDATE Coupon SET Barcode=@Barcode,Name=@Name,Price=@Price,DiscountM=@DiscountM,SDate=@SDate,EDate=@EDate,Detail1=@Detail1,Detail2=@Detail2,Status=@Status,UONumber=@ONumber,UTime=GetDate() WHERE ID=@ID";
                }
                cmd.Parameters.AddWithValue("@Name", tbName.Text.Trim());
                cmd.Parameters.AddWithValue("@Price", dPrice);
                cmd.Parameters.AddWithValue("@DiscountM", dDiscountM);
                cmd.Parameters.AddWithValue("@SDate", dpSDate.Value.Date);
                // The end date is saved as its last second (for example 31 March becomes 31 March
                // 23:59:59), so the coupon still counts as valid for the whole of its last day.
                cmd.Parameters.AddWithValue("@EDate", dpEDate.Value.Date.AddDays(1).AddSeconds(-1));
                cmd.Parameters.AddWithValue("@Detail1", tbDetail1.Text.Trim());
                cmd.Parameters.AddWithValue("@Detail2", tbDetail2.Text.Trim());
                cmd.Parameters.AddWithValue("@Status", cbNotUse.Checked ? (object)1 : DBNull.Value);
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                cmd.ExecuteNonQuery();
                // The branch list is replaced rather than merged: old rows go, then one row is
                // added for each ticked branch. For a new coupon the DELETE finds nothing.
                cmd.CommandText = "DELETE FROM CouponBranch WHERE ID = @ID";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO CouponBranch(ID,BranchNumber) VALUES(@ID,@BranchNumber)";
                cmd.Parameters.Add("@BranchNumber", SqlDbType.Int);
                foreach (DataRow row in BranchDataSet.Tables["Branch"].Select("Use = true"))
                {
                    cmd.Parameters["@BranchNumber"].Value = row["BranchNumber"];
                    cmd.ExecuteNonQuery();
                }
                cmd.Transaction.Commit();
            }
            catch (Exception ex)
            {
                // The transaction is not committed here, so closing the connection rolls back the
                // coupon and branch changes.
                conn.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            conn.Close();
            // The grid is reloaded before the boxes are cleared, so the boxes end empty for the
            // next entry.
            btSearchClick();
            ClearEditBox();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>Adds the selected coupons (once each, one label) to fPrintCoupon's list.</summary>
        public void OKClick()
        {
            DataRow row, rowLabel;
            if (dtGCoupon.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ คูปอง ที่ต้องการ ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int i = 0; i < dtGCoupon.SelectedItems.Count; i++)
            {
                row = CouponDataSet.Tables["Coupon"].Rows[dtGCoupon.GetRow(dtGCoupon.SelectedItems[i].Position).RowIndex];
                // Coupons already in the label list are skipped, so pressing OK again does not add
                // duplicates. Each new one gets one label.
                if (fPPrintCoupon.LabelDataSet.Tables["Label"].Select("ID = " + Convert.ToInt32(row["ID"]).ToString()).Length == 0)
                {
                    rowLabel = fPPrintCoupon.LabelDataSet.Tables["Label"].NewRow();
                    rowLabel["Number"] = 1;
                    // Only these columns are copied. The label row gets no SDate.
                    foreach (string s in new string[] { "ID", "Barcode", "Name", "Price", "DiscountM", "EDate", "Detail1", "Detail2" })
                    {
                        rowLabel[s] = row[s];
                    }
                    fPPrintCoupon.LabelDataSet.Tables["Label"].Rows.Add(rowLabel);
                }
            }
            fPPrintCoupon.dtG01.AutoSizeColumns();
            fPPrintCoupon.lbNumberItems.Text = fPPrintCoupon.dtG01.RowCount.ToString() + " รายการ";
            this.Close();
        }

        private void btReport_Click(object sender, EventArgs e)
        {
            fReportCouponUsage f = new fReportCouponUsage();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.MdiParent = this.MdiParent;
            f.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
