/*
 * Sends goods from this branch to another branch when iMode is 0, and takes a transfer sent to
 * this branch into stock when iMode is 1; the mode is set before the form loads. The document's
 * lines live in SOutDDataSet. Serial rows and expiry rows live in SOutSNDataSet and ExpireDataSet,
 * each tied to its line by the Item number, and the two Show data sets hold copies of only the
 * current line's rows for the detail grids. Lines come from typed codes, the stock picker or the
 * Excel dialogs, and RefreshStock fills in their stock figures. Save runs SaveStockOut or
 * SaveStockIn, each inside one SQL transaction that is rolled back on any exception and reported
 * through strMessage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock out: a transfer of goods from this branch to another branch (iMode 0), and stock in:
    /// the receiving branch takes a transfer sent to it into its stock (iMode 1).
    /// The transfer is written to SOut/SOutD/SOutSN/SOutExpire, the lots it took to SOutStock;
    /// the receipt adds them to Stock of the receiving branch as bill type 2 (โอนต่างสาขา).
    /// </summary>
    public partial class fStockOut : Form
    {
        /// <summary>
        /// Gives the connection string, the branch number, feature flags and number formats.
        /// fStockOut_Load reads it at once, so it has to be assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Officer number written to SOut as creator and updater on stock out, and as receiver and
        /// updater on stock in.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// fStockOut_Load reads this to choose which controls to enable and which list to fill, so
        /// it has to be set before the form loads.
        /// </summary>
        public int iMode = 0;   // 0 = Stock Out (นำสินค้าออก), 1 = Stock In (รับสินค้าเข้า)

        /// <summary>
        /// Holds the document lines, one row per Item. The same DataSet object is handed to the
        /// stock picker and to the serial dialog.
        /// </summary>
        public DataSet SOutDDataSet = new DataSet();
        /// <summary>
        /// Holds every serial row of the document for all lines. SNShowDataSet holds copies of only
        /// the current line's rows.
        /// </summary>
        public DataSet SOutSNDataSet = new DataSet();
        public DataSet SNShowDataSet = new DataSet();
        /// <summary>
        /// Holds every expiry row of the document, keyed by Item. ExpireShowDataSet holds the
        /// copies for the current line.
        /// </summary>
        public DataSet ExpireDataSet = new DataSet();
        public DataSet ExpireShowDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();
        /// <summary>
        /// Holds the transfers waiting to be received. Its row order is the cbSOut index, which the
        /// selection handler and SaveStockIn use to find a document.
        /// </summary>
        public DataSet SOutListDataSet = new DataSet();

        /// <summary>
        /// Number of stock units the current line allows serials for, which is Number ×
        /// NumSPerLUnit. ShowSerialNumber recomputes it.
        /// </summary>
        public decimal dMaxSerial = 0;
        /// <summary>
        /// Set to true after any successful save. Nothing in this form resets it.
        /// </summary>
        public bool bIsSave = false;
        /// <summary>ID of the transfer saved (mode 0) or received (mode 1) last.</summary>
        public long m_lSOutID = 0;

        public fStockOut()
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

        /// <summary>
        /// InitialDataSet has to run first, because LoadSOutList calls ClearDocument, and
        /// ClearDocument uses the tables and grids that InitialDataSet creates.
        /// </summary>
        private void fStockOut_Load(object sender, System.EventArgs e)
        {
            InitialDataSet();
            lbBranchName.Text = myClass.GetThisBranchName();
            LoadBranch();
            // Stock In only shows a document that was already sent. Every editing control is
            // therefore disabled, and the list of transfers to receive is loaded instead.
            if (iMode == 1)
            {
                this.Text = "Stock In (รับสินค้าเข้า)";
                cbBranchTo.Enabled = false;
                tbAutoInput.Enabled = false;
                btAddFromStock.Enabled = false;
                btAddFromExcel.Enabled = false;
                btAddFromExcelMultiBranch.Enabled = false;
                btAddSN.Enabled = false;
                btAddExpire.Enabled = false;
                btDelete.Enabled = false;
                tbComment.ReadOnly = true;
                LoadSOutList();
            }
            else
            {
                this.Text = "Stock Out (นำสินค้าออก)";
                // Stock Out chooses its target in cbBranchTo, so the transfer list stays disabled.
                // The serial and expiry buttons follow the myClass feature flags.
                cbSOut.Enabled = false;
                btAddSN.Enabled = myClass.bCanUseSerial;
                btAddExpire.Enabled = myClass.bCanUseProductExpire;
            }
        }

        private void InitialDataSet()
        {
            // Number is in the line's unit (LUnit). NumSPerLUnit is the number of stock units in
            // one LUnit. NumStock, NumStockNS and NumStockS are this branch's stock in stock
            // units: the total, the units without serials and the units with serials.
            DataTable t = new DataTable("SOutD");
            t.Columns.Add("Item", typeof(int));
            t.Columns.Add("PN", typeof(int));
            t.Columns.Add("ProductCode", typeof(string));
            t.Columns.Add("Barcode", typeof(string));
            t.Columns.Add("ProductName", typeof(string));
            t.Columns.Add("ProductColorName", typeof(string));
            t.Columns.Add("ProductSizeName", typeof(string));
            t.Columns.Add("Number", typeof(decimal));
            t.Columns.Add("LUnit", typeof(string));
            t.Columns.Add("NumSPerLUnit", typeof(decimal));
            t.Columns.Add("NumStock", typeof(decimal));
            t.Columns.Add("NumStockNS", typeof(decimal));
            t.Columns.Add("NumStockS", typeof(decimal));
            t.Columns.Add("AllowDecimal", typeof(bool));
            SOutDDataSet.Tables.Add(t);

            SOutSNDataSet.Tables.Add(NewSNTable());
            SNShowDataSet.Tables.Add(NewSNTable());
            ExpireDataSet.Tables.Add(NewExpireTable());
            ExpireShowDataSet.Tables.Add(NewExpireTable());

            // Each RetrieveStructure call follows its SetDataBinding and builds the grid's columns
            // from the table schema. The RootTable.Columns lookups below depend on those columns
            // existing.
            dtGProduct.SetDataBinding(SOutDDataSet, "SOutD");
            dtGProduct.RetrieveStructure();
            dtGSerial.SetDataBinding(SNShowDataSet, "SOutSN");
            dtGSerial.RetrieveStructure();
            dtGExpire.SetDataBinding(ExpireShowDataSet, "Expire");
            dtGExpire.RetrieveStructure();

            // Every decimal column gets the configured decimal format and right alignment,
            // including the columns hidden below.
            foreach (DataColumn dc in SOutDDataSet.Tables["SOutD"].Columns)
            {
                if (dc.DataType == typeof(decimal))
                {
                    dtGProduct.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
            }
            dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProduct.RootTable.Columns["Barcode"].Caption = "Barcode";
            dtGProduct.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["NumStock"].Caption = "จำนวนใน Stock";
            // These columns stay in the table for calculations and saving, but the user does not
            // see them.
            dtGProduct.RootTable.Columns["PN"].Visible = false;
            dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGProduct.RootTable.Columns["NumStockNS"].Visible = false;
            dtGProduct.RootTable.Columns["NumStockS"].Visible = false;
            dtGProduct.RootTable.Columns["AllowDecimal"].Visible = false;

            dtGSerial.RootTable.Columns["Item"].Visible = false;
            dtGSerial.RootTable.Columns["PN"].Visible = false;
            dtGSerial.RootTable.Columns["ProductColorID"].Visible = false;
            dtGSerial.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSerial.RootTable.Columns["ProductColorName"].Caption = "สี";

            dtGExpire.RootTable.Columns["Item"].Visible = false;
            dtGExpire.RootTable.Columns["PN"].Visible = false;
            dtGExpire.RootTable.Columns["Expire"].FormatString = "dd / MM / yyyy";
            dtGExpire.RootTable.Columns["Number"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
        }

        /// <summary>
        /// Column order matters because rows are added by position elsewhere: ShowSerialNumber
        /// copies ItemArray, and cbSOut_SelectedIndexChanged passes a value list. Adding or moving
        /// a column means changing those calls too.
        /// </summary>
        private DataTable NewSNTable()
        {
            DataTable t = new DataTable("SOutSN");
            t.Columns.Add("Item", typeof(int));
            t.Columns.Add("PN", typeof(int));
            t.Columns.Add("SN", typeof(string));
            t.Columns.Add("ProductColorID", typeof(int));
            t.Columns.Add("ProductColorName", typeof(string));
            return t;
        }

        /// <summary>
        /// Column order matters for the same reason as NewSNTable: ShowExpire and
        /// cbSOut_SelectedIndexChanged add rows by position.
        /// </summary>
        private DataTable NewExpireTable()
        {
            DataTable t = new DataTable("Expire");
            t.Columns.Add("Item", typeof(int));
            t.Columns.Add("PN", typeof(int));
            t.Columns.Add("Expire", typeof(DateTime));
            t.Columns.Add("LotNumber", typeof(string));
            t.Columns.Add("Number", typeof(decimal));
            return t;
        }

        private void LoadBranch()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            // Lists every branch except this one, so a transfer cannot name its own branch as its
            // target. Fill opens and closes the connection by itself.
            SqlDataAdapter da = new SqlDataAdapter("SELECT BranchNumber,RTRIM(BranchName) AS 'BranchName' FROM Branch WHERE BranchNumber <> @BranchNumber ORDER BY BranchNumber", conn);
            da.SelectCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            // Clearing first stops a second load from appending the same branches again.
            BranchDataSet.Clear();
            da.Fill(BranchDataSet, "Branch");
            cbBranchTo.DataSource = BranchDataSet.Tables["Branch"];
            cbBranchTo.DisplayMember = "BranchName";
            cbBranchTo.ValueMember = "BranchNumber";
            // Leaves no branch chosen. btSave_Click refuses to save until the user picks one.
            cbBranchTo.SelectedIndex = -1;
        }

        /// <summary>Stock in: the transfers sent to this branch that are not received yet.</summary>
        private void LoadSOutList()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            // Returns only transfers addressed to this branch that are still unreceived (Receive =
            // 0) and have no Status, the same conditions that SaveStockIn's UPDATE checks. DocName
            // joins the document number and the sending branch, for example "15 : North".
            SqlDataAdapter da = new SqlDataAdapter("SELECT SOut.ID,SOut.BranchNumber,SOut.DocNumber,RTRIM(Branch.BranchName) AS 'BranchName',SOut.DateTime,SOut.Comment,"
                + "CAST(SOut.DocNumber AS nvarchar(20)) + ' : ' + RTRIM(Branch.BranchName) AS 'DocName' "
                + "FROM SOut LEFT OUTER JOIN Branch ON SOut.BranchNumber = Branch.BranchNumber "
                + "WHERE SOut.BranchTo = @BranchNumber AND SOut.Receive = 0 AND SOut.Status IS NULL ORDER BY SOut.ID", conn);
            da.SelectCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            SOutListDataSet.Clear();
            da.Fill(SOutListDataSet, "SOut");
            // Setting DataSource and SelectedIndex raises SelectedIndexChanged. The handler is
            // detached during rebinding so that no document is loaded part way through, and it is
            // attached again once nothing is selected.
            cbSOut.SelectedIndexChanged -= cbSOut_SelectedIndexChanged;
            cbSOut.DataSource = SOutListDataSet.Tables["SOut"];
            cbSOut.DisplayMember = "DocName";
            cbSOut.ValueMember = "ID";
            cbSOut.SelectedIndex = -1;
            cbSOut.SelectedIndexChanged += cbSOut_SelectedIndexChanged;
            // Clears the previous document, for example the one just received, from the grids and
            // totals.
            ClearDocument();
        }

        private void ClearDocument()
        {
            // The three data tables are emptied first. The show tables and labels are then rebuilt
            // from them; CurrentItem is -1 once the grid is empty, so the detail views come out
            // empty.
            SOutDDataSet.Tables["SOutD"].Rows.Clear();
            SOutSNDataSet.Tables["SOutSN"].Rows.Clear();
            ExpireDataSet.Tables["Expire"].Rows.Clear();
            tbComment.Text = "";
            ShowSerialNumber();
            ShowExpire();
            lbNumberItems.Text = "0 รายการ";
            CalculateTotalUnit();
        }

        private void cbSOut_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The index is below 0 while the list is being rebound or is empty. The mode check
            // keeps this handler from doing anything in Stock Out.
            if (iMode != 1 || cbSOut.SelectedIndex < 0)
            {
                return;
            }
            // The combo index equals the row index because cbSOut is bound directly to this table
            // in its original order.
            DataRow doc = SOutListDataSet.Tables["SOut"].Rows[cbSOut.SelectedIndex];
            long lID = Convert.ToInt64(doc["ID"]);
            long lBranchFrom = Convert.ToInt64(doc["BranchNumber"]);
            ClearDocument();
            tbComment.Text = doc["Comment"] == DBNull.Value ? "" : Convert.ToString(doc["Comment"]);

            // A transfer is identified by its ID together with the sending branch's number, so all
            // three queries below use both parameters. Each Fill opens and closes the connection
            // by itself.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.Parameters.AddWithValue("@ID", lID);
            cmd.Parameters.AddWithValue("@BranchNumber", lBranchFrom);
            DataTable d = new DataTable();
            cmd.CommandText = "SELECT SOutD.Item,SOutD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',SOutD.Number,RTRIM(SOutD.LUnit) AS 'LUnit',SOutD.NumSPerLUnit,Product.AllowDecimal "
                + "FROM SOutD LEFT OUTER JOIN Product ON SOutD.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE SOutD.ID = @ID AND SOutD.BranchNumber = @BranchNumber ORDER BY SOutD.Item";
            new SqlDataAdapter(cmd).Fill(d);
            foreach (DataRow r in d.Rows)
            {
                DataRow n = SOutDDataSet.Tables["SOutD"].NewRow();
                foreach (string c in new string[] { "Item", "PN", "ProductCode", "Barcode", "ProductName", "ProductColorName", "ProductSizeName", "Number", "LUnit", "NumSPerLUnit" })
                {
                    // Missing joined names, such as a product without a color, become empty text
                    // instead of DBNull.
                    n[c] = r[c] == DBNull.Value ? (object)"" : r[c];
                }
                // AllowDecimal is read as a number from SQL: any non-zero value means decimals are
                // allowed, and NULL means they are not.
                n["AllowDecimal"] = r["AllowDecimal"] != DBNull.Value && Convert.ToInt32(r["AllowDecimal"]) != 0;
                // Stock In reads no stock figures. The zeros keep the numeric columns filled for
                // formatting and calculations.
                n["NumStock"] = 0; n["NumStockNS"] = 0; n["NumStockS"] = 0;
                SOutDDataSet.Tables["SOutD"].Rows.Add(n);
            }
            d = new DataTable();
            cmd.CommandText = "SELECT SOutSN.Item,SOutSN.PN,RTRIM(SOutSN.SN) AS 'SN',SOutSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM SOutSN "
                + "LEFT OUTER JOIN ProductColor ON SOutSN.ProductColorID = ProductColor.ID WHERE SOutSN.ID = @ID AND SOutSN.BranchNumber = @BranchNumber";
            new SqlDataAdapter(cmd).Fill(d);
            foreach (DataRow r in d.Rows)
            {
                // The values must follow NewSNTable's column order: Item, PN, SN, ProductColorID,
                // ProductColorName.
                SOutSNDataSet.Tables["SOutSN"].Rows.Add(r["Item"], r["PN"], r["SN"], r["ProductColorID"], r["ProductColorName"]);
            }
            d = new DataTable();
            cmd.CommandText = "SELECT Item,PN,Expire,RTRIM(LotNumber) AS 'LotNumber',Number FROM SOutExpire WHERE ID = @ID AND BranchNumber = @BranchNumber";
            new SqlDataAdapter(cmd).Fill(d);
            foreach (DataRow r in d.Rows)
            {
                // The values must follow NewExpireTable's column order: Item, PN, Expire,
                // LotNumber, Number.
                ExpireDataSet.Tables["Expire"].Rows.Add(r["Item"], r["PN"], r["Expire"], r["LotNumber"], r["Number"]);
            }
            dtGProduct.AutoSizeColumns();
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
            // The totals and the two detail views are refreshed once all three tables are filled.
            // The detail views filter by whichever grid row is current now.
            CalculateTotalUnit();
            ShowSerialNumber();
            ShowExpire();
        }

        private void tbAutoInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is Enter, which submits the code. Handled stops the key from reaching
            // the text box. Blank input is ignored, and the box is emptied whether or not the
            // product is found.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                if (tbAutoInput.Text.Trim() != "")
                {
                    AddProductByCode(tbAutoInput.Text.Trim());
                    tbAutoInput.Text = "";
                }
            }
        }

        /// <summary>
        /// Adds one stock unit of the product whose barcode or product code is typed; a product
        /// already on the last line gets one more.
        /// </summary>
        public bool AddProductByCode(string strCode)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // Matches the text against either the barcode or the product code. SUnit becomes the
            // new line's unit.
            cmd.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.AllowDecimal "
                + "FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                + "WHERE Product.Barcode = @Code OR Product.ProductCode = @Code";
            cmd.Parameters.AddWithValue("@Code", strCode);
            DataTable d = new DataTable();
            new SqlDataAdapter(cmd).Fill(d);
            // For an unknown code the user gets a warning, the document stays unchanged and the
            // method returns false.
            if (d.Rows.Count == 0)
            {
                MessageBox.Show("ไม่พบสินค้า รหัส / Barcode = " + strCode + " !", "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // If several products share the code, the first row returned is used.
            DataRow p = d.Rows[0];
            long lPN = Convert.ToInt64(p["PN"]);
            DataTable t = SOutDDataSet.Tables["SOutD"];
            // Matches any line of this product that was entered in single stock units
            // (NumSPerLUnit 1), wherever it is in the table. Lines in larger units are left alone.
            // For example, scanning the same code twice gives one line with Number 2, even when a
            // line of boxes of that product exists.
            DataRow[] same = t.Select("PN = " + lPN + " AND NumSPerLUnit = 1");
            if (same.Length > 0)
            {
                same[0]["Number"] = Convert.ToDecimal(same[0]["Number"]) + 1;
            }
            else
            {
                DataRow n = t.NewRow();
                // NextItem gives an Item number that no other line of the document uses.
                n["Item"] = NextItem();
                n["PN"] = lPN;
                foreach (string c in new string[] { "ProductCode", "Barcode", "ProductName", "ProductColorName", "ProductSizeName" })
                {
                    n[c] = p[c] == DBNull.Value ? "" : Convert.ToString(p[c]);
                }
                n["Number"] = 1;
                n["LUnit"] = p["SUnit"] == DBNull.Value ? "" : Convert.ToString(p["SUnit"]);
                // A scanned item is always counted in stock units: one unit per LUnit, and LUnit
                // is the product's SUnit.
                n["NumSPerLUnit"] = 1;
                n["NumStock"] = 0; n["NumStockNS"] = 0; n["NumStockS"] = 0;
                n["AllowDecimal"] = p["AllowDecimal"] != DBNull.Value && Convert.ToInt32(p["AllowDecimal"]) != 0;
                t.Rows.Add(n);
            }
            // RefreshStock rereads the stock of every line, so a new line gets its NumStock
            // figures before any check reads them.
            RefreshStock();
            dtGProduct.AutoSizeColumns();
            // Moves the grid to the last row. That row is the new line when one was added, but it
            // may be another line when an existing line was increased.
            dtGProduct.Row = dtGProduct.RowCount - 1;
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
            CalculateTotalUnit();
            return true;
        }

        private long NextItem()
        {
            // Returns the highest Item plus one, or 1 when the table is empty; for example, Items
            // 1, 2 and 5 give 6. Deleting the last line lets its number be used again.
            long l = 0;
            foreach (DataRow r in SOutDDataSet.Tables["SOutD"].Rows)
            {
                l = Math.Max(l, Convert.ToInt64(r["Item"]));
            }
            return l + 1;
        }

        /// <summary>Reads this branch's stock of every product on the document (in stock units).</summary>
        public void RefreshStock()
        {
            // One open connection and one command serve all lines; only the @PN value changes per
            // row.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT SUM(Number) AS 'Number',SUM(NumberNS) AS 'NumberNS',SUM(NumberS) AS 'NumberS' FROM Stock WHERE BranchNumber = @BranchNumber AND PN = @PN";
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            SqlParameter pPN = cmd.Parameters.Add("@PN", SqlDbType.Int);
            conn.Open();
            foreach (DataRow r in SOutDDataSet.Tables["SOutD"].Rows)
            {
                pPN.Value = Convert.ToInt32(r["PN"]);
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    // An aggregate query without GROUP BY always returns one row. Its sums are
                    // NULL when the product has no stock here, and NULL is read as 0. For example,
                    // lots of 20 and 5 units give NumStock 25. Two lines of the same product both
                    // receive the product's full totals.
                    if (rd.Read())
                    {
                        r["NumStock"] = rd.IsDBNull(0) ? 0 : rd.GetDecimal(0);
                        r["NumStockNS"] = rd.IsDBNull(1) ? 0 : rd.GetDecimal(1);
                        r["NumStockS"] = rd.IsDBNull(2) ? 0 : rd.GetDecimal(2);
                    }
                }
            }
            conn.Close();
        }

        public void CalculateTotalUnit()
        {
            // Adds Number × NumSPerLUnit for every line to give a total in stock units. For
            // example, a line of 3 boxes of 12 and a line of 5 single units give 36 + 5 = 41.
            decimal d = 0;
            foreach (DataRow r in SOutDDataSet.Tables["SOutD"].Rows)
            {
                d += Convert.ToDecimal(r["Number"]) * Convert.ToDecimal(r["NumSPerLUnit"]);
            }
            lbTotalUnit.Text = "รวม " + d.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " หน่วย";
        }

        /// <summary>Sum of the expiry quantities entered for one line (in stock units).</summary>
        public decimal GetNumExpireInRowFromSOutDDataSet(long lItem)
        {
            // Adds the Number of every expiry row whose Item matches, and returns 0 when the line
            // has none. For example, rows of 4 and 6 give 10.
            decimal d = 0;
            foreach (DataRow r in ExpireDataSet.Tables["Expire"].Select("Item = " + lItem))
            {
                d += Convert.ToDecimal(r["Number"]);
            }
            return d;
        }

        private long CurrentItem()
        {
            // Returns -1 when the grid is empty or has no current row. Items start at 1, so
            // filtering by -1 matches nothing and the detail views come out empty.
            if (dtGProduct.RowCount <= 0 || dtGProduct.Row < 0)
            {
                return -1;
            }
            return Convert.ToInt64(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
        }

        /// <summary>Shows the serial numbers of the current line.</summary>
        public void ShowSerialNumber()
        {
            // Copies the current line's serial rows into the show table and recomputes dMaxSerial.
            // For example, a line of 2 × 12 gives dMaxSerial 24, and the label shows the number of
            // serials entered against 24.
            long lItem = CurrentItem();
            DataTable show = SNShowDataSet.Tables["SOutSN"];
            show.Rows.Clear();
            foreach (DataRow r in SOutSNDataSet.Tables["SOutSN"].Select("Item = " + lItem))
            {
                show.Rows.Add(r.ItemArray);
            }
            // The limit is reset to 0 first, so that when no line is current the old line's limit
            // does not remain.
            dMaxSerial = 0;
            if (lItem >= 0)
            {
                DataRow[] d = SOutDDataSet.Tables["SOutD"].Select("Item = " + lItem);
                if (d.Length > 0)
                {
                    dMaxSerial = Convert.ToDecimal(d[0]["Number"]) * Convert.ToDecimal(d[0]["NumSPerLUnit"]);
                }
            }
            lbNumberItems2.Text = show.Rows.Count.ToString() + " / " + dMaxSerial.ToString(myClass.GetDecimalPlacesFormatString()) + " SN";
        }

        public void ShowExpire()
        {
            long lItem = CurrentItem();
            DataTable show = ExpireShowDataSet.Tables["Expire"];
            show.Rows.Clear();
            // Adds copies of the current line's expiry rows, so editing the show grid does not
            // change ExpireDataSet itself.
            foreach (DataRow r in ExpireDataSet.Tables["Expire"].Select("Item = " + lItem))
            {
                show.Rows.Add(r.ItemArray);
            }
        }

        private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
        {
            // Keeps both detail grids in step with the line the user moves to.
            ShowSerialNumber();
            ShowExpire();
        }

        private void btAddFromStock_Click(object sender, System.EventArgs e)
        {
            // Opens the stock picker modally in its mode 3. It receives this form and the same
            // SOutDDataSet and SOutSNDataSet objects, so any row it puts there appears in this
            // form's bound grid.
            fStock f = new fStock();
            f.fPStockOut = this;
            f.iMode = 3;
            f.WindowState = FormWindowState.Normal;
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            f.dtSearchDate = DateTime.Now;
            f.SOutDDataSet = this.SOutDDataSet;
            f.SOutSNDataSet = this.SOutSNDataSet;
            f.ShowDialog();
            // After the dialog closes, the stock figures are reread. The count label and the total
            // are updated only when the document has lines.
            RefreshStock();
            if (dtGProduct.RowCount > 0)
            {
                lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                CalculateTotalUnit();
                dtGProduct.Focus();
            }
        }

        private void btAddFromExcel_Click(object sender, System.EventArgs e)
        {
            // Opens the Excel import dialog modally and gives it this form as fParent.
            fStockOutAddFromExcelFile f = new fStockOutAddFromExcelFile();
            f.fParent = this;
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            f.ShowDialog();
        }

        /// <summary>Transfers to several branches at once from one Excel file (each row names its branch); a window of the main program of its own.</summary>
        private void btAddFromExcelMultiBranch_Click(object sender, System.EventArgs e)
        {
            // Opens the window without a modal wait, as another child of the same MDI parent. It
            // is given none of this form's data sets.
            fStockOutMultiBranchFromExcel f = new fStockOutMultiBranchFromExcel();
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            f.fPMain = this.MdiParent as fMain;
            f.MdiParent = this.MdiParent;
            f.Show();
        }

        private void btAddSN_Click(object sender, System.EventArgs e)
        {
            // A line has to be current before serials can be added.
            if (dtGProduct.RowCount <= 0 || dtGProduct.Row < 0)
            {
                MessageBox.Show("กรุณาเลือกรายการสินค้า ก่อนกดปุ่ม Add SN !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Janus.Windows.GridEX.GridEXRow row = dtGProduct.GetRow(dtGProduct.Row);
            // NumStockS comes from RefreshStock and has to be above 0, meaning this branch holds
            // serial-tracked units of the product.
            if (Convert.ToDecimal(row.Cells["NumStockS"].Value) <= 0)
            {
                MessageBox.Show("รายการที่เลือก ไม่มี Serial Number !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Refreshed before the dialog opens, so that the show table and dMaxSerial match the
            // chosen line.
            ShowSerialNumber();
            fStockSerial f = new fStockSerial();
            f.lbBranchName.Text = myClass.GetThisBranchName();
            f.lbPN.Text = Convert.ToInt32(row.Cells["PN"].Value).ToString();
            f.lbName.Text = Convert.ToString(row.Cells["ProductName"].Value).TrimEnd();
            f.lbNumber.Text = Convert.ToDecimal(row.Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbNumberNS.Text = Convert.ToDecimal(row.Cells["NumStockNS"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbNumberS.Text = Convert.ToDecimal(row.Cells["NumStockS"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // All three unit labels show the product's stock unit, because the stock figures are
            // counted in stock units.
            f.lbSUnit1.Text = myClass.GetProductSUnitName(Convert.ToInt32(f.lbPN.Text));
            f.lbSUnit2.Text = f.lbSUnit1.Text;
            f.lbSUnit3.Text = f.lbSUnit1.Text;
            f.iMode = 5;    // Show Serial Number from SOutSN (fStockSerial)
            f.fPStockOut = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.SOutDDataSet = SOutDDataSet;
            f.SOutSNDataSet = SOutSNDataSet;
            f.ShowDialog();
            // Rebuilt after the dialog closes, so the grid and the count label show the current
            // contents of SOutSNDataSet.
            ShowSerialNumber();
        }

        private void btAddExpire_Click(object sender, System.EventArgs e)
        {
            if (dtGProduct.RowCount <= 0 || dtGProduct.Row < 0)
            {
                MessageBox.Show("กรุณาเลือกรายการสินค้า ก่อนกดปุ่ม Add Expire !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Janus.Windows.GridEX.GridEXRow row = dtGProduct.GetRow(dtGProduct.Row);
            ShowExpire();
            fStockOutAddExpire f = new fStockOutAddExpire();
            f.fPStockOut = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lbProductName.Text = Convert.ToString(row.Cells["ProductName"].Value).TrimEnd();
            f.SOutDDataSet = SOutDDataSet;
            f.ExpireDataSet = ExpireDataSet;
            f.ExpireShowDataSet = ExpireShowDataSet;
            // Sets the upper limit for the expiry quantities in stock units, Number ×
            // NumSPerLUnit; for example, 3 × 12 = 36.
            f.m_dMaxExpire = Convert.ToDecimal(row.Cells["Number"].Value) * Convert.ToDecimal(row.Cells["NumSPerLUnit"].Value);
            f.ShowDialog();
            ShowExpire();
        }

        private void btDelete_Click(object sender, System.EventArgs e)
        {
            if (dtGProduct.SelectedItems.Count <= 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // The Item numbers are collected before anything is deleted, because deleting rows
            // shifts grid positions. Deleting by Item also removes the line's serial and expiry
            // rows.
            long[] items = new long[dtGProduct.SelectedItems.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = Convert.ToInt64(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Item"].Value);
            }
            foreach (long l in items)
            {
                foreach (DataRow r in SOutDDataSet.Tables["SOutD"].Select("Item = " + l)) r.Delete();
                foreach (DataRow r in SOutSNDataSet.Tables["SOutSN"].Select("Item = " + l)) r.Delete();
                foreach (DataRow r in ExpireDataSet.Tables["Expire"].Select("Item = " + l)) r.Delete();
            }
            // Delete only marks rows as Deleted. AcceptChanges removes them, so later loops that
            // read row values, such as CalculateTotalUnit and SaveStockOut, do not meet deleted
            // rows, whose values cannot be read.
            SOutDDataSet.AcceptChanges();
            SOutSNDataSet.AcceptChanges();
            ExpireDataSet.AcceptChanges();
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
            CalculateTotalUnit();
            ShowSerialNumber();
            ShowExpire();
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btSave_Click(object sender, System.EventArgs e)
        {
            string strMessage = "";
            bool bOK;
            if (iMode == 1)
            {
                // Stock In needs only a chosen transfer. Stock Out needs a target branch and at
                // least one line; quantities and stock are checked later, in SaveStockOut.
                if (cbSOut.SelectedIndex < 0)
                {
                    MessageBox.Show("กรุณาเลือกใบโอนสินค้า ที่ต้องการรับเข้า ก่อนกดปุ่ม Save !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                bOK = SaveStockIn(ref strMessage);
            }
            else
            {
                if (cbBranchTo.SelectedIndex < 0)
                {
                    MessageBox.Show("กรุณาเลือกสาขาที่จะโอนสินค้าไป ก่อนกดปุ่ม Save !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cbBranchTo.Focus();
                    return;
                }
                if (SOutDDataSet.Tables["SOutD"].Rows.Count == 0)
                {
                    MessageBox.Show("กรุณาเพิ่มรายการสินค้า ที่ต้องการโอนออก ก่อนกดปุ่ม Save !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbAutoInput.Focus();
                    return;
                }
                bOK = SaveStockOut(ref strMessage);
            }
            if (bOK)
            {
                bIsSave = true;
                MessageBox.Show((iMode == 1 ? "รับสินค้าเข้า" : "โอนสินค้าออก") + " เรียบร้อยแล้ว\nเลขที่ใบโอน = " + m_lSOutID, "Information message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Stock In reloads the list, so the transfer just received drops out because
                // Receive is now 1. Stock Out clears the document and the target branch for the
                // next transfer.
                if (iMode == 1)
                {
                    LoadSOutList();
                }
                else
                {
                    ClearDocument();
                    cbBranchTo.SelectedIndex = -1;
                }
            }
            else
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private static string SqlDate(DateTime dt)
        {
            // Joins month, day and year with hyphens and no leading zeros. SaveStockIn puts this
            // text into its SQL as CanUseTime.
            return dt.Month + "-" + dt.Day + "-" + dt.Year;
        }

        /// <summary>Adds a quantity taken from one stock lot to the transfer's SOutStock.</summary>
        private void AddSOutStock(SqlCommand cmd, long lID, long lBillType, long lBillNumber, long lPN, decimal dNumber, decimal dBuyPrice, decimal dVat, DateTime dtCanUse)
        {
            // Adds stock to an SOutStock row identified by transfer ID, this branch, the lot's
            // bill type and bill number, and PN. Only when no row matched does it insert a new one
            // with price, VAT and date. For example, two serials from the same lot give 1 and then
            // 2. It runs inside the caller's transaction through cmd, and it clears cmd's
            // parameters, so the caller has to add its own again afterwards.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@ID", lID);
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cmd.Parameters.AddWithValue("@BillType", lBillType);
            cmd.Parameters.AddWithValue("@BillNumber", lBillNumber);
            cmd.Parameters.AddWithValue("@PN", lPN);
            cmd.Parameters.AddWithValue("@Number", dNumber);
            cmd.Parameters.AddWithValue("@BuyPrice", dBuyPrice);
            cmd.Parameters.AddWithValue("@Vat", dVat);
            cmd.Parameters.AddWithValue("@CanUseTime", dtCanUse.Date);
            cmd.CommandText = "UPDATE SOutStock SET Number = Number + @Number WHERE ID = @ID AND BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN";
            if (cmd.ExecuteNonQuery() == 0)
            {
                cmd.CommandText = "INSERT INTO SOutStock(ID,BranchNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime) VALUES(@ID,@BranchNumber,@BillType,@BillNumber,@PN,@Number,@BuyPrice,@Vat,@CanUseTime)";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Saves the transfer: SOut, SOutD, SOutSN, SOutExpire; takes the serials' lots and then the
        /// oldest lots without serials (CanUseTime ascending) out of this branch's Stock into SOutStock.
        /// </summary>
        private bool SaveStockOut(ref string strMessage)
        {
            // Rereads the stock so the check below uses current figures, not the ones read when
            // the lines were added.
            RefreshStock();
            DataTable d = SOutDDataSet.Tables["SOutD"];
            // totals per product in stock units
            System.Collections.Generic.Dictionary<long, decimal> total = new System.Collections.Generic.Dictionary<long, decimal>();
            // Adds up each product's quantity over all its lines before anything is written.
            foreach (DataRow r in d.Rows)
            {
                long lPN = Convert.ToInt64(r["PN"]);
                decimal n = Convert.ToDecimal(r["Number"]);
                if (n <= 0)
                {
                    strMessage = "สินค้า " + r["ProductName"] + "\nจำนวนต้องมากกว่า 0 !";
                    return false;
                }
                // Converts the quantity to stock units and rounds it to the configured decimal
                // places by formatting it and parsing it back. For example, 2 boxes of 12 add 24
                // to the product's total.
                n = Convert.ToDecimal((n * Convert.ToDecimal(r["NumSPerLUnit"])).ToString(myClass.GetDecimalPlacesFormatString()));
                total[lPN] = (total.ContainsKey(lPN) ? total[lPN] : 0) + n;
            }
            foreach (DataRow r in d.Rows)
            {
                long lPN = Convert.ToInt64(r["PN"]);
                // The check uses the product's total across its lines. For example, 10 single
                // units plus 1 box of 12 make 22 and fail against a stock of 20, even though each
                // line fits alone.
                if (total[lPN] > Convert.ToDecimal(r["NumStock"]))
                {
                    strMessage = "สินค้า " + r["ProductName"] + "\nใน Stock มีเหลือ = " + Convert.ToDecimal(r["NumStock"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                        + "\nมีไม่พอที่จะโอนออก !";
                    return false;
                }
            }

            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tr = null;
            try
            {
                conn.Open();
                // The new ID is the highest SOut ID plus one, or 1 when the table is empty. It is
                // read before the transaction starts.
                cmd.CommandText = "SELECT MAX(ID) AS 'MaxID' FROM SOut";
                object o = cmd.ExecuteScalar();
                long lID = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt64(o) + 1;

                // Every write from here to Commit belongs to this one transaction, so an exception
                // undoes all of them.
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;

                // DocNumber takes the same value as ID, and BillNumber is left NULL. Receive 0
                // puts the transfer on the target branch's Stock In list.
                cmd.CommandText = "INSERT INTO SOut(ID,BranchNumber,DocNumber,EditCount,BillNumber,BranchTo,OfficerNumber,Receive,ReceiveOfficer,DateTime,Comment,CONumber,UONumber,CTime,UTime) "
                    + "VALUES(@ID,@BranchNumber,@ID,0,NULL,@BranchTo,@Officer,0,0,GETDATE(),@Comment,@Officer,@Officer,GETDATE(),GETDATE())";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ID", lID);
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@BranchTo", Convert.ToInt64(cbBranchTo.SelectedValue));
                cmd.Parameters.AddWithValue("@Officer", lLoginONumber);
                cmd.Parameters.AddWithValue("@Comment", tbComment.Text.Trim() == "" ? (object)DBNull.Value : tbComment.Text.Trim());
                cmd.ExecuteNonQuery();

                foreach (DataRow r in d.Rows)
                {
                    // Each line is stored with its own unit and NumSPerLUnit, so the receiver sees
                    // the lines as they were entered.
                    cmd.CommandText = "INSERT INTO SOutD(ID,BranchNumber,Item,PN,Number,LUnit,NumSPerLUnit) VALUES(@ID,@BranchNumber,@Item,@PN,@Number,@LUnit,@NumSPerLUnit)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ID", lID);
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd.Parameters.AddWithValue("@Item", Convert.ToInt32(r["Item"]));
                    cmd.Parameters.AddWithValue("@PN", Convert.ToInt32(r["PN"]));
                    cmd.Parameters.AddWithValue("@Number", Convert.ToDecimal(r["Number"]));
                    cmd.Parameters.AddWithValue("@LUnit", Convert.ToString(r["LUnit"]));
                    cmd.Parameters.AddWithValue("@NumSPerLUnit", Convert.ToDecimal(r["NumSPerLUnit"]));
                    cmd.ExecuteNonQuery();
                }

                // serials: each takes one unit of the lot it came in with
                foreach (DataRow r in SOutSNDataSet.Tables["SOutSN"].Rows)
                {
                    long lPN = Convert.ToInt64(r["PN"]);
                    string strSN = Convert.ToString(r["SN"]).TrimEnd();
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd.Parameters.AddWithValue("@PN", lPN);
                    cmd.Parameters.AddWithValue("@SN", strSN);
                    // Finds the lot the serial is booked in, with that lot's price and VAT through
                    // the join. An unknown serial throws, and the whole transfer is rolled back.
                    cmd.CommandText = "SELECT StockSerial.BillType,StockSerial.BillNumber,StockSerial.CanUseTime,Stock.BuyPrice,Stock.PercentVat FROM StockSerial "
                        + "LEFT OUTER JOIN Stock ON StockSerial.BranchNumber = Stock.BranchNumber AND StockSerial.BillType = Stock.BillType AND StockSerial.BillNumber = Stock.BillNumber AND StockSerial.PN = Stock.PN "
                        + "WHERE StockSerial.BranchNumber = @BranchNumber AND StockSerial.PN = @PN AND StockSerial.SN = @SN";
                    long lBillType, lBillNumber; DateTime dtCanUse; decimal dPrice = 0, dVat = 0;
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        if (!rd.Read())
                        {
                            throw new Exception("ไม่พบ Serial Number = " + strSN + " ในคลังสินค้า !");
                        }
                        lBillType = rd.GetInt32(0); lBillNumber = rd.GetInt32(1); dtCanUse = rd.GetDateTime(2);
                        if (!rd.IsDBNull(3)) dPrice = rd.GetDecimal(3);
                        if (!rd.IsDBNull(4)) dVat = rd.GetDecimal(4);
                    }
                    // The lot's keys are added to the same parameter set, so the insert, delete
                    // and updates below can all use them.
                    cmd.Parameters.AddWithValue("@BillType", lBillType);
                    cmd.Parameters.AddWithValue("@BillNumber", lBillNumber);
                    cmd.Parameters.AddWithValue("@ID", lID);
                    cmd.Parameters.AddWithValue("@Item", Convert.ToInt32(r["Item"]));
                    cmd.Parameters.AddWithValue("@ProductColorID", r["ProductColorID"]);
                    cmd.Parameters.AddWithValue("@CanUseTime", dtCanUse);
                    cmd.CommandText = "INSERT INTO SOutSN(ID,BranchNumber,Item,PN,SN,ProductColorID,BillType,BillNumber,CanUseTime) VALUES(@ID,@BranchNumber,@Item,@PN,@SN,@ProductColorID,@BillType,@BillNumber,@CanUseTime)";
                    cmd.ExecuteNonQuery();
                    // The serial leaves StockSerial, its lot loses one unit from Number and
                    // NumberS, and the lot row is deleted once Number is 0 or below.
                    cmd.CommandText = "DELETE FROM StockSerial WHERE BranchNumber = @BranchNumber AND PN = @PN AND SN = @SN";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "UPDATE Stock SET Number = Number - 1,NumberS = NumberS - 1 WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "DELETE FROM Stock WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN AND Number <= 0";
                    cmd.ExecuteNonQuery();
                    AddSOutStock(cmd, lID, lBillType, lBillNumber, lPN, 1, dPrice, dVat, dtCanUse);
                    // Serial units count toward the product's total, so the next loop takes only
                    // the rest. For example, 5 units with 2 serials leave 3.
                    total[lPN] = total[lPN] - 1;
                }

                // the rest without serials, oldest lot first
                foreach (System.Collections.Generic.KeyValuePair<long, decimal> kv in total)
                {
                    long lPN = kv.Key;
                    decimal dNumber = kv.Value;
                    while (dNumber > 0)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                        cmd.Parameters.AddWithValue("@PN", lPN);
                        // Picks the oldest lot by CanUseTime that still has units without serials.
                        // If no such lot remains, the code throws and the transfer is rolled back.
                        cmd.CommandText = "SELECT TOP 1 BillType,BillNumber,NumberNS,BuyPrice,PercentVat,CanUseTime FROM Stock WHERE BranchNumber = @BranchNumber AND PN = @PN AND NumberNS > 0 ORDER BY CanUseTime ASC";
                        long lBillType, lBillNumber; decimal dStock, dPrice, dVat; DateTime dtCanUse;
                        using (SqlDataReader rd = cmd.ExecuteReader())
                        {
                            if (!rd.Read())
                            {
                                throw new Exception("สินค้า ID = " + lPN + " มีไม่พอที่จะโอนออก !");
                            }
                            lBillType = rd.GetInt32(0); lBillNumber = rd.GetInt32(1); dStock = rd.GetDecimal(2);
                            dPrice = rd.GetDecimal(3); dVat = rd.GetDecimal(4); dtCanUse = rd.GetDateTime(5);
                        }
                        // Takes the smaller of the remaining need and the lot's units without
                        // serials. For example, with 30 needed and lots of 20 and then 50, the
                        // first pass takes 20 and the second takes 10, leaving 40 in the second
                        // lot.
                        decimal dTake = Math.Min(dNumber, dStock);
                        AddSOutStock(cmd, lID, lBillType, lBillNumber, lPN, dTake, dPrice, dVat, dtCanUse);
                        // The parameters are added again because AddSOutStock cleared them.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                        cmd.Parameters.AddWithValue("@BillType", lBillType);
                        cmd.Parameters.AddWithValue("@BillNumber", lBillNumber);
                        cmd.Parameters.AddWithValue("@PN", lPN);
                        cmd.Parameters.AddWithValue("@Take", dTake);
                        cmd.CommandText = "UPDATE Stock SET Number = Number - @Take,NumberNS = NumberNS - @Take WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN";
                        cmd.ExecuteNonQuery();
                        // A lot is removed only when Number, which also counts serial units, has
                        // reached 0 or below.
                        cmd.CommandText = "DELETE FROM Stock WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN AND Number <= 0";
                        cmd.ExecuteNonQuery();
                        dNumber -= dTake;
                    }
                }

                // expiry lots
                foreach (DataRow r in ExpireDataSet.Tables["Expire"].Rows)
                {
                    // Each expiry row is copied to SOutExpire and subtracted from StockExpire by
                    // product, expiry date and lot number, and emptied StockExpire rows are
                    // deleted. These rows are separate from the Stock lots taken above.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ID", lID);
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd.Parameters.AddWithValue("@Item", Convert.ToInt32(r["Item"]));
                    cmd.Parameters.AddWithValue("@PN", Convert.ToInt32(r["PN"]));
                    cmd.Parameters.AddWithValue("@Expire", Convert.ToDateTime(r["Expire"]));
                    cmd.Parameters.AddWithValue("@LotNumber", Convert.ToString(r["LotNumber"]));
                    cmd.Parameters.AddWithValue("@Number", Convert.ToDecimal(r["Number"]));
                    cmd.CommandText = "INSERT INTO SOutExpire(BranchNumber,ID,Item,PN,Expire,LotNumber,Number) VALUES(@BranchNumber,@ID,@Item,@PN,@Expire,@LotNumber,@Number)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "UPDATE StockExpire SET Number = Number - @Number WHERE BranchNumber = @BranchNumber AND PN = @PN AND Expire = @Expire AND LotNumber = @LotNumber";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "DELETE FROM StockExpire WHERE BranchNumber = @BranchNumber AND PN = @PN AND Expire = @Expire AND LotNumber = @LotNumber AND Number <= 0";
                    cmd.ExecuteNonQuery();
                }

                tr.Commit();
                // Setting tr to null after Commit keeps the catch block from rolling back a
                // transaction that is already committed.
                tr = null;
                m_lSOutID = lID;
                return true;
            }
            catch (Exception ex)
            {
                // tr is null when the error came before BeginTransaction, for example while
                // reading the next ID, and nothing has been written at that point.
                if (tr != null)
                {
                    tr.Rollback();
                }
                strMessage = ex.Message;
                return false;
            }
            finally
            {
                // Closes the connection on every path, after success or failure.
                conn.Close();
            }
        }

        /// <summary>
        /// Receives the selected transfer: its lots (SOutStock) become this branch's Stock as bill
        /// type 2 with the transfer's ID as bill number, its serials StockSerial and its lots
        /// StockExpire; SOut is marked received.
        /// </summary>
        private bool SaveStockIn(ref string strMessage)
        {
            // Finds the document through the combo index, which matches the row order of the SOut
            // table.
            DataRow doc = SOutListDataSet.Tables["SOut"].Rows[cbSOut.SelectedIndex];
            long lID = Convert.ToInt64(doc["ID"]);
            long lBranchFrom = Convert.ToInt64(doc["BranchNumber"]);
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tr = null;
            try
            {
                conn.Open();
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                cmd.Parameters.AddWithValue("@ID", lID);
                cmd.Parameters.AddWithValue("@BranchFrom", lBranchFrom);
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@Officer", lLoginONumber);
                // Claims the transfer before anything else. The update matches only a transfer
                // that is still unreceived, not cancelled (Status NULL), and sent by that branch
                // to this one. With no match the code throws and rolls back, so a second receipt
                // of the same transfer stops here.
                cmd.CommandText = "UPDATE SOut SET Receive = 1,ReceiveTime = GETDATE(),ReceiveOfficer = @Officer,UONumber = @Officer,UTime = GETDATE() "
                    + "WHERE ID = @ID AND BranchNumber = @BranchFrom AND BranchTo = @BranchNumber AND Receive = 0 AND Status IS NULL";
                if (cmd.ExecuteNonQuery() == 0)
                {
                    throw new Exception("ใบโอนสินค้านี้ ถูกรับเข้าหรือยกเลิกไปแล้ว !");
                }

                DataTable lots = new DataTable();
                // Gives one row per product: its total units, its total cost (units × price over
                // the lots) and the highest VAT among its lots.
                cmd.CommandText = "SELECT PN,SUM(Number) AS 'Number',SUM(Number * BuyPrice) AS 'Cost',MAX(BuyPercentVat) AS 'Vat' FROM SOutStock WHERE ID = @ID AND BranchNumber = @BranchFrom GROUP BY PN";
                new SqlDataAdapter(cmd).Fill(lots);
                DataTable sn = new DataTable();
                cmd.CommandText = "SELECT PN,RTRIM(SN) AS 'SN',ProductColorID FROM SOutSN WHERE ID = @ID AND BranchNumber = @BranchFrom";
                new SqlDataAdapter(cmd).Fill(sn);
                DataTable ex = new DataTable();
                cmd.CommandText = "SELECT PN,Expire,LotNumber,Number FROM SOutExpire WHERE ID = @ID AND BranchNumber = @BranchFrom";
                new SqlDataAdapter(cmd).Fill(ex);

                foreach (DataRow r in lots.Rows)
                {
                    decimal dNumber = Convert.ToDecimal(r["Number"]);
                    // Counts the product's serials; they become NumberS and the remaining units
                    // become NumberNS. For example, 40 units with 3 serials give NumberNS 37 and
                    // NumberS 3.
                    decimal dS = sn.Select("PN = " + Convert.ToInt64(r["PN"])).Length;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd.Parameters.AddWithValue("@ID", lID);
                    cmd.Parameters.AddWithValue("@PN", Convert.ToInt32(r["PN"]));
                    cmd.Parameters.AddWithValue("@NumberNS", dNumber - dS);
                    cmd.Parameters.AddWithValue("@NumberS", dS);
                    cmd.Parameters.AddWithValue("@Number", dNumber);
                    // Uses the weighted average buy price. For example, lots of 10 at 5 and 30 at
                    // 9 give a cost of 320 over 40 units, which is 8. A zero total gives price 0
                    // instead of dividing by zero.
                    cmd.Parameters.AddWithValue("@BuyPrice", dNumber == 0 ? 0 : Convert.ToDecimal(r["Cost"]) / dNumber);
                    cmd.Parameters.AddWithValue("@Vat", Convert.ToDecimal(r["Vat"]));
                    // Bill type 2 with the transfer ID as bill number marks the new lot as coming
                    // from this transfer. Its CanUseTime is today's date, built by SqlDate.
                    cmd.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) "
                        + "VALUES(@BranchNumber,2,@ID,@PN,@NumberNS,@NumberS,@Number,@BuyPrice,@Vat,'" + SqlDate(DateTime.Now) + "')";
                    cmd.ExecuteNonQuery();
                }
                foreach (DataRow r in sn.Rows)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd.Parameters.AddWithValue("@ID", lID);
                    cmd.Parameters.AddWithValue("@PN", Convert.ToInt32(r["PN"]));
                    cmd.Parameters.AddWithValue("@SN", Convert.ToString(r["SN"]));
                    cmd.Parameters.AddWithValue("@ProductColorID", r["ProductColorID"]);
                    // Serials get the same bill type and bill number as their lot, so the
                    // StockSerial-to-Stock join in SaveStockOut can later find that lot on this
                    // branch.
                    cmd.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) VALUES(@BranchNumber,2,@ID,@PN,@SN,@ProductColorID,'" + SqlDate(DateTime.Now) + "')";
                    cmd.ExecuteNonQuery();
                }
                foreach (DataRow r in ex.Rows)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd.Parameters.AddWithValue("@PN", Convert.ToInt32(r["PN"]));
                    cmd.Parameters.AddWithValue("@Expire", Convert.ToDateTime(r["Expire"]));
                    cmd.Parameters.AddWithValue("@LotNumber", Convert.ToString(r["LotNumber"]));
                    cmd.Parameters.AddWithValue("@Number", Convert.ToDecimal(r["Number"]));
                    // Adds to an existing expiry row for the same product, expiry date and lot
                    // number. Only when no such row exists is a new one inserted.
                    cmd.CommandText = "UPDATE StockExpire SET Number = Number + @Number WHERE BranchNumber = @BranchNumber AND PN = @PN AND Expire = @Expire AND LotNumber = @LotNumber";
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "INSERT INTO StockExpire(BranchNumber,PN,Expire,LotNumber,Number) VALUES(@BranchNumber,@PN,@Expire,@LotNumber,@Number)";
                        cmd.ExecuteNonQuery();
                    }
                }
                tr.Commit();
                tr = null;
                m_lSOutID = lID;
                return true;
            }
            catch (Exception e1)
            {
                if (tr != null)
                {
                    tr.Rollback();
                }
                strMessage = e1.Message;
                return false;
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
