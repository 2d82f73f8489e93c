/*
 * Imports alert numbers for products from an Excel worksheet into the parent form's ProductAlert
 * table. Picking a file lists its sheets, and picking a sheet loads it into SheetDataSet's "Sheet"
 * table and refills the three column combo boxes. OKClick looks up each sheet row's code in
 * Product with one reused parameterised query, updates or adds the matching alert row, and writes
 * the outcome back onto the sheet row. fParent, myClass, the branch fields and lLoginONumber must
 * be set before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Reads the alert levels of many products from an Excel sheet into fProductAlert's list for
    /// its branch (m_lBranchNumber): the columns chosen give the product (code or barcode), the
    /// number that alerts (NumAlert) and the number to have (NumMustHave). A product already in
    /// the list gets the new numbers, another one a new row; each sheet row shows whether it
    /// went in and why not. fProductAlert saves the list (its Save button).
    /// </summary>
    public partial class fProductAlertAddEditFromExcelFile : Form
    {
        /// <summary>
        /// After a run with at least one success, its dtG01 grid, bIsSave flag, Save button and
        /// item count are updated.
        /// </summary>
        public fProductAlert fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Written only into newly added alert rows; existing rows keep their own branch values.
        /// </summary>
        public long m_lBranchNumber = 0;
        public string m_strBranchName = "";
        /// <summary>
        /// The same DataSet object is passed to every sheet load and holds the table "Sheet".
        /// </summary>
        public DataSet SheetDataSet = new DataSet();

        public fProductAlertAddEditFromExcelFile()
        {
            InitializeComponent();
        }

        private void fProductAlertAddEditFromExcelFile_Load(object sender, EventArgs e)
        {
            lbBranch.Text = m_strBranchName;
            // No Sheet table exists yet at load, so each combo box gets only the "- ไม่ระบุ -"
            // entry, and OK stays disabled until a sheet loads.
            ReCalculateComboBoxValue();
            btOK.Enabled = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Closes without setting DialogResult; rows already added to the parent's table stay
            // there.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The previous selection is kept when it is still in range. Example: "Column 3" (index 3)
        /// was chosen, then a sheet with 4 columns loads; the list becomes the placeholder plus 2
        /// entries (indices 0–2), so index 3 falls back to 0.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            foreach (ComboBox cb in new ComboBox[] { cbProduct, cbNumAlert, cbNumMustHave })
            {
                int iSelectedIndex = cb.SelectedIndex;
                cb.Items.Clear();
                cb.Items.Add("- ไม่ระบุ -");
                if (SheetDataSet.Tables["Sheet"] != null)
                {
                    for (int i = 0; i < SheetDataSet.Tables["Sheet"].Columns.Count - 2; i++)
                    {
                        // The entry at index n stands for the sheet column named n, because
                        // OKClick uses SelectedIndex.ToString() as the column name. The loop
                        // leaves out two columns, matching Success and Reason.
                        cb.Items.Add("Column " + (i + 1).ToString());
                    }
                }
                cb.SelectedIndex = (iSelectedIndex >= 0 && iSelectedIndex < cb.Items.Count) ? iSelectedIndex : 0;
            }
        }

        private void btFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog fs = new OpenFileDialog();
            // The current directory is saved and restored because the file dialog can change it.
            string strDirectory = Directory.GetCurrentDirectory();
            fs.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";
            if (fs.ShowDialog() == DialogResult.OK)
            {
                LoadFile(fs.FileName);
            }
            Directory.SetCurrentDirectory(strDirectory);
        }

        /// <summary>Lists the workbook's sheets and reads the first.</summary>
        public void LoadFile(string FileNameIn)
        {
            string[] astrSheet;
            lbFileName.Text = FileNameIn;
            // The sheet list is refilled only when listing succeeds; on failure, lbFileName
            // already shows the new path.
            if (myClass.LoadWorksheetsNameFromExcelFileToArray(FileNameIn, out astrSheet))
            {
                cbSheets.Items.Clear();
                cbSheets.Items.AddRange(astrSheet);
                if (cbSheets.Items.Count > 0)
                {
                    // Clear resets the selection to -1, so setting 0 raises
                    // cbSheets_SelectedIndexChanged, which loads the first sheet.
                    cbSheets.SelectedIndex = 0;
                }
            }
        }

        private void cbSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The sheet is passed by 1-based position. On failure, the grid and the combo boxes
            // keep their previous state.
            if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, cbSheets.SelectedIndex + 1, SheetDataSet, true))
            {
                // The structure is cleared and retrieved again so the grid's columns follow the
                // new sheet's columns.
                dtGSheet.ClearStructure();
                dtGSheet.SetDataBinding(SheetDataSet, "Sheet");
                dtGSheet.RetrieveStructure();
                dtGSheet.RootTable.Columns["Success"].Visible = false;
                dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
                dtGSheet.AutoSizeColumns();
                lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";
                ReCalculateComboBoxValue();
                btOK.Enabled = true;
            }
            this.Cursor = Cursors.Default;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        public void OKClick()
        {
            DataTable dtSheet = SheetDataSet.Tables["Sheet"];
            DataTable dtAlert = fParent.ProductAlertDataSet.Tables["ProductAlert"];
            int iDone = 0, iFail = 0;
            // Index 0 is the placeholder. A product column is required, along with at least one of
            // the two number columns.
            if (cbProduct.SelectedIndex <= 0 || (cbNumAlert.SelectedIndex <= 0 && cbNumMustHave.SelectedIndex <= 0))
            {
                MessageBox.Show("กรุณาเลือก Column ที่เป็นรหัสสินค้า / Barcode และ Column ของจำนวนที่ต้องการ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The code is matched against either ProductCode or Barcode, only where Status IS
            // NULL, and only the first returned row is used. The @Code parameter is created once
            // and reused for every sheet row.
            cmd.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',Product.ColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',Product.SizeID,RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Product.MainSupplier) AS 'MainSupplier' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID WHERE (Product.ProductCode = @Code OR Product.Barcode = @Code) AND Product.Status IS NULL";
            cmd.Parameters.Add("@Code", SqlDbType.NVarChar);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                foreach (DataRow rowSheet in dtSheet.Rows)
                {
                    string strCode = Convert.ToString(rowSheet[cbProduct.SelectedIndex.ToString()]).Trim();
                    decimal dNumAlert = 0, dNumMustHave = 0;
                    string strReason = "";
                    // Reasons are checked in order: an empty code, then a chosen number column
                    // whose cell does not parse or is negative (for example "abc" or "-5"). A
                    // number column that is not chosen stays 0 and passes.
                    if (strCode == "")
                    {
                        strReason = "ไม่มีรหัสสินค้า";
                    }
                    else if ((cbNumAlert.SelectedIndex > 0 && !decimal.TryParse(Convert.ToString(rowSheet[cbNumAlert.SelectedIndex.ToString()]), out dNumAlert))
                        || (cbNumMustHave.SelectedIndex > 0 && !decimal.TryParse(Convert.ToString(rowSheet[cbNumMustHave.SelectedIndex.ToString()]), out dNumMustHave))
                        || dNumAlert < 0 || dNumMustHave < 0)
                    {
                        strReason = "จำนวนไม่ถูกต้อง";
                    }
                    DataRow rowProduct = null;
                    if (strReason == "")
                    {
                        // The database is queried only for rows that passed the earlier checks.
                        cmd.Parameters["@Code"].Value = strCode;
                        DataTable dt = new DataTable();
                        new SqlDataAdapter(cmd).Fill(dt);
                        if (dt.Rows.Count == 0) { strReason = "ไม่พบสินค้า"; }
                        else { rowProduct = dt.Rows[0]; }
                    }
                    if (strReason == "")
                    {
                        // The parent's table is searched by PN, so each product appears only once
                        // in the list.
                        DataRow[] found = dtAlert.Select("PN = " + Convert.ToInt32(rowProduct["PN"]).ToString());
                        DataRow rowAlert = found.Length > 0 ? found[0] : dtAlert.NewRow();
                        if (found.Length == 0)
                        {
                            // A new row takes every column of the product query by name, which
                            // means ProductAlert must have each of those columns, along with the
                            // branch, the creator and the creation time.
                            rowAlert["Cancel"] = false;
                            rowAlert["BranchNumber"] = m_lBranchNumber;
                            rowAlert["BranchName"] = m_strBranchName;
                            foreach (DataColumn dc in rowProduct.Table.Columns)
                            {
                                rowAlert[dc.ColumnName] = rowProduct[dc];
                            }
                            rowAlert["COName"] = lLoginONumber;
                            rowAlert["CTime"] = DateTime.Now;
                        }
                        rowAlert["IsUpdate"] = true;
                        // Only the chosen number columns overwrite values. The other one keeps its
                        // existing value, or becomes 0 on a new row.
                        if (cbNumAlert.SelectedIndex > 0) { rowAlert["NumAlert"] = dNumAlert; }
                        if (cbNumMustHave.SelectedIndex > 0) { rowAlert["NumMustHave"] = dNumMustHave; }
                        if (rowAlert["NumAlert"] == DBNull.Value) { rowAlert["NumAlert"] = 0; }
                        if (rowAlert["NumMustHave"] == DBNull.Value) { rowAlert["NumMustHave"] = 0; }
                        rowAlert["UOName"] = lLoginONumber;
                        rowAlert["UTime"] = DateTime.Now;
                        // The row is added only after all its fields are set.
                        if (found.Length == 0) { dtAlert.Rows.Add(rowAlert); }
                        iDone++;
                    }
                    else
                    {
                        iFail++;
                    }
                    // Success and Reason record the outcome on the sheet row, so the grid shows
                    // why each row failed.
                    rowSheet["Success"] = strReason == "";
                    rowSheet["Reason"] = strReason;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, but rows processed before it stay in the parent's
                // table and are counted.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after an exception too, so the connection and the cursor are always reset.
            conn.Close();
            this.Cursor = Cursors.Default;
            if (iDone > 0)
            {
                // The parent is marked unsaved and its Save button is shown; nothing is written to
                // the database here.
                fParent.bIsSave = false;
                fParent.btSave.Visible = true;
                fParent.dtG01.AutoSizeColumns();
                fParent.lbNumberItems.Text = fParent.dtG01.RowCount.ToString() + " รายการ";
            }
            // The Reason column is shown only when at least one row failed.
            dtGSheet.RootTable.Columns["Reason"].Visible = iFail > 0;
            dtGSheet.AutoSizeColumns();
            MessageBox.Show("รายการทั้งหมด " + dtSheet.Rows.Count.ToString() + " รายการ, เพิ่มข้อมูลสำเร็จ " + iDone.ToString() + " รายการ, ไม่สำเร็จ " + iFail.ToString() + " รายการ", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
