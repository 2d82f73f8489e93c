/*
 * Shows and maintains the product prices of one price group identified by m_lID. Load puts the
 * name in its label and calls LoadProductPriceD, which queries ProductPriceD joined to the
 * product, lookup and officer tables into ProductPriceDDataSet and, on the first fill only, sets
 * up the bound grid. Edit copies the single selected row into a fProductPriceDEdit dialog. Delete
 * removes the selected rows from the database in one transaction, then from the local table. Add
 * hands off to AddFromProduct. The caller must set myClass and m_lID before the form loads,
 * because the query needs both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The prices of one price group (fProductPrice's Set Price: m_lID, m_strName): the
    /// ProductPriceD rows of the group, one a product and unit. Add picks products in fProduct
    /// (iMode 23, which inserts their rows here), Edit changes a row's prices in fProductPriceDEdit,
    /// Delete removes rows from the group.
    /// </summary>
    public partial class fProductPriceD : Form
    {
        public fProductPrice fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long m_lID = 0;
        public string m_strName = "";
        /// <summary>
        /// Backs the grid through its "ProductPriceD" table; Edit and Delete map grid rows back to
        /// this table's Rows to read PN, Unit and the prices.
        /// </summary>
        public DataSet ProductPriceDDataSet = new DataSet();

        public fProductPriceD()
        {
            InitializeComponent();
        }

        private void fProductPriceD_Load(object sender, EventArgs e)
        {
            lbName.Text = m_strName;
            LoadProductPriceD();
            // The form is maximized only after the data has loaded and the grid has been sized.
            this.WindowState = FormWindowState.Maximized;
        }

        public void LoadProductPriceD()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The INNER JOIN drops price rows whose PN has no Product row, while the LEFT joins
            // keep products with no color, size, volume, group, brand or officer and give them
            // null names. RTRIM strips padding from fixed-length text; the trimmed Unit goes back
            // later as @Unit in Delete, which still matches because SQL Server ignores trailing
            // spaces when comparing fixed-length strings.
            cmd.CommandText = "SELECT ProductPriceD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',Product.ColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',Product.SizeID,RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductPriceD.Unit) AS 'Unit',ProductPriceD.NumSPerLUnit,ProductPriceD.Price1,ProductPriceD.Price2,ProductPriceD.Price3,ProductPriceD.Price4,ProductPriceD.Price5,ProductPriceD.MinPrice,ProductPriceD.NumPrice2,ProductPriceD.NumPrice3,ProductPriceD.NumPrice4,ProductPriceD.NumPrice5,ProductPriceD.VolumeID,RTRIM(ProductVolume.Name) AS 'ProductVolumeName',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Product.MainSupplier) AS 'MainSupplier',ProductPriceD.Status,RTRIM(COff.Name) AS 'COName',ProductPriceD.CTime,RTRIM(UOff.Name) AS 'UOName',ProductPriceD.UTime "
                + "FROM ProductPriceD INNER JOIN Product ON ProductPriceD.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductVolume ON ProductPriceD.VolumeID = ProductVolume.ID LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID "
                + "LEFT OUTER JOIN Officer COff ON ProductPriceD.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON ProductPriceD.UONumber = UOff.OfficerNumber WHERE ProductPriceD.ID = @ID ORDER BY Product.Name ASC";
            cmd.Parameters.AddWithValue("@ID", m_lID);
            // The wait cursor stays on until the reset after the connection closes, which runs
            // whether the load succeeded or failed.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Without this Clear, a repeat call would append a second copy of every row,
                // because the table has no primary key for Fill to merge on.
                ProductPriceDDataSet.Clear();
                da.Fill(ProductPriceDDataSet, "ProductPriceD");
                // Binding, column formats and captions are set up only on the first fill; later
                // calls only refill the table that is already bound.
                if (dtGProductPriceD.DataSource == null)
                {
                    dtGProductPriceD.SetDataBinding(ProductPriceDDataSet, "ProductPriceD");
                    dtGProductPriceD.RetrieveStructure();
                    foreach (DataColumn dc in ProductPriceDDataSet.Tables["ProductPriceD"].Columns)
                    {
                        // Decimal columns, such as the five prices, MinPrice and the NumPrice
                        // columns, get myClass's comma-grouped format and are right-aligned so the
                        // digits line up.
                        if (dc.DataType == typeof(decimal))
                        {
                            dtGProductPriceD.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                            dtGProductPriceD.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        }
                        else if (dc.DataType == typeof(DateTime))
                        {
                            // For example, 5 March 2024 at 14:07:09 shows as "05 March 2024
                            // (14:07:09)", with the month name taken from the current culture.
                            dtGProductPriceD.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                        }
                    }
                    // These key and flag columns are hidden but stay in the table, because Edit
                    // reads PN, VolumeID and Status from it and Delete reads PN.
                    foreach (string s in new string[] { "PN", "ColorID", "SizeID", "VolumeID", "GroupID", "BrandID", "Status" })
                    {
                        dtGProductPriceD.RootTable.Columns[s].Visible = false;
                    }
                    // Only the listed columns get captions; every other column keeps its SQL
                    // alias, for example Price1 or MainSupplier, as its header.
                    dtGProductPriceD.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
                    dtGProductPriceD.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
                    dtGProductPriceD.RootTable.Columns["ProductColorName"].Caption = "สี";
                    dtGProductPriceD.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
                    dtGProductPriceD.RootTable.Columns["Unit"].Caption = "หน่วย";
                    dtGProductPriceD.RootTable.Columns["ProductVolumeName"].Caption = "Volume";
                    dtGProductPriceD.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้า";
                    dtGProductPriceD.RootTable.Columns["BrandName"].Caption = "ยี่ห้อ";
                }
                dtGProductPriceD.AutoSizeColumns();
                // The count is taken from the grid after each load, so it reflects the rows the
                // grid displays.
                lbNumberItems.Text = dtGProductPriceD.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // The error is only shown and is not rethrown, so the connection close and the
                // cursor reset below still run.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and returning true stops the key from being passed any
            // further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            AddFromProduct();
        }

        /// <summary>fProduct in iMode 23 writes the picked products' rows: fProductPriceD.ProductPicker.cs.</summary>
        partial void AddFromProduct();

        private void btEdit_Click(object sender, EventArgs e)
        {
            btEditClick();
        }

        public void btEditClick()
        {
            // Exactly one row must be selected; with none or several selected, the warning names
            // the Edit button's text, with "&" removed because it marks the access key.
            if (dtGProductPriceD.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการสินค้าที่ต้องการแก้ไขราคาขายเพียง 1 รายการ ก่อนกดปุ่ม \"" + btEdit.Text.Replace("&", "") + "\"", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The current grid row's RowIndex is used as the position in the DataTable's Rows.
            DataRow row = ProductPriceDDataSet.Tables["ProductPriceD"].Rows[dtGProductPriceD.GetRow(dtGProductPriceD.Row).RowIndex];
            fProductPriceDEdit f = new fProductPriceDEdit();
            f.fParent = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lbID.Text = m_lID.ToString();
            f.lbPN.Text = Convert.ToString(row["PN"]);
            f.lbUnit.Text = Convert.ToString(row["Unit"]);
            f.lbProductName.Text = Convert.ToString(row["Name"]);
            f.lbProductColor.Text = Convert.ToString(row["ProductColorName"]);
            f.lbProductSize.Text = Convert.ToString(row["ProductSizeName"]);
            // The two arrays are paired by index, so each text box receives the column at the same
            // position; both arrays must keep the same order.
            TextBox[] atb = new TextBox[] { f.tbPrice1, f.tbPrice2, f.tbPrice3, f.tbPrice4, f.tbPrice5, f.tbMinPrice, f.tbNumPrice2, f.tbNumPrice3, f.tbNumPrice4, f.tbNumPrice5 };
            string[] astr = new string[] { "Price1", "Price2", "Price3", "Price4", "Price5", "MinPrice", "NumPrice2", "NumPrice3", "NumPrice4", "NumPrice5" };
            for (int i = 0; i < atb.Length; i++)
            {
                // Each value is shown with myClass's decimal-places format, without the thousands
                // commas the grid uses.
                atb[i].Text = Convert.ToDecimal(row[astr[i]]).ToString(myClass.GetDecimalPlacesFormatString());
            }
            // A null VolumeID becomes 0.
            f.lVolumeID = row["VolumeID"] == DBNull.Value ? 0 : Convert.ToInt32(row["VolumeID"]);
            // Any non-null Status checks the box, and a null Status leaves it unchecked.
            f.cbStatus.Checked = row["Status"] != DBNull.Value;
            // The dialog is modal, so this method returns only after the dialog closes.
            f.ShowDialog();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            btDeleteClick();
        }

        /// <summary>Removes the selected products from the group (their ProductPriceD rows).</summary>
        public void btDeleteClick()
        {
            List<DataRow> rows = new List<DataRow>();
            if (dtGProductPriceD.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการสินค้าที่ต้องการลบ ก่อนกดปุ่ม \"" + btDelete.Text.Replace("&", "") + "\"", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The default button is the second one (No), so pressing Enter does not delete; any
            // answer other than Yes returns without changes.
            if (MessageBox.Show("คุณต้องการลบรายการสินค้าที่เลือกออกจากกลุ่มราคาขายนี้ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // All selected rows are collected before anything is removed, because removing rows
            // from the bound table would shift the grid positions that SelectedItems refers to.
            for (int i = 0; i < dtGProductPriceD.SelectedItems.Count; i++)
            {
                rows.Add(ProductPriceDDataSet.Tables["ProductPriceD"].Rows[dtGProductPriceD.GetRow(dtGProductPriceD.SelectedItems[i].Position).RowIndex]);
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // All the deletes run in one transaction, so either every selected row is removed
                // from the database or none is.
                cmd.Transaction = conn.BeginTransaction();
                cmd.CommandText = "DELETE FROM ProductPriceD WHERE ID = @ID AND PN = @PN AND Unit = @Unit";
                cmd.Parameters.AddWithValue("@ID", m_lID);
                // A single command is reused for every row: @ID stays fixed and @PN and @Unit are
                // reassigned before each execution.
                cmd.Parameters.Add("@PN", SqlDbType.Int);
                cmd.Parameters.Add("@Unit", SqlDbType.NChar, 10);
                foreach (DataRow row in rows)
                {
                    cmd.Parameters["@PN"].Value = row["PN"];
                    cmd.Parameters["@Unit"].Value = row["Unit"];
                    cmd.ExecuteNonQuery();
                }
                // Rows leave the local table only after the commit, so when an error occurs the
                // grid still shows every row.
                cmd.Transaction.Commit();
                foreach (DataRow row in rows)
                {
                    ProductPriceDDataSet.Tables["ProductPriceD"].Rows.Remove(row);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // The count is refreshed even when the delete failed, in which case it does not
            // change.
            lbNumberItems.Text = dtGProductPriceD.RowCount.ToString() + " รายการ";
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
