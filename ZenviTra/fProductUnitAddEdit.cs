/*
 * Lets the user define a larger unit of one product as a count of a chosen smaller unit, then
 * checks it and saves it to ProductUnit. The small unit and the product's stored units are read
 * into m_dtMUnit, which feeds cbMUnit. GetNumSPerLUnit turns the count into small units from that
 * table, and OKClick uses it to reject a duplicate name. Load calls LoadThisMediumUnitToComboBox
 * only for adds, so in edit mode m_lPN and m_dtMUnit hold whatever an earlier call set. Load also
 * takes the boxes' unit and barcode as the old values, so the caller must fill them before Load
 * runs. A successful save writes the database row, copies it into fProduct's Unit table and closes
 * the dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Adds (iMode 0) or edits (iMode 1, boxes filled by fProduct) a larger unit of the product
    /// selected in fProduct (table ProductUnit): cbLUnit holds tbNumMPerLUnit of cbMUnit (the small
    /// unit or another unit of the product), which makes lbNumSPerLUnit small units; with its own
    /// barcode, prices 1-5, minimum price, the numbers that get prices 2-5 and a volume.
    /// The unit grid of fProduct shows the change.
    /// </summary>
    public partial class fProductUnitAddEdit : Form
    {
        /// <summary>
        /// Gives the selected product (dtGProduct) and owns the Unit table and grid that are
        /// updated after a save.
        /// </summary>
        public fProduct fParent;
        /// <summary>
        /// 0 inserts a unit; any other value updates the row whose LUnit is m_strOldLUnit.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Written as CONumber and UONumber on insert, and as UONumber on update.
        /// </summary>
        public long lLoginONumber = 0;
        public MyClass myClass;
        /// <summary>
        /// ID of the volume to preselect in cbProductVolume; 0 selects the "-" row.
        /// </summary>
        public long lVolumeID = 0;
        /// <summary>
        /// Product number of the row selected in fParent's grid, set by
        /// LoadThisMediumUnitToComboBox and used as PN by both the insert and the update.
        /// </summary>
        private long m_lPN = 0;
        /// <summary>
        /// Unit name as it stood on load; the update's WHERE key and the name looked for in
        /// fParent's Unit table.
        /// </summary>
        private string m_strOldLUnit = "";
        /// <summary>
        /// Barcode as it stood on load; if it is unchanged, ignoring case, the duplicate check is
        /// skipped.
        /// </summary>
        private string m_strOldBarcode = "";
        /// <summary>
        /// Row 0 is the small unit with factor 1, followed by the product's units in ascending
        /// NumSPerLUnit; cbMUnit lists them in the same order.
        /// </summary>
        private DataTable m_dtMUnit = new DataTable("MUnit");

        public fProductUnitAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>The small unit and the product's other units, each with its number of small units.</summary>
        public void LoadThisMediumUnitToComboBox()
        {
            m_lPN = Convert.ToInt32(fParent.dtGProduct.GetRow(fParent.dtGProduct.Row).Cells["PN"].Value);
            // The grid's SUnit is used only when the label is empty, so a value the caller set is
            // kept.
            if (lbSUnit.Text == "")
            {
                lbSUnit.Text = Convert.ToString(fParent.dtGProduct.GetRow(fParent.dtGProduct.Row).Cells["SUnit"].Value).TrimEnd();
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'Unit',ProductUnit.NumSPerLUnit FROM ProductUnit WHERE ProductUnit.PN = @PN ORDER BY ProductUnit.NumSPerLUnit ASC";
            cmd.Parameters.AddWithValue("@PN", m_lPN);
            // The table is rebuilt on each call, so calling again does not repeat rows.
            m_dtMUnit = new DataTable("MUnit");
            m_dtMUnit.Columns.Add("Unit", typeof(string));
            m_dtMUnit.Columns.Add("NumSPerLUnit", typeof(decimal));
            // The small unit is added before Fill appends the stored units, so it is always index
            // 0, which Load selects for a new unit.
            m_dtMUnit.Rows.Add(lbSUnit.Text, 1m);
            try
            {
                conn.Open();
                new SqlDataAdapter(cmd).Fill(m_dtMUnit);
            }
            catch (Exception ex)
            {
                // If the query fails, the list still holds the small unit alone.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // Items are copied as plain text; GetNumSPerLUnit matches cbMUnit.Text back against
            // m_dtMUnit.
            cbMUnit.Items.Clear();
            foreach (DataRow row in m_dtMUnit.Rows)
            {
                cbMUnit.Items.Add(Convert.ToString(row["Unit"]));
            }
        }

        private void fProductUnitAddEdit_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            DataTable dt = new DataTable("ProductVolume");
            if (iMode == 0)
            {
                LoadThisMediumUnitToComboBox();
                // Index 0 is the small unit, so a new unit is counted in small units by default.
                cbMUnit.SelectedIndex = 0;
                foreach (TextBox tb in new TextBox[] { tbNumMPerLUnit, tbPrice1, tbPrice2, tbPrice3, tbPrice4, tbPrice5, tbMinPrice, tbNumPrice2, tbNumPrice3, tbNumPrice4, tbNumPrice5 })
                {
                    // A new unit starts with zero in every number box, formatted with the
                    // application's decimal places.
                    tb.Text = Decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString());
                }
                this.Text = "Add Unit (เพิ่มหน่วยสินค้า)";
            }
            else
            {
                this.Text = "Edit Unit (แก้ไขหน่วยสินค้า)";
            }
            // These are read after the mode branch, so in edit mode they are the values the caller
            // put in the boxes.
            m_strOldLUnit = cbLUnit.Text.Trim();
            m_strOldBarcode = tbBarcode.Text.Trim();
            // Only volumes with NULL Status are offered; fProductVolumeAddEdit sets Status 1 on a
            // volume marked not used.
            cmd.CommandText = "SELECT ProductVolume.ID,RTRIM(ProductVolume.Name) AS 'Name' FROM ProductVolume WHERE ProductVolume.Status IS NULL ORDER BY ProductVolume.Name ASC";
            try
            {
                conn.Open();
                new SqlDataAdapter(cmd).Fill(dt);
                // The same command and open connection are reused for the unit names; if the first
                // query fails, this one is skipped too.
                cmd.CommandText = "SELECT RTRIM(Unit.UnitName) FROM Unit ORDER BY Unit.UnitName ASC";
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read()) { cbLUnit.Items.Add(rd.GetString(0)); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // The "-" row with ID 0 goes first, so index 0 means no volume, and OKClick stores
            // NULL for it.
            dt.Rows.InsertAt(dt.NewRow(), 0);
            dt.Rows[0]["ID"] = 0;
            dt.Rows[0]["Name"] = "-";
            cbProductVolume.DataSource = dt;
            cbProductVolume.DisplayMember = "Name";
            cbProductVolume.ValueMember = "ID";
            cbProductVolume.SelectedValue = (int)lVolumeID;
            // Falls back to the "-" row when nothing is selected.
            if (cbProductVolume.SelectedIndex < 0) { cbProductVolume.SelectedIndex = 0; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog from any control, without saving.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // The key is dropped whenever myClass.CheckMoney returns false for it, given the
            // current text, caret and selection.
            if (myClass.CheckMoney(e.KeyChar, tb.Text, tb.SelectionStart, tb.SelectionLength) == false) { e.Handled = true; }
        }

        private void Number_Changed(object sender, EventArgs e)
        {
            // Keeps the shown total in step with the value OKClick saves as NumSPerLUnit.
            lbNumSPerLUnit.Text = GetNumSPerLUnit().ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Multiplies the typed count by the NumSPerLUnit of the row whose name equals
        /// cbMUnit.Text. For example, 12 of a unit worth 6 small units gives 72, and the small unit
        /// itself gives 12. Text that cannot be parsed counts as 0, and a name with no matching row
        /// returns the plain count.
        /// </summary>
        private decimal GetNumSPerLUnit()
        {
            decimal dNum;
            try { dNum = Convert.ToDecimal(tbNumMPerLUnit.Text); }
            catch { dNum = 0; }
            foreach (DataRow row in m_dtMUnit.Rows)
            {
                if (Convert.ToString(row["Unit"]) == cbMUnit.Text)
                {
                    return dNum * Convert.ToDecimal(row["NumSPerLUnit"]);
                }
            }
            return dNum;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Checks the unit (typed, not the small unit, not twice for the product), the number and
        /// the barcode, then inserts or updates the ProductUnit row and the unit list of fProduct.
        /// </summary>
        public void OKClick()
        {
            string strLUnit = cbLUnit.Text.Trim();
            decimal dNumSPerLUnit = GetNumSPerLUnit();
            decimal dNumMPerLUnit, dPrev = 0;
            string strError = "";
            // atb and astr are parallel: entry i names the column and parameter for box i. Entries
            // 0 to 5 are the prices and the minimum price; 6 to 9 are the NumPrice2 to NumPrice5
            // thresholds.
            TextBox[] atb = new TextBox[] { tbPrice1, tbPrice2, tbPrice3, tbPrice4, tbPrice5, tbMinPrice, tbNumPrice2, tbNumPrice3, tbNumPrice4, tbNumPrice5 };
            string[] astr = new string[] { "Price1", "Price2", "Price3", "Price4", "Price5", "MinPrice", "NumPrice2", "NumPrice3", "NumPrice4", "NumPrice5" };
            decimal[] ad = new decimal[atb.Length];
            for (int i = 0; i < atb.Length; i++)
            {
                // A blank or unparsable box becomes 0.
                try { ad[i] = Convert.ToDecimal(atb[i].Text); } catch { ad[i] = 0; }
            }
            try { dNumMPerLUnit = Convert.ToDecimal(tbNumMPerLUnit.Text); } catch { dNumMPerLUnit = 0; }

            // The checks stop at the first failure; the threshold and barcode checks run only
            // while strError is still empty.
            if (strLUnit == "" || cbMUnit.Text == "")
            {
                strError = "กรุณาป้อนหน่วยสินค้า !";
            }
            else if (strLUnit == lbSUnit.Text.Trim() || strLUnit == cbMUnit.Text)
            {
                strError = "หน่วย " + strLUnit + " ต้องไม่ซ้ำกับหน่วยย่อย !";
            }
            else if (dNumMPerLUnit <= 0)
            {
                strError = "กรุณาป้อนจำนวนมากกว่า 0 !";
            }
            else if (iMode == 0 || strLUnit != m_strOldLUnit)
            {
                foreach (DataRow row in m_dtMUnit.Rows)
                {
                    if (Convert.ToString(row["Unit"]) == strLUnit) { strError = "หน่วย " + strLUnit + " มีอยู่แล้ว !"; }
                }
            }
            // Nonzero thresholds must rise strictly and zeros are skipped. So 10, 0, 20 passes,
            // while 10, 5 fails at box 3 (i − 4 with i = 7) because 5 ≤ dPrev 10.
            for (int i = 6; i < 10 && strError == ""; i++)
            {
                if (ad[i] != 0 && ad[i] <= dPrev)
                {
                    strError = "[จำนวนที่ได้ราคาช่อง " + (i - 4).ToString() + "] ต้องมากกว่า " + dPrev.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                if (ad[i] != 0) { dPrev = ad[i]; }
            }
            if (strError == "" && tbBarcode.Text.Trim() != "" && tbBarcode.Text.Trim().ToUpper() != m_strOldBarcode.ToUpper())
            {
                // Runs only for a non-blank barcode that changed ignoring case, so a kept barcode
                // does not match itself; any message comes back in strError.
                myClass.IsDuplicateBarcode(tbBarcode.Text.Trim(), out strError);
            }
            if (strError != "")
            {
                // After any failure the dialog stays open and nothing is written.
                MessageBox.Show(strError, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // An add sets UseDefault to 0 and both officer numbers to the login. An edit finds the
            // row by PN and the old unit name, so a renamed unit overwrites its own row.
            cmd.CommandText = iMode == 0
                ? "INSERT INTO ProductUnit(PN,LUnit,MUnit,NumMPerLUnit,NumSPerLUnit,Barcode,Price1,Price2,Price3,Price4,Price5,MinPrice,NumPrice2,NumPrice3,NumPrice4,NumPrice5,VolumeID,UseDefault,CONumber,UONumber,CTime,UTime) VALUES(@PN,@LUnit,@MUnit,@NumMPerLUnit,@NumSPerLUnit,@Barcode,@Price1,@Price2,@Price3,@Price4,@Price5,@MinPrice,@NumPrice2,@NumPrice3,@NumPrice4,@NumPrice5,@VolumeID,0,@ONumber,@ONumber,GetDate(),GetDate())"
                : "UPDATE ProductUnit SET LUnit=@LUnit,MUnit=@MUnit,NumMPerLUnit=@NumMPerLUnit,NumSPerLUnit=@NumSPerLUnit,Barcode=@Barcode,Price1=@Price1,Price2=@Price2,Price3=@Price3,Price4=@Price4,Price5=@Price5,MinPrice=@MinPrice,NumPrice2=@NumPrice2,NumPrice3=@NumPrice3,NumPrice4=@NumPrice4,NumPrice5=@NumPrice5,VolumeID=@VolumeID,UONumber=@ONumber,UTime=GetDate() WHERE PN=@PN AND LUnit=@OldLUnit";
            cmd.Parameters.AddWithValue("@PN", m_lPN);
            cmd.Parameters.AddWithValue("@LUnit", strLUnit);
            // Bound in both modes, although only the UPDATE refers to it.
            cmd.Parameters.AddWithValue("@OldLUnit", m_strOldLUnit);
            cmd.Parameters.AddWithValue("@MUnit", cbMUnit.Text);
            cmd.Parameters.AddWithValue("@NumMPerLUnit", dNumMPerLUnit);
            cmd.Parameters.AddWithValue("@NumSPerLUnit", dNumSPerLUnit);
            // A blank barcode is stored as NULL.
            cmd.Parameters.AddWithValue("@Barcode", tbBarcode.Text.Trim() == "" ? (object)DBNull.Value : tbBarcode.Text.Trim());
            for (int i = 0; i < atb.Length; i++)
            {
                // Every name in astr must exist as a parameter in both SQL texts.
                cmd.Parameters.AddWithValue("@" + astr[i], ad[i]);
            }
            cmd.Parameters.AddWithValue("@VolumeID", cbProductVolume.SelectedIndex > 0 ? cbProductVolume.SelectedValue : DBNull.Value);
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // On a database error the dialog stays open and fProduct's table is left
                // unchanged.
                conn.Close();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            conn.Close();
            myClass.AddUnitName(strLUnit);

            // The parent's table is edited in place, so its grid shows the change without being
            // reloaded.
            DataTable dtUnit = fParent.UnitDataSet.Tables["Unit"];
            DataRow rowUnit = null;
            if (iMode != 0)
            {
                foreach (DataRow row in dtUnit.Rows)
                {
                    // Deleted rows are skipped because their fields cannot be read; if several
                    // rows carry the old name, the last one is used.
                    if (row.RowState != DataRowState.Deleted && Convert.ToString(row["LUnit"]).Trim() == m_strOldLUnit) { rowUnit = row; }
                }
            }
            // An add, or an edit whose row is not found, gets a new row.
            if (rowUnit == null)
            {
                rowUnit = dtUnit.NewRow();
                // Matches the UseDefault 0 that the insert writes.
                rowUnit["UseDefault"] = false;
                rowUnit["CTime"] = DateTime.Now;
                dtUnit.Rows.Add(rowUnit);
            }
            rowUnit["LUnit"] = strLUnit;
            rowUnit["MUnit"] = cbMUnit.Text;
            rowUnit["NumMPerLUnit"] = dNumMPerLUnit;
            rowUnit["NumSPerLUnit"] = dNumSPerLUnit;
            // Unlike the database, the local row keeps a blank barcode as an empty string.
            rowUnit["Barcode"] = tbBarcode.Text.Trim();
            for (int i = 0; i < atb.Length; i++)
            {
                rowUnit[astr[i]] = ad[i];
            }
            rowUnit["VolumeID"] = cbProductVolume.SelectedIndex > 0 ? cbProductVolume.SelectedValue : DBNull.Value;
            // The volume name is copied for display; the "-" row shows as empty.
            rowUnit["ProductVolumeName"] = cbProductVolume.SelectedIndex > 0 ? cbProductVolume.Text : "";
            rowUnit["UTime"] = DateTime.Now;
            fParent.dtGUnit.AutoSizeColumns();
            fParent.lbNumberItems2.Text = fParent.dtGUnit.RowCount.ToString() + " รายการ";
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
