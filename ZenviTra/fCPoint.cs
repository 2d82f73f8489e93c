/*
 * Lets a user list, add, edit and cancel the point-collecting rules, and set the money value of a
 * point. Load fills the branch grid, the group and brand lists and an empty item table, then shows
 * the active rules. Selecting a rule copies it into the edit boxes and reloads its items and
 * branch ticks. Save writes the rule, its items and its branches in one transaction, then
 * refreshes the list and clears the boxes. The shared DataSets are filled and reused by these
 * handlers, so Load has to run before any of them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The rules by which customers collect points (Data > Collect Point: tables CPoint,
    /// CPointBranch, CPointD), as the sell screen reads them: Type 1 gives Point points for each
    /// Price of the bill, Type 2 for each Price of the items listed in CPointD (a product, or a
    /// product group and / or brand, with the number needed). A rule holds from SDate to EDate, on
    /// the days of the week and the hours of TimeOfDay / DayOfWeek / DayOfMonth ('1' = allowed;
    /// DayOfWeek from Monday), in the branches ticked; Priority orders the rules.
    /// A rule is added, edited and cancelled in the boxes above the list.
    /// </summary>
    public partial class fCPoint : Form
    {
        /// <summary>
        /// Provides the connection string, access checks, formats and the logged-in branch; it must
        /// be set before the form loads, because Load reads it at once.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written as the creator and updater of every rule Save writes, and as the updater of the
        /// money per point.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds a "CPoint" table that each search clears and refills; the rule grid stays bound to
        /// it after the first search.
        /// </summary>
        public DataSet CPointDataSet = new DataSet();
        /// <summary>
        /// Holds the items of the rule in the boxes. Rows are added and removed only in memory and
        /// reach the database only when Save replaces the rule's items.
        /// </summary>
        public DataSet CPointDDataSet = new DataSet();
        /// <summary>
        /// Holds the active branches plus a client-only Use tick, which Save reads to decide which
        /// branches the rule holds in.
        /// </summary>
        public DataSet BranchDataSet = new DataSet();
        /// <summary>
        /// Ordered Monday to Sunday so that index i matches character i of the DayOfWeek mask, both
        /// when a rule is read and when it is saved.
        /// </summary>
        private CheckBox[] m_acbDay;

        public fCPoint()
        {
            InitializeComponent();
            m_acbDay = new CheckBox[] { cbMon, cbTue, cbWed, cbThu, cbFri, cbSat, cbSun };
            // Index 0 is saved as Type 1 and index 1 as Type 2, since Save stores SelectedIndex +
            // 1.
            cbType.Items.AddRange(new object[] { "ได้แต้มจากยอดเงินทั้งบิล", "ได้แต้มจากยอดเงินตามรายการสินค้า" });
            cbStatus.Items.AddRange(new object[] { "- ไม่ระบุสถานะ -", "ดูเฉพาะที่ใช้อยู่", "ดูเฉพาะที่ไม่ได้ใช้แล้ว" });
        }

        private void fCPoint_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            DataTable dt;
            try
            {
                conn.Open();
                // The Use column is a bit constant made by the query, not a stored column, so
                // every branch starts unticked until a rule or ClearEditBox sets it.
                cmd.CommandText = "SELECT CAST(0 AS bit) AS 'Use',Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' FROM Branch WHERE Branch.Status IS NULL ORDER BY Branch.BranchNumber ASC";
                new SqlDataAdapter(cmd).Fill(BranchDataSet, "Branch");
                dtGBranch.SetDataBinding(BranchDataSet, "Branch");
                dtGBranch.RetrieveStructure();
                // Only the Use tick can be edited; the number and name are fixed.
                dtGBranch.RootTable.Columns["BranchNumber"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                dtGBranch.RootTable.Columns["BranchName"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                dtGBranch.RootTable.Columns["Use"].Caption = "ใช้";
                dtGBranch.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา";

                // The same query shape serves both lookup tables, and the table name is taken only
                // from this fixed list.
                foreach (string s in new string[] { "ProductGroup", "Brand" })
                {
                    cmd.CommandText = "SELECT " + s + ".ID,RTRIM(" + s + ".Name) AS 'Name' FROM " + s + " WHERE " + s + ".Status IS NULL ORDER BY " + s + ".Name ASC";
                    dt = new DataTable(s);
                    new SqlDataAdapter(cmd).Fill(dt);
                    // Puts an ID 0 placeholder row first, so a value of 0 means that no group or
                    // brand was chosen, which AddItem tests for.
                    dt.Rows.InsertAt(dt.NewRow(), 0);
                    dt.Rows[0]["ID"] = 0;
                    dt.Rows[0]["Name"] = "- ไม่ระบุ -";
                    ComboBox cb = s == "Brand" ? cbItemBrand : cbItemProductGroup;
                    cb.DataSource = dt;
                    cb.DisplayMember = "Name";
                    cb.ValueMember = "ID";
                }

                // No item has ID -1, so this returns no rows but gives the item table its columns.
                // AddItem and ClearEditBox can then work before any rule is selected.
                cmd.CommandText = "SELECT CPointD.ID,CPointD.Part,CPointD.Item,CPointD.PN,RTRIM(Product.Name) AS 'ProductName',CPointD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',CPointD.BrandID,RTRIM(Brand.Name) AS 'BrandName',CPointD.Number FROM CPointD LEFT OUTER JOIN Product ON Product.PN = CPointD.PN LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = CPointD.ProductGroupID LEFT OUTER JOIN Brand ON Brand.ID = CPointD.BrandID WHERE CPointD.ID = -1";
                new SqlDataAdapter(cmd).Fill(CPointDDataSet, "CPointD");
                dtGCPointD.SetDataBinding(CPointDDataSet, "CPointD");
                dtGCPointD.RetrieveStructure();
                // Hides the keys and codes; the user sees only the names and the number.
                foreach (string s in new string[] { "ID", "Part", "PN", "ProductGroupID", "BrandID" })
                {
                    dtGCPointD.RootTable.Columns[s].Visible = false;
                }
                dtGCPointD.RootTable.Columns["ProductName"].Caption = "สินค้า";
                dtGCPointD.RootTable.Columns["ProductGroupName"].Caption = "กลุ่มสินค้า";
                dtGCPointD.RootTable.Columns["BrandName"].Caption = "ยี่ห้อ";
                dtGCPointD.RootTable.Columns["Number"].Caption = "จำนวน";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // Add, edit and save are shown only to users with the AddEditCancelCPoint right;
            // others can only browse.
            pnEdit.Visible = myClass.GetAccessLevelAllow("AddEditCancelCPoint");
            cbStatus.SelectedIndex = 1;
            // Shows the stored money per point, using the store's number of decimal places.
            tbMoneyPerPoint.Text = myClass.GetMoneyPerPoint().ToString(myClass.GetDecimalPlacesFormatString());
            // Runs after the fills above, because it clears the item table and sets branch ticks
            // that exist only once those tables are loaded.
            ClearEditBox();
            btSearchClick();
            this.WindowState = FormWindowState.Maximized;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tests the key code in WParam rather than keyData, so Escape closes the form with or
            // without Shift, Ctrl or Alt.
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
            cmd.CommandText = "SELECT CPoint.ID,CPoint.Type,RTRIM(CPoint.Name) AS 'Name',CPoint.Price,CPoint.Point,CPoint.Priority,RTRIM(CPoint.TimeOfDay) AS 'TimeOfDay',RTRIM(CPoint.DayOfWeek) AS 'DayOfWeek',RTRIM(CPoint.DayOfMonth) AS 'DayOfMonth',CPoint.SDate,CPoint.EDate,RTRIM(CPoint.Comment) AS 'Comment',CPoint.Status FROM CPoint";
            // Index 0 adds no filter, index 1 lists rules with a NULL Status (in use), and index 2
            // lists rules with Status 1 (cancelled).
            cmd.CommandText += cbStatus.SelectedIndex == 1 ? " WHERE CPoint.Status IS NULL" : cbStatus.SelectedIndex == 2 ? " WHERE CPoint.Status = 1" : "";
            // Lists rules in the order Priority uses, highest first. Equal priorities fall back to
            // the older ID, so Priority 5 IDs 3 and 9 come before Priority 0 ID 1.
            cmd.CommandText += " ORDER BY CPoint.Priority DESC, CPoint.ID ASC";
            try
            {
                conn.Open();
                // Empties the table first, because Fill would otherwise add the new result to the
                // old rows.
                CPointDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(CPointDataSet, "CPoint");
                // Binds the grid and sets up its columns only on the first search; later searches
                // just refill the bound table.
                if (dtGCPoint.DataSource == null)
                {
                    dtGCPoint.SetDataBinding(CPointDataSet, "CPoint");
                    dtGCPoint.RetrieveStructure();
                    // Hides the hour and day masks and the status, which are shown through the
                    // edit boxes instead.
                    foreach (string s in new string[] { "TimeOfDay", "DayOfWeek", "DayOfMonth", "Status" })
                    {
                        dtGCPoint.RootTable.Columns[s].Visible = false;
                    }
                    dtGCPoint.RootTable.Columns["SDate"].FormatString = "dd MMMM yyyy";
                    dtGCPoint.RootTable.Columns["EDate"].FormatString = "dd MMMM yyyy";
                    dtGCPoint.RootTable.Columns["Name"].Caption = "ชื่อ";
                    dtGCPoint.RootTable.Columns["Price"].Caption = "ยอดเงิน";
                    dtGCPoint.RootTable.Columns["Point"].Caption = "แต้ม";
                }
                dtGCPoint.AutoSizeColumns();
                // Counts the rows the grid shows, which match the status filter used.
                lbNumberItems.Text = dtGCPoint.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
        }

        /// <summary>
        /// Sets the boxes to a blank new rule: an empty ID makes Save insert. The defaults are 1
        /// point per 100, whole days, every weekday, one year from today, and only the logged-in
        /// branch ticked.
        /// </summary>
        private void ClearEditBox()
        {
            lbID.Text = "";
            cbType.SelectedIndex = 0;
            tbName.Text = "";
            tbPrice.Text = "100";
            tbPoint.Text = "1";
            tbPriority.Text = "0";
            tbComment.Text = "";
            dpSDate.Value = DateTime.Today;
            dpEDate.Value = DateTime.Today.AddYears(1);
            nuHourFrom.Value = 0;
            nuHourTo.Value = 23;
            foreach (CheckBox cb in m_acbDay) { cb.Checked = true; }
            cbNotUse.Checked = false;
            // Clears items left from a rule shown earlier, so they do not carry over to the new
            // rule.
            CPointDDataSet.Tables["CPointD"].Rows.Clear();
            foreach (DataRow row in BranchDataSet.Tables["Branch"].Rows)
            {
                // Ticks a branch only when its number equals the branch the user is logged in at.
                row["Use"] = Convert.ToInt32(row["BranchNumber"]) == myClass.BranchNumber;
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            ClearEditBox();
            tbName.Focus();
        }

        /// <summary>Shows the selected rule, its items and branches in the boxes, where Save updates it.</summary>
        private void dtGCPoint_SelectionChanged(object sender, EventArgs e)
        {
            // Returns when nothing is selected, for example while the grid is empty after a
            // search.
            if (dtGCPoint.RowCount == 0 || dtGCPoint.Row < 0) { return; }
            DataRow row = CPointDataSet.Tables["CPoint"].Rows[dtGCPoint.GetRow(dtGCPoint.Row).RowIndex];
            string strTime = Convert.ToString(row["TimeOfDay"]), strDay = Convert.ToString(row["DayOfWeek"]);
            lbID.Text = Convert.ToString(row["ID"]);
            // Converts the stored Type back to the list index: Type 2 gives index 1 and any other
            // Type gives index 0.
            cbType.SelectedIndex = Convert.ToInt32(row["Type"]) == 2 ? 1 : 0;
            tbName.Text = Convert.ToString(row["Name"]);
            tbPrice.Text = Convert.ToDecimal(row["Price"]).ToString(myClass.GetDecimalPlacesFormatString());
            tbPoint.Text = Convert.ToDecimal(row["Point"]).ToString(myClass.GetDecimalPlacesFormatString());
            tbPriority.Text = Convert.ToString(row["Priority"]);
            tbComment.Text = Convert.ToString(row["Comment"]);
            dpSDate.Value = Convert.ToDateTime(row["SDate"]);
            dpEDate.Value = Convert.ToDateTime(row["EDate"]);
            // The hour boxes take the first and last '1' of the 24-hour mask. For a mask with '1'
            // at positions 8 to 17 they show 8 and 17. If the mask has no '1', IndexOf gives -1
            // and Math.Max makes it 0. Only a single run of hours round-trips, since any gap
            // inside it is filled when the rule is saved.
            nuHourFrom.Value = Math.Max(0, strTime.IndexOf('1'));
            nuHourTo.Value = Math.Max(0, strTime.LastIndexOf('1'));
            // A mask shorter than seven characters leaves the missing days unticked instead of
            // indexing past its end.
            for (int i = 0; i < 7; i++) { m_acbDay[i].Checked = strDay.Length > i && strDay[i] == '1'; }
            cbNotUse.Checked = row["Status"] != DBNull.Value;

            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // Both queries below share this parameter on the same command.
            cmd.Parameters.AddWithValue("@ID", Convert.ToInt32(row["ID"]));
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT CPointD.ID,CPointD.Part,CPointD.Item,CPointD.PN,RTRIM(Product.Name) AS 'ProductName',CPointD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',CPointD.BrandID,RTRIM(Brand.Name) AS 'BrandName',CPointD.Number FROM CPointD LEFT OUTER JOIN Product ON Product.PN = CPointD.PN LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = CPointD.ProductGroupID LEFT OUTER JOIN Brand ON Brand.ID = CPointD.BrandID WHERE CPointD.ID = @ID ORDER BY CPointD.Part ASC, CPointD.Item ASC";
                // Emptied before Fill so that the items of the previous rule are replaced, not
                // merged.
                CPointDDataSet.Tables["CPointD"].Rows.Clear();
                new SqlDataAdapter(cmd).Fill(CPointDDataSet, "CPointD");
                // Sets each branch tick by running one COUNT query per branch, reusing the command
                // with a second parameter whose value changes on each pass.
                cmd.CommandText = "SELECT COUNT(*) FROM CPointBranch WHERE CPointBranch.ID = @ID AND CPointBranch.BranchNumber = @BranchNumber";
                cmd.Parameters.Add("@BranchNumber", SqlDbType.Int);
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
            // Drops the typed character when myClass.CheckMoney rejects it for the current text,
            // caret position and selection length.
            if (myClass.CheckMoney(e.KeyChar, tb.Text, tb.SelectionStart, tb.SelectionLength) == false) { e.Handled = true; }
        }

        private void btAddItem_Click(object sender, EventArgs e)
        {
            AddItem();
        }

        /// <summary>
        /// Adds an item to a Type 2 rule: the product whose code or barcode is typed, or else the
        /// product group and / or brand chosen, with the number needed.
        /// </summary>
        public void AddItem()
        {
            decimal dNumber;
            long lPN = 0;
            string strProductName = "";
            // Text that is not a number becomes 0, which the check below rejects.
            try { dNumber = Convert.ToDecimal(tbItemNumber.Text); } catch { dNumber = 0; }
            // A typed product code takes precedence, and the group and brand boxes are then
            // ignored. Without a code, at least one of group or brand must be other than the ID 0
            // placeholder.
            if (tbItemProductCode.Text.Trim() != "")
            {
                SqlConnection conn = new SqlConnection(myClass.ConnectionString);
                SqlCommand cmd = conn.CreateCommand();
                // Matches the text against both the product code and the barcode, and only among
                // products whose Status is NULL.
                cmd.CommandText = "SELECT Product.PN,RTRIM(Product.Name) FROM Product WHERE (Product.ProductCode = @Code OR Product.Barcode = @Code) AND Product.Status IS NULL";
                cmd.Parameters.AddWithValue("@Code", tbItemProductCode.Text.Trim());
                try
                {
                    conn.Open();
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        // Only the first matching product is used; a PN of 0 afterwards means that
                        // no product was found or the lookup failed.
                        if (rd.Read()) { lPN = rd.GetInt32(0); strProductName = rd.GetString(1); }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                conn.Close();
                if (lPN == 0)
                {
                    MessageBox.Show("ไม่พบสินค้า : " + tbItemProductCode.Text.Trim(), "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (Convert.ToInt32(cbItemProductGroup.SelectedValue) == 0 && Convert.ToInt32(cbItemBrand.SelectedValue) == 0)
            {
                MessageBox.Show("กรุณาป้อนรหัสสินค้า หรือเลือกกลุ่มสินค้า / ยี่ห้อ ก่อนกดปุ่ม " + btAddItem.Text.Replace("&", ""), "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dNumber <= 0)
            {
                MessageBox.Show("กรุณาป้อนจำนวนมากกว่า 0 !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = CPointDDataSet.Tables["CPointD"];
            DataRow row = dt.NewRow();
            // A new rule has no ID yet, so 0 is stored here. Save inserts each item under the
            // rule's @ID, not under this column.
            row["ID"] = lbID.Text == "" ? 0 : Convert.ToInt32(lbID.Text);
            row["Part"] = 1;
            // Numbers the item one past the highest Item present. With items 1, 2 and 5 the new
            // one is 6, so numbers are not reused after a deletion unless the highest one was
            // removed.
            row["Item"] = dt.Rows.Count == 0 ? 1 : Convert.ToInt32(dt.Compute("MAX(Item)", "")) + 1;
            row["PN"] = lPN;
            row["ProductName"] = strProductName;
            // A product item stores 0 and an empty name for group and brand. A group or brand item
            // stores the chosen IDs with PN 0, and a name only for a choice other than the
            // placeholder.
            row["ProductGroupID"] = lPN == 0 ? Convert.ToInt32(cbItemProductGroup.SelectedValue) : 0;
            row["ProductGroupName"] = lPN == 0 && Convert.ToInt32(cbItemProductGroup.SelectedValue) != 0 ? cbItemProductGroup.Text : "";
            row["BrandID"] = lPN == 0 ? Convert.ToInt32(cbItemBrand.SelectedValue) : 0;
            row["BrandName"] = lPN == 0 && Convert.ToInt32(cbItemBrand.SelectedValue) != 0 ? cbItemBrand.Text : "";
            row["Number"] = dNumber;
            dt.Rows.Add(row);
            dtGCPointD.AutoSizeColumns();
            // Clears only the product code, so the group, brand and number remain for the next
            // item.
            tbItemProductCode.Text = "";
        }

        private void btDeleteItem_Click(object sender, EventArgs e)
        {
            if (dtGCPointD.RowCount == 0 || dtGCPointD.Row < 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการจะลบ ก่อนกดปุ่ม " + btDeleteItem.Text.Replace("&", ""), "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Removes the item only from the in-memory table; the database changes only when Save
            // replaces all items of the rule.
            CPointDDataSet.Tables["CPointD"].Rows.RemoveAt(dtGCPointD.GetRow(dtGCPointD.Row).RowIndex);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            btSaveClick();
        }

        /// <summary>Inserts (ID MAX + 1) or updates the rule shown, with its items and branches, in one transaction.</summary>
        public void btSaveClick()
        {
            decimal dPrice, dPoint;
            int iPriority;
            // An empty ID label, set by ClearEditBox or btAdd, means insert; otherwise the rule
            // with that ID is updated.
            bool bNew = lbID.Text == "";
            object o;
            // One character per hour, 0 to 23, all '0' until the chosen range is set below.
            char[] acTime = new string('0', 24).ToCharArray();
            // Seven weekday flags; the eighth character stays '0'.
            char[] acDay = new string('0', 8).ToCharArray();

            // Pushes any tick still being edited in the branch grid into BranchDataSet before the
            // Use ticks are checked below.
            dtGBranch.UpdateData();
            try { dPrice = Convert.ToDecimal(tbPrice.Text); } catch { dPrice = 0; }
            try { dPoint = Convert.ToDecimal(tbPoint.Text); } catch { dPoint = 0; }
            // A Priority that does not parse leaves iPriority at 0.
            int.TryParse(tbPriority.Text, out iPriority);
            if (tbName.Text.Trim() == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อ วิธีการสะสมแต้ม !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dPrice <= 0 || dPoint <= 0)
            {
                MessageBox.Show("กรุณาป้อน ยอดเงิน และ แต้ม มากกว่า 0 !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A Type 2 rule must list at least one item, since it gives points only for listed
            // items.
            if (cbType.SelectedIndex == 1 && CPointDDataSet.Tables["CPointD"].Rows.Count == 0)
            {
                MessageBox.Show("กรุณาเพิ่มรายการสินค้าที่ได้แต้ม อย่างน้อย 1 รายการ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (BranchDataSet.Tables["Branch"].Select("Use = true").Length == 0)
            {
                MessageBox.Show("กรุณาเลือกสาขาที่ใช้ได้อย่างน้อย 1 สาขา !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Marks every hour from From to To, inclusive. From 8 and To 17 give ten '1'
            // characters at positions 8 to 17.
            for (int i = (int)nuHourFrom.Value; i <= (int)nuHourTo.Value; i++) { acTime[i] = '1'; }
            // Follows the Monday-first order of m_acbDay.
            for (int i = 0; i < 7; i++) { acDay[i] = m_acbDay[i].Checked ? '1' : '0'; }

            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // Everything below shares this transaction, so the rule, its items and its
                // branches are saved together or not at all.
                cmd.Transaction = conn.BeginTransaction();
                cmd.Parameters.AddWithValue("@ID", bNew ? 0 : Convert.ToInt32(lbID.Text));
                if (bNew)
                {
                    cmd.CommandText = "SELECT MAX(ID) FROM CPoint";
                    o = cmd.ExecuteScalar();
                    // Gives the new rule the highest existing ID plus one: 7 gives 8, and an empty
                    // table (NULL) gives 1. The same @ID value is then used for the items and
                    // branches below.
                    cmd.Parameters["@ID"].Value = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt32(o) + 1;
                    cmd.CommandText = "INSERT INTO CPoint(ID,Type,Name,Price,Point,Priority,TimeOfDay,DayOfWeek,DayOfMonth,SDate,EDate,Comment,Status,CONumber,UONumber,CTime,UTime) VALUES(@ID,@Type,@Name,@Price,@Point,@Priority,@TimeOfDay,@DayOfWeek,@DayOfMonth,@SDate,@EDate,@Comment,@Status,@ONumber,@ONumber,GetDate(),GetDate())";
                }
                else
                {
                    cmd.CommandText = "UPDATE CPoint SET Type=@Type,Name=@Name,Price=@Price,Point=@Point,Priority=@Priority,TimeOfDay=@TimeOfDay,DayOfWeek=@DayOfWeek,DayOfMonth=@DayOfMonth,SDate=@SDate,EDate=@EDate,Comment=@Comment,Status=@Status,UONumber=@ONumber,UTime=GetDate() WHERE ID=@ID";
                }
                // Parameters added after the ID step serve both the INSERT and the UPDATE; each
                // text names only the ones it uses.
                cmd.Parameters.AddWithValue("@Type", cbType.SelectedIndex + 1);
                cmd.Parameters.AddWithValue("@Name", tbName.Text.Trim());
                cmd.Parameters.AddWithValue("@Price", dPrice);
                cmd.Parameters.AddWithValue("@Point", dPoint);
                cmd.Parameters.AddWithValue("@Priority", iPriority);
                cmd.Parameters.AddWithValue("@TimeOfDay", new string(acTime));
                cmd.Parameters.AddWithValue("@DayOfWeek", new string(acDay));
                // Every day of the month is allowed; this screen has no control for it.
                cmd.Parameters.AddWithValue("@DayOfMonth", new string('1', 32));
                cmd.Parameters.AddWithValue("@SDate", dpSDate.Value.Date);
                // Stores the end as the last second of the chosen day, so 31 December is saved as
                // 31 December 23:59:59 and that whole day is included.
                cmd.Parameters.AddWithValue("@EDate", dpEDate.Value.Date.AddDays(1).AddSeconds(-1));
                cmd.Parameters.AddWithValue("@Comment", tbComment.Text.Trim());
                // A ticked Not Use saves Status 1, which the status filter lists as cancelled;
                // unticked saves NULL, which counts as in use.
                cmd.Parameters.AddWithValue("@Status", cbNotUse.Checked ? (object)1 : DBNull.Value);
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                cmd.ExecuteNonQuery();

                // Deletes the rule's old items and branches in one batch, so the inserts below
                // replace them entirely rather than adding to them.
                cmd.CommandText = "DELETE FROM CPointD WHERE ID = @ID DELETE FROM CPointBranch WHERE ID = @ID";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO CPointD(ID,Part,Item,PN,ProductGroupID,BrandID,Number) VALUES(@ID,@Part,@Item,@PN,@ProductGroupID,@BrandID,@Number)";
                // The item parameters are declared even for a Type 1 rule, because the command is
                // reused and the branch insert comes after them.
                foreach (string s in new string[] { "@Part", "@Item", "@PN", "@ProductGroupID", "@BrandID" }) { cmd.Parameters.Add(s, SqlDbType.Int); }
                cmd.Parameters.Add("@Number", SqlDbType.Money);
                // Items are written only for a Type 2 rule, so saving as Type 1 leaves the rule
                // with no items even if the item grid has rows.
                if (cbType.SelectedIndex == 1)
                {
                    foreach (DataRow row in CPointDDataSet.Tables["CPointD"].Rows)
                    {
                        // Copies each item's values into the parameters by column name; the row's
                        // own ID is not used, since @ID already holds the rule's ID.
                        foreach (string s in new string[] { "Part", "Item", "PN", "ProductGroupID", "BrandID", "Number" }) { cmd.Parameters["@" + s].Value = row[s]; }
                        cmd.ExecuteNonQuery();
                    }
                }
                cmd.CommandText = "INSERT INTO CPointBranch(ID,BranchNumber) VALUES(@ID,@BranchNumber)";
                cmd.Parameters.Add("@BranchNumber", SqlDbType.Int);
                // One CPointBranch row is written for each ticked branch.
                foreach (DataRow row in BranchDataSet.Tables["Branch"].Select("Use = true"))
                {
                    cmd.Parameters["@BranchNumber"].Value = row["BranchNumber"];
                    cmd.ExecuteNonQuery();
                }
                cmd.Transaction.Commit();
            }
            catch (Exception ex)
            {
                // Closing the connection with the transaction still open rolls it back, so a
                // failed save leaves the rule as it was. The boxes keep their values so the user
                // can retry.
                conn.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            conn.Close();
            // Refreshes the list to show the saved rule, then clears the boxes so the next Save
            // inserts instead of updating again.
            btSearchClick();
            ClearEditBox();
        }

        /// <summary>Saves the store's money per point (MainStatus.MoneyPerPoint), which Sell's Use Point gives off for each point.</summary>
        private void btSaveMoneyPerPoint_Click(object sender, EventArgs e)
        {
            decimal dMoneyPerPoint;
            // Text that is not a number is saved as 0.
            try { dMoneyPerPoint = Convert.ToDecimal(tbMoneyPerPoint.Text); } catch { dMoneyPerPoint = 0; }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The UPDATE has no WHERE clause, so it sets the value on every MainStatus row.
            cmd.CommandText = "UPDATE MainStatus SET MoneyPerPoint=@MoneyPerPoint,UONumber=@ONumber,UTime=GetDate()";
            cmd.Parameters.AddWithValue("@MoneyPerPoint", dMoneyPerPoint);
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
