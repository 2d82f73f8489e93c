/*
 * Runs an inventory-count window. On load it reads access rights and fills the product-group,
 * brand and branch selectors from SQL Server. It also builds the empty in-memory tables and grid
 * layouts that the form works with. Load is the entry point and must run after the public myClass
 * field is set, because the connection string, permission checks, serial support and number
 * formats shown here all come from it. The grid helpers follow a fixed order: bind a DataSet to a
 * GridEX, retrieve its structure, then format, hide and caption columns by name. Totals, print
 * counters, fonts and string formats are fields shared across the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace ZenviTra {
    public partial class fInventoryCount: Form {
        /// <summary>
        /// Shared application context. The creator must assign it before the form loads, because
        /// Load dereferences it at once.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Label of the placeholder row with ID 0 that Load inserts at the top of the product-group
        /// list. The first entry of that combo box therefore stands for ID 0 rather than for a row
        /// read from the table.
        /// </summary>
        public const string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        /// <summary>
        /// Label of the ID 0 placeholder row that Load inserts at the top of the brand list, in the
        /// same way as the product-group placeholder.
        /// </summary>
        public const string tBrandName = "ไม่ระบุยี่ห้อสินค้า";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBranchName;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Stock grid. Its format, hide, caption and sort helpers below look up columns of the
        /// Stock table in StockDataSet, so that table must be bound and its structure retrieved
        /// before they run.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGStock;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGSN;
        private System.Windows.Forms.Label lbSerialNumber;
        public System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Label lbTotalNumStock;
        private System.Windows.Forms.Label lbTotalNumStockPre;
        private System.Windows.Forms.Label lbTotalNumCount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbTotalNumLost;
        private System.Windows.Forms.Label lbTotalNumLostPre;
        private System.Windows.Forms.Label lbTotalNumOver;
        private System.Windows.Forms.Label lbTotalNumOverPre;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbAutoInput;
        public System.Windows.Forms.TextBox tbNumber;
        public System.Windows.Forms.TextBox tbAutoInput;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllLostAndCopyToCB;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllOverAndCopyToCB;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Button btClearCountingData;
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpInventoryCount;
        private System.Windows.Forms.TabPage tpSNOver;
        private System.Windows.Forms.Label label3;
        public Janus.Windows.GridEX.GridEX dtGStockOver;
        public System.Windows.Forms.Label lbNumberItemsOver;
        public Janus.Windows.GridEX.GridEX dtGSNOver;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbNumberItemsSNOver;
        private System.Windows.Forms.Button btSymbol;
        private System.Windows.Forms.Label lbCannotInputInventoryCount;
        public System.Windows.Forms.ComboBox cbBrand;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.ComboBox cbProductGroup;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btAddFromProduct;
        public System.Windows.Forms.Label lbLastInput;
        private System.Windows.Forms.Button btAddFromExcelFile;

        /// <summary>
        /// InitDataSet builds the SN, MultiProductSerial, Print, StockOver and SNOver tables empty,
        /// and Load fills ProductGroup and Brand. The two ForShow sets are schema-only clones that
        /// the serial grids display.
        /// </summary>
        public DataSet StockDataSet = new DataSet();
        public DataSet SNDataSet = new DataSet();
        public DataSet SNForShowDataSet = new DataSet();
        public DataSet InputDataSet = new DataSet();
        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet MultiProductSerialDataSet = new DataSet();
        public DataSet PrintDataSet = new DataSet();
        public DataSet BrandDataSet = new DataSet();
        public DataSet StockOverDataSet = new DataSet();
        public DataSet SNOverDataSet = new DataSet();
        public DataSet SNOverForShowDataSet = new DataSet();

        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);

        bool m_bOnSelectAllRows = false;
        // ตัวนี้เอาไว้บอกไม่ให้ Doc ซ้ำ เมื่อเวลาเปลี่ยน ComBox cbProductGroup ตอน Load form
        bool m_bDocbProductGroupSelectedIndexChanged = false;

        /// <summary>
        /// Form-wide totals of stock, counted, lost and over quantities. They are decimal so
        /// fractional quantities add up without binary rounding.
        /// </summary>
        public decimal m_dTotalNumStock = 0;
        public decimal m_dTotalNumCount = 0;
        public decimal m_dTotalNumLost = 0;
        public decimal m_dTotalNumOver = 0;

        /// <summary>
        /// Permission flags start false. The two input flags are read only after the lookup queries
        /// succeed, so input rights stay off if Load fails.
        /// </summary>
        bool m_bCanInputInventoryCount = false;
        bool m_bCanInputInventoryCountFromProductList = false;
        bool m_bCanCopyGridDataToClipboard = false;
        bool m_bCanViewNumStock = false;

        decimal dSumNumStock = 0;
        decimal dSumNumCount = 0;
        decimal dSumNumLost = 0;
        decimal dSumNumOver = 0;
        decimal dSumNumLostSN = 0;

        // Print report 
        int iPaperSize = 0;
        int iCountLine = 0;
        int iCountItem = 0;
        int iCountPage = 0;
        int iPrintType = 0;
        int iPrintTypeSN = 0;
        /// <summary>
        /// Alignment presets for report text. Load sets them to Near, Far and Center once, and they
        /// are reused for every string drawn.
        /// </summary>
        StringFormat sfLeft = new StringFormat();
        StringFormat sfRight = new StringFormat();
        StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// Report fonts, all AngsanaUPC at 12, 14, 16 and 25 points. Load creates them, and they
        /// stay null until it runs.
        /// </summary>
        Font fFontNormal;
        Font fFontNormal2;
        Font fFontNormal2Found;
        Font fFontNormalB;
        Font fFontSmall;
        Font fFontSmallB;
        Font fFontLarge;
        Font fFontLargeB;

        // จำนวน S/N ในแต่ละบรรทัด
        public int iSNGapWidth = 15;
        public int iMaxSNPerLine = 0;

        /// <summary>
        /// Initialised from the local clock when the form object is created, not read from the
        /// database.
        /// </summary>
        DateTime m_strServerDateTime = DateTime.Now;

        /// <summary>
        /// Only builds the controls; data loading waits for the Load event, by which time myClass
        /// must be set.
        /// </summary>
        public fInventoryCount() {
            InitializeComponent();
        }

        /// <summary>
        /// Steps are chained through bComplete. The first failing query stores its message in
        /// tAlert, and every later step is skipped. At the end that message is shown and the form
        /// closes. One connection is opened and shared by both lookup queries, then closed before
        /// branch loading, which opens its own.
        /// </summary>
        private void fInventoryCount_Load(object sender, EventArgs e) {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDataAdapter;
            DataRow newRow;
            Boolean bComplete = true;
            string tSQL = "";
            decimal dNumber;
            dNumber = 0;
            string tAlert = "";

            fFontNormal = new Font("AngsanaUPC", 16);
            fFontNormal2 = new Font("AngsanaUPC", 14);
            fFontNormal2Found = new Font("AngsanaUPC", 14, FontStyle.Bold);
            fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);
            fFontSmall = new Font("AngsanaUPC", 12);
            fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);
            fFontLarge = new Font("AngsanaUPC", 25);
            fFontLargeB = new Font("AngsanaUPC", 25, FontStyle.Bold);

            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;

            // Clipboard and stock-view rights are read before any database work, so the copy menu
            // and stock labels are restricted even when a later query fails.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");

            if (!m_bCanCopyGridDataToClipboard) {
                ctCopy.Enabled = false;
            }

            // Without stock viewing, the stock, lost and over totals and their captions are
            // hidden; the counted total stays visible.
            if (!m_bCanViewNumStock) {
                lbTotalNumStockPre.Visible = false;
                lbTotalNumStock.Visible = false;
                lbTotalNumLostPre.Visible = false;
                lbTotalNumLost.Visible = false;
                lbTotalNumOverPre.Visible = false;
                lbTotalNumOver.Visible = false;
            }

            this.Cursor = Cursors.WaitCursor;
            myConnection.Open();

            // Get ProductGroup
            if (bComplete) {
                try {
                    // Only groups whose Status is NULL are listed, sorted by name. RTRIM strips
                    // the padding of fixed-width names so the combo text has no trailing spaces.
                    myCommand.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' FROM ProductGroup WHERE ProductGroup.Status IS NULL ORDER BY ProductGroup.Name ASC ";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    // Clear removes rows already in the table, so a repeated fill does not append
                    // a second copy of every group.
                    ProductGroupDataSet.Clear();
                    myDataAdapter.Fill(ProductGroupDataSet, "ProductGroup");
                    myDataAdapter.Dispose();

                    // The placeholder is inserted at index 0 after the fill, so it sits above the
                    // sorted names: rows A and B become placeholder, A, B.
                    newRow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    newRow["ID"] = 0;
                    newRow["Name"] = tProductGroupName;
                    ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(newRow, 0);

                    // ValueMember and DisplayMember are set before DataSource so the binding uses
                    // the right columns from the start. SelectedIndex 0 then selects the
                    // placeholder.
                    cbProductGroup.ValueMember = "ID";
                    cbProductGroup.DisplayMember = "Name";
                    cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                    cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception myException) {
                    // A failure records the message and stops later steps. The connection is still
                    // closed below, because Close sits outside the try blocks.
                    bComplete = false;
                    tAlert = myException.Message;
                }
            }

            // Get Brand
            if (bComplete) {
                try {
                    // Same rules as the group query: only rows with NULL Status, names trimmed and
                    // sorted.
                    myCommand.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' FROM Brand WHERE Brand.Status IS NULL ORDER BY Brand.Name ASC ";
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;
                    BrandDataSet.Clear();
                    myDataAdapter.Fill(BrandDataSet, "Brand");
                    myDataAdapter.Dispose();

                    // Brand placeholder with ID 0, inserted above the sorted brand names the same
                    // way as the group placeholder.
                    newRow = BrandDataSet.Tables["Brand"].NewRow();
                    newRow["ID"] = 0;
                    newRow["Name"] = tBrandName;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(newRow, 0);

                    cbBrand.ValueMember = "ID";
                    cbBrand.DisplayMember = "Name";
                    cbBrand.DataSource = BrandDataSet.Tables["Brand"];
                    cbBrand.SelectedIndex = 0;
                }
                catch (Exception myException) {
                    bComplete = false;
                    tAlert = myException.Message;
                }
            }
            myConnection.Close();

            if (bComplete) {
                // Without serial support the whole over-serial tab page is removed rather than
                // hidden, so it cannot be reached from the tab control.
                if (myClass.bCanUseSerial == false) {
                    tabControl1.TabPages.Remove(tpSNOver);
                }

                m_bCanInputInventoryCount = myClass.GetAccessLevelAllow("InputInventoryCount");
                m_bCanInputInventoryCountFromProductList = myClass.GetAccessLevelAllow("InputInventoryCountFromProductList");

                // Without input rights, every entry control, the clear button and both add buttons
                // are hidden. With input rights, only the label that explains the restriction is
                // hidden.
                if (!m_bCanInputInventoryCount) {
                    lbAutoInput.Visible = false;
                    tbAutoInput.Visible = false;
                    btSymbol.Visible = false;
                    lbNumber.Visible = false;
                    tbNumber.Visible = false;
                    btClearCountingData.Visible = false;

                    btAddFromProduct.Visible = false;
                    btAddFromExcelFile.Visible = false;
                }
                else {
                    lbCannotInputInventoryCount.Visible = false;
                }

                // Adding from the product list needs its own right, so that button can be visible
                // yet disabled when general input is allowed.
                if (!m_bCanInputInventoryCountFromProductList) {
                    btAddFromProduct.Enabled = false;
                }

                // InitDataSet creates the serial, over and print tables, so it must run before
                // anything binds to or formats them.
                GetAllBranch();
                InitDataSet();

                dNumber = 1;
                // The quantity box starts at 1, written with the application's decimal-place
                // format string.
                tbNumber.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString());

                toolTip1.SetToolTip(this.btRefresh, "แสดงข้อมูลการตรวจนับล่าสุด");

                // The input tooltip is built line by line. The serial-number line is added only
                // when serial support is on. tAlert is reused here because no error is pending on
                // this path.
                tAlert = "ช่องสำหรับป้อนข้อมูลการตรวจนับสินค้าแบบอัตโนมัติ\n";
                if (myClass.bCanUseSerial) {
                    tAlert = tAlert + "- ป้อน Serial Number ของ สินค้า\n";
                }
                tAlert = tAlert + "- ป้อน Barcode สินค้า\n";
                tAlert = tAlert + "- ป้อน รหัสสินค้า\n- ป้อนเครื่องหมาย + แล้วตามด้วยจำนวนจากนั้นกด Enter เพื่อเป็นการกำหนดจำนวนก่อนระบุสินค้า";
                toolTip1.SetToolTip(this.tbAutoInput, tAlert);

            }

            // Maximizing runs even after a failure, just before the error box and Close.
            this.WindowState = FormWindowState.Maximized;
            // The flag turns true only here, after both combo boxes have been bound and set to
            // index 0. The selection changes made above therefore all happen while it is still
            // false.
            m_bDocbProductGroupSelectedIndexChanged = true;

            if (!bComplete) {
                MessageBox.Show(tAlert, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the form closes from inside its own Load event.
                this.Close();
            }
        }

        // ปุ่มพิเศษต่างๆ เช่น เมื่อกดปุ่ม ESC ให้ปิดหน้าจอนี้ 
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // กดปุ่ม Escape ให้ปิด form นี้
            if (msg.WParam.ToInt32() == 27) {
                // WParam carries the Windows virtual-key code, and 27 is Escape, so Escape closes
                // the form from whichever control has focus.
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == 113) {
                // 113 is F2, which moves focus to the automatic input box. Returning true marks
                // the key as handled, so it never reaches the focused control.
                tbAutoInput.Focus();
                return true;
            }
            else if (msg.WParam.ToInt32() == 114) {
                // 114 is F3, which moves focus to the quantity box.
                tbNumber.Focus();
                return true;
            }

            // Other keys go to the base handler. Only the key code in WParam is tested, so
            // modifier combinations such as Ctrl+F2 act the same as plain F2.
            return base.ProcessCmdKey(ref msg, keyData);
        }



        /// <summary>
        /// Fills the branch combo box with a catch-all first entry, then one entry per Branch row
        /// in branch-number order, and preselects the login branch. Items are inserted without
        /// clearing the list, so it is meant to run once per form, as Load calls it.
        /// </summary>
        private void GetAllBranch() {
            int iIndex = 0;
            // เชื่อมต่อ Database
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();

            myConnection.Open();

            // BranchNumber BranchName BranchAddress Tel Fax
            myCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            // Items are added as plain text rather than bound, so the text is the only place each
            // entry keeps its branch number.
            SqlDataReader dr = myCommand.ExecuteReader();
            // Index 0 is the catch-all entry, so branch entries start at index 1 and iIndex tracks
            // each entry's position.
            cbBranchName.Items.Insert(iIndex, "ทุกสาขา");
            iIndex++;

            while (dr.Read()) {
                // Text is the number, a dash and the name with trailing padding trimmed: branch 5
                // named "East   " becomes "5 - East".
                cbBranchName.Items.Insert(iIndex, dr.GetInt32(0) + " - " + dr.GetString(1).TrimEnd());
                // ถ้าสาขาตรงตามที่ Login จะทำการเลือกให้เป็น Default
                if (dr.GetInt32(0) == myClass.BranchNumber) {
                    // If no branch number equals the login branch, this loop selects nothing.
                    cbBranchName.SelectedIndex = iIndex;
                }
                iIndex++;
            }

            // The reader is closed before its connection.
            dr.Close();
            myConnection.Close();
        }

        /// <summary>
        /// Builds the empty tables for serial numbers, multi-product serial lookups, print lines,
        /// over items and over serials, and binds three of them to grids. Each grid is bound and
        /// its structure retrieved before the format, hide and caption helpers run, because those
        /// helpers look up grid columns by name.
        /// </summary>
        private void InitDataSet() {
            DataTable DTSN = new DataTable("SN");
            DataColumn DC;

            SNDataSet.Tables.Add(DTSN);

            DC = new DataColumn();
            // Found is Boolean, and the type-driven format helpers leave Boolean columns
            // untouched.
            DC.DataType = System.Type.GetType("System.Boolean");
            DC.ColumnName = "Found";
            DTSN.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.Int32");
            DC.ColumnName = "PN";
            DTSN.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "SN";
            DTSN.Columns.Add(DC);

            // Clone copies the schema but no rows. The grid is bound to this copy, not to
            // SNDataSet, so a row appears on screen only once it is put into SNForShowDataSet.
            SNForShowDataSet = SNDataSet.Clone();
            dtGSN.SetDataBinding(SNForShowDataSet, "SN");
            dtGSN.RetrieveStructure();

            // The format helper walks SNDataSet's columns yet formats dtGSN. This works because
            // the clone has identical column names.
            ChangeGridFormatSN();
            HideGridColumnSN();
            ChangeColumnCaptionSN();
            dtGSN.AutoSizeColumns();

            // This table gets its columns but no grid binding here.
            DataTable DTMultiProductSerial = new DataTable("MultiProductSerial");
            MultiProductSerialDataSet.Tables.Add(DTMultiProductSerial);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.Int32");
            DC.ColumnName = "PN";
            DTMultiProductSerial.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductCode";
            DTMultiProductSerial.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "Barcode";
            DTMultiProductSerial.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductName";
            DTMultiProductSerial.Columns.Add(DC);

            // Print lines hold a LineType code plus text columns. Even the quantities are strings,
            // so values are stored already formatted for drawing.
            DataTable DTPrint = new DataTable("Print");
            PrintDataSet.Tables.Add(DTPrint);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.Int32");
            DC.ColumnName = "LineType";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductCode";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductName";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductColorName";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductSizeName";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "NumStock";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "NumCount";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "NumLost";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "NumOver";
            DTPrint.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "NumLostSN";
            DTPrint.Columns.Add(DC);

            DataTable DTStockOver = new DataTable("StockOver");
            StockOverDataSet.Tables.Add(DTStockOver);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.Int32");
            DC.ColumnName = "PN";
            DTStockOver.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductCode";
            DTStockOver.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "Barcode";
            DTStockOver.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "ProductName";
            DTStockOver.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.Decimal");
            // Number is Decimal, so ChangeGridFormatStockOver gives it the application's comma
            // decimal format and right alignment.
            DC.ColumnName = "Number";
            DTStockOver.Columns.Add(DC);

            // The over-items grid binds straight to StockOverDataSet, unlike the two serial grids,
            // which bind to clones.
            dtGStockOver.SetDataBinding(StockOverDataSet, "StockOver");
            dtGStockOver.RetrieveStructure();

            ChangeGridFormatStockOver();
            HideGridColumnStockOver();
            ChangeColumnCaptionStockOver();
            dtGStockOver.AutoSizeColumns();

            DataTable DTSNOver = new DataTable("SNOver");
            SNOverDataSet.Tables.Add(DTSNOver);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.Int32");
            DC.ColumnName = "PN";
            DTSNOver.Columns.Add(DC);

            DC = new DataColumn();
            DC.DataType = System.Type.GetType("System.String");
            DC.ColumnName = "SN";
            DTSNOver.Columns.Add(DC);

            // Same clone-and-bind pattern as the SN grid: the grid shows only rows placed in
            // SNOverForShowDataSet.
            SNOverForShowDataSet = SNOverDataSet.Clone();
            dtGSNOver.SetDataBinding(SNOverForShowDataSet, "SNOver");
            dtGSNOver.RetrieveStructure();

            ChangeGridFormatSNOver();
            HideGridColumnSNOver();
            ChangeColumnCaptionSNOver();
            dtGSNOver.AutoSizeColumns();
        }

        /// <summary>
        /// Formats each column of the Stock grid by its data type. Integers use N0 and right
        /// alignment, so 12345 shows as 12,345. Decimals use the application's comma format, right
        /// aligned. Dates use day, full month name and four-digit year, centred. Strings and
        /// Booleans keep the grid default.
        /// </summary>
        private void ChangeGridFormatStock() {
            Type TypeOfcolumn;
            // ให้แสดงผล Column ทั้งหมด
            foreach (DataColumn myDataColumn in StockDataSet.Tables["Stock"].Columns) {
                TypeOfcolumn = myDataColumn.DataType;
                if (TypeOfcolumn == System.Type.GetType("System.Int16") ||
                    TypeOfcolumn == System.Type.GetType("System.Int32") ||
                    TypeOfcolumn == System.Type.GetType("System.Int64")) {
                    dtGStock.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGStock.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.Decimal")) {
                    dtGStock.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGStock.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.DateTime")) {
                    dtGStock.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGStock.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        // ซ่อน Column บางตัวใน GridEX
        private void HideGridColumnStock() {
            // PN and the two ID columns are hidden for every user.
            dtGStock.RootTable.Columns["PN"].Visible = false;
            dtGStock.RootTable.Columns["GroupID"].Visible = false;
            dtGStock.RootTable.Columns["BrandID"].Visible = false;

            // Stock, lost, over and the three SN columns are hidden without stock viewing. The SN
            // columns are also hidden when serial support is off, so either condition is enough to
            // hide them.
            if (!m_bCanViewNumStock) {
                dtGStock.RootTable.Columns["NumStock"].Visible = false;
                dtGStock.RootTable.Columns["NumLost"].Visible = false;
                dtGStock.RootTable.Columns["NumOver"].Visible = false;

                dtGStock.RootTable.Columns["NumSN"].Visible = false;
                dtGStock.RootTable.Columns["NumCountSN"].Visible = false;
                dtGStock.RootTable.Columns["NumLostSN"].Visible = false;
            }

            if (!myClass.bCanUseSerial) {
                dtGStock.RootTable.Columns["NumSN"].Visible = false;
                dtGStock.RootTable.Columns["NumCountSN"].Visible = false;
                dtGStock.RootTable.Columns["NumLostSN"].Visible = false;
            }

            // Colour and size columns show only when the application allows product colour and
            // size.
            if (!myClass.bCanUseProductColorAndSize) {
                dtGStock.RootTable.Columns["ProductColorName"].Visible = false;
                dtGStock.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        // เปลี่ยน Column caption ให้สามารถ แสดงผลเป็นภาษาไทยใน  GridEx
        private void ChangeColumnCaptionStock() {
            // Each column named here must exist in the Stock table, including ones that may be
            // hidden, because hiding a column does not remove it from the grid.
            dtGStock.RootTable.Columns["NumStock"].Caption = "จน.ในคลัง";
            dtGStock.RootTable.Columns["NumCount"].Caption = "จน.ที่นับได้";
            dtGStock.RootTable.Columns["NumLost"].Caption = "จน.ที่ขาด";
            dtGStock.RootTable.Columns["NumOver"].Caption = "จน.ที่เกิน";

            dtGStock.RootTable.Columns["NumSN"].Caption = "จน.SN";
            dtGStock.RootTable.Columns["NumCountSN"].Caption = "จน.SN ที่นับได้";
            dtGStock.RootTable.Columns["NumLostSN"].Caption = "จน.SN ที่ขาด";

            dtGStock.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อสินค้า)";
            dtGStock.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGStock.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGStock.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGStock.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGStock.RootTable.Columns["BrandName"].Caption = "Brand (ยี่ห้อสินค้า)";
            dtGStock.RootTable.Columns["SUnit"].Caption = "หน่วย";
            dtGStock.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้า";
            dtGStock.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
            dtGStock.RootTable.Columns["Comment"].Caption = "หมายเหตุ (Comment)";
        }

        private void ChangeSortKeyStock() {
            // Appends an ascending ProductName key to the root table's sort keys, looking up the
            // column through the grid's Stock table.
            Janus.Windows.GridEX.GridEXSortKey mySortKey = new Janus.Windows.GridEX.GridEXSortKey(dtGStock.Tables["Stock"].Columns["ProductName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGStock.RootTable.SortKeys.Add(mySortKey);

        }

        /// <summary>
        /// Same type-driven rules as the Stock version. Of the SN table's columns only the Int32 PN
        /// matches a rule, and PN is hidden anyway.
        /// </summary>
        private void ChangeGridFormatSN() {
            Type TypeOfcolumn;
            // ให้แสดงผล Column ทั้งหมด
            foreach (DataColumn myDataColumn in SNDataSet.Tables["SN"].Columns) {
                TypeOfcolumn = myDataColumn.DataType;
                if (TypeOfcolumn == System.Type.GetType("System.Int16") ||
                    TypeOfcolumn == System.Type.GetType("System.Int32") ||
                    TypeOfcolumn == System.Type.GetType("System.Int64")) {
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.Decimal")) {
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.DateTime")) {
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        // ซ่อน Column บางตัวใน GridEX
        private void HideGridColumnSN() {
            // Only PN is hidden, leaving Found and SN on screen.
            dtGSN.RootTable.Columns["PN"].Visible = false;
        }

        // เปลี่ยน Column caption ให้สามารถ แสดงผลเป็นภาษาไทยใน  GridEx
        private void ChangeColumnCaptionSN() {

            dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
        }

        /// <summary>
        /// Same rules for the over-serial grid. SNOver has only PN and SN, so only PN gets a
        /// format.
        /// </summary>
        private void ChangeGridFormatSNOver() {
            Type TypeOfcolumn;
            // ให้แสดงผล Column ทั้งหมด
            foreach (DataColumn myDataColumn in SNOverDataSet.Tables["SNOver"].Columns) {
                TypeOfcolumn = myDataColumn.DataType;
                if (TypeOfcolumn == System.Type.GetType("System.Int16") ||
                    TypeOfcolumn == System.Type.GetType("System.Int32") ||
                    TypeOfcolumn == System.Type.GetType("System.Int64")) {
                    dtGSNOver.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGSNOver.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.Decimal")) {
                    dtGSNOver.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSNOver.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.DateTime")) {
                    dtGSNOver.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGSNOver.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        // ซ่อน Column บางตัวใน GridEX
        private void HideGridColumnSNOver() {
            dtGSNOver.RootTable.Columns["PN"].Visible = false;
        }

        // เปลี่ยน Column caption ให้สามารถ แสดงผลเป็นภาษาไทยใน  GridEx
        private void ChangeColumnCaptionSNOver() {

            dtGSNOver.RootTable.Columns["SN"].Caption = "Serial Number";
        }

        /// <summary>
        /// Same rules for the over-items grid: PN gets N0, Number gets the decimal format, and the
        /// three text columns are left as they are.
        /// </summary>
        private void ChangeGridFormatStockOver() {
            Type TypeOfcolumn;
            // ให้แสดงผล Column ทั้งหมด
            foreach (DataColumn myDataColumn in StockOverDataSet.Tables["StockOver"].Columns) {
                TypeOfcolumn = myDataColumn.DataType;
                if (TypeOfcolumn == System.Type.GetType("System.Int16") ||
                    TypeOfcolumn == System.Type.GetType("System.Int32") ||
                    TypeOfcolumn == System.Type.GetType("System.Int64")) {
                    dtGStockOver.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGStockOver.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.Decimal")) {
                    dtGStockOver.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGStockOver.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (TypeOfcolumn == System.Type.GetType("System.DateTime")) {
                    dtGStockOver.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGStockOver.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        // ซ่อน Column บางตัวใน GridEX
        private void HideGridColumnStockOver() {
            dtGStockOver.RootTable.Columns["PN"].Visible = false;
        }

        // เปลี่ยน Column caption ให้สามารถ แสดงผลเป็นภาษาไทยใน  GridEx
        private void ChangeColumnCaptionStockOver() {
            // Captions cover every visible column; PN gets none because it is hidden.
            dtGStockOver.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGStockOver.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGStockOver.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGStockOver.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อสินค้า)";
        }


        // ปุ่ม Refresh
        private void btRefresh_Click(object sender, EventArgs e) {
            // The work is done by btRefreshClick; the button's tooltip text is set in Load.
            btRefreshClick();
        }
    }
}
