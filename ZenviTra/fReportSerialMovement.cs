/*
 * Finds every recorded movement of one serial number across fourteen kinds of stock document and
 * shows the result in two grids. Load reads the copy permission from myClass and builds the empty
 * Report and StockSerial tables once. Later searches only refill their rows. bSearch_Click trims
 * the serial and runs one parameterized query per document type through a single shared command,
 * each into its own DataSet. Only when every query succeeds does it turn those rows into in or out
 * movements and then ask StockSerial which branch holds the serial for each product it met.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Management;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    /// <summary>
    /// Report form that lists every recorded movement of one serial number across all document
    /// types, and for each product the serial appears under, the branch that holds it in
    /// StockSerial.
    /// </summary>
    public class fReportSerialMovement : Form
    {
        /// <summary>
        /// Supplies the connection string, the access check, the decimal format string and the
        /// keystroke filter used below. Load calls it before anything else, so it has to be
        /// assigned before the form is shown; if it is null, Load throws before any table is built.
        /// </summary>
        public MyClass myClass;
        private TextBox tbSN;
        /// <summary>
        /// This hidden, disabled text box is a go-between: grid text is put into it, selected, and
        /// copied to the clipboard through TextBox.Copy.
        /// </summary>
        private TextBox tbCopy;
        /// <summary>
        /// Its caption carries the &amp;N mnemonic. Its TabIndex is 0 and tbSN's is 1, so Alt+N
        /// moves focus into the serial box.
        /// </summary>
        private Label label5;
        /// <summary>
        /// Upper grid, bound to the Report table. Its column layout is rebuilt from that table on
        /// every successful search, so any layout set on it from outside the form is lost at that
        /// point.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGReport;
        /// <summary>
        /// One menu serves both grids. Each handler decides which grid is meant from keyboard
        /// focus, not from the control the menu was opened on.
        /// </summary>
        private ContextMenuStrip ctMenuStrip;
        /// <summary>
        /// The only menu item switched off when the user lacks the copy permission.
        /// </summary>
        private ToolStripMenuItem ctCopy;
        /// <summary>
        /// Changes the selection only. It copies nothing by itself.
        /// </summary>
        private ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// Runs the whole search. The form does not touch the database until this button is
        /// pressed.
        /// </summary>
        private Button bSearch;
        /// <summary>
        /// Closes the form, the same as pressing Escape.
        /// </summary>
        private Button btCancel;
        /// <summary>
        /// Shows the Report row count followed by the Thai word for items, for example "12 รายการ".
        /// </summary>
        public Label lbNumberItems;
        private Label label8;
        /// <summary>
        /// Empty until the first successful search. After that it names the serial the grids were
        /// filled for.
        /// </summary>
        private Label lbLatestSearchSN;
        private Label label1;
        /// <summary>
        /// Lower grid, with one row per distinct product number found among the movements.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGStockSerial;
        /// <summary>
        /// Row count of the stock grid, in the same "n รายการ" form as lbNumberItems.
        /// </summary>
        public Label lbNumberItems2;
        /// <summary>
        /// Copies only the current cell's display text from whichever grid has focus.
        /// </summary>
        private ToolStripMenuItem ctCopyCell;
        /// <summary>
        /// Both data sets live as long as the form. Their tables are created once in
        /// InitialDataSet, and each search only replaces their rows.
        /// </summary>
        private DataSet ReportDataSet = new DataSet();
        private DataSet StockSerialDataSet = new DataSet();
        /// <summary>
        /// Stays false until Load reads the real value. Nothing else in the form writes it.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// Container the designer hands the context menu to. Dispose releases it, and the menu with
        /// it.
        /// </summary>
        private IContainer components = null;
        public long lLoginONumber = 0;

        /// <summary>
        /// Only builds the controls. The tables are not created until Load, so neither grid has
        /// columns before the form is shown.
        /// </summary>
        public fReportSerialMovement()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// myClass must be assigned before the form is shown, because this handler calls it first.
        /// The copy permission is read once here and not checked again later.
        /// </summary>
        private void fReportSerialMovement_Load(object sender, EventArgs e)
        {
            this.m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Of the three menu items, only Copy to Clipboard depends on this permission.
            if (!this.m_bCanCopyGridDataToClipboard)
	        {
	            // A disabled item is greyed out and its Click does not fire, so ctCopy_Click does
	            // not need a permission check of its own.
	            this.ctCopy.Enabled =false;
	        }
            // Load fires once per form instance, and that is what keeps InitialDataSet from adding
            // the same named tables a second time.
            this.InitialDataSet();

            // Set again here, so the form opens maximized even if a caller changed WindowState
            // between construction and Show.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// ProcessCmdKey runs before the focused control handles the key, so Escape closes the form
        /// from the text box or either grid. WParam holds the bare virtual-key code, 0x1B for
        /// Escape, without modifier flags. Escape with Shift or Ctrl held therefore also matches.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 0x1b)
            {
                this.Close();
                // Returning true after Close tells WinForms that the key was handled, so the
                // focused text box or grid never receives the Escape.
                return true;
            }
            // Every other key takes the normal route, so the controls' own keys and shortcuts keep
            // working.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds the two empty tables and binds them, so both grids show columns and captions
        /// before any search. Tables are added by name to the form's data sets, so this must run
        /// only once; a second call would hit the duplicate table name. The order in which columns
        /// are added here is the grid's column order.
        /// </summary>
        private void InitialDataSet()
        {
            // Report is the key that every later lookup uses: the data binding, the format loop,
            // the row count label and each row added during a search.
            DataTable table = new DataTable("Report");
            this.ReportDataSet.Tables.Add(table);
            // System.Type.GetType with a full type name returns the same Type object as typeof, so
            // PN is a plain Int32 column, and the format loop compares against that same object.
            DataColumn column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.Int32");
            column1.ColumnName = "PN";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            // ProductName, like BranchName, is stored already trimmed by the search loops, even
            // though the queries also apply RTRIM.
            column1.ColumnName = "ProductName";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.DateTime");
            // CTime is the second sort key after a search. It must stay a DateTime column so that
            // the order is chronological rather than alphabetical.
            column1.ColumnName = "CTime";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.Int32");
            // BranchNumber is filled on every report row but hidden by HideGridColumn. The stock
            // grid is where branch numbers are shown.
            column1.ColumnName = "BranchNumber";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            column1.ColumnName = "BranchName";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            // DocType and Movement hold fixed Thai labels that the search loops write per document
            // type. They are not values read from the database.
            column1.ColumnName = "DocType";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            column1.ColumnName = "Movement";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.DateTime");
            // DocDate gets the same long date format as CTime, because ChangeGridFormat formats by
            // column type, not by name.
            column1.ColumnName = "DocDate";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.Int32");
            // DocID holds each document's own key. The purchase and sale queries take it from
            // BuyNumber and SellNumber, and the others take it from an ID column.
            column1.ColumnName = "DocID";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.Int32");
            // DocNumber stays null on all four kinds of repair row, because those queries return
            // no such column and those loops never write it.
            column1.ColumnName = "DocNumber";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            // BillNumber is a string, so a bill number containing letters or leading zeros is kept
            // as text, with trailing spaces removed.
            column1.ColumnName = "BillNumber";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            // Detail is built from a Thai prefix followed by a supplier, customer or branch name.
            // Adjustment and production rows leave it null.
            column1.ColumnName = "Detail";
            table.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            // Comment is filled only on row types whose CTime or DocDate means something other
            // than the usual, and it is null on every other row.
            column1.ColumnName = "Comment";
            table.Columns.Add(column1);
            // RetrieveStructure must come before the three layout calls. They look columns up by
            // name in RootTable, and those columns exist only after the structure has been read
            // from the bound table.
            this.dtGReport.SetDataBinding(ReportDataSet, "Report");
            this.dtGReport.RetrieveStructure();

            this.ChangeGridFormat();
            this.HideGridColumn();
            this.ChangeColumnCaption();
            // Sizing runs after the captions are set, so the header text counts toward each width
            // under the DisplayedCellsAndHeader mode chosen in the designer.
            dtGReport.AutoSizeColumns();
            // The table is still empty here, so the label reads 0 รายการ, the same text the
            // designer gave it.
            this.lbNumberItems.Text = ReportDataSet.Tables["Report"].Rows.Count.ToString() + " รายการ";

            // Second table, bound to the lower grid. During a search its PN column is also how the
            // code tells whether a product has already been looked up.
            System.Data.DataTable tblStockSerial = new DataTable("StockSerial");
            this.StockSerialDataSet.Tables.Add(tblStockSerial);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.Int32");
            column1.ColumnName = "PN";
            tblStockSerial.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            column1.ColumnName = "ProductName";
            tblStockSerial.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            // Only this table has an SN column. In Report every row belongs to the searched
            // serial, which lbLatestSearchSN shows instead.
            column1.ColumnName = "SN";
            tblStockSerial.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.Int32");
            // BranchNumber stays null on rows for products that were not found in stock, so those
            // cells show empty.
            column1.ColumnName = "BranchNumber";
            tblStockSerial.Columns.Add(column1);
            column1 = new DataColumn();
            column1.DataType = System.Type.GetType("System.String");
            column1.ColumnName = "BranchName";
            tblStockSerial.Columns.Add(column1);

            this.dtGStockSerial.SetDataBinding(this.StockSerialDataSet, "StockSerial");
            this.dtGStockSerial.RetrieveStructure();

            this.ChangeGridFormatStockSerial();
            this.HideGridColumnStockSerial();
            this.ChangeColumnCaptionStockSerial();
            // Sized after the captions for the same reason as the report grid.
            this.dtGStockSerial.AutoSizeColumns();
            this.lbNumberItems2.Text = StockSerialDataSet.Tables["StockSerial"].Rows.Count.ToString() + " รายการ";
        }

        /// <summary>
        /// Sets display format and alignment by column data type, so any column added to the Report
        /// table gets a format without further code. Integers use N0, so a DocNumber of 10500 shows
        /// as 10,500 with the current culture's group separator. Date columns use the current
        /// culture's month names. The Decimal branch calls myClass, so it relies on the same
        /// precondition as Load.
        /// </summary>
        private void ChangeGridFormat()
        {
            // Columns typed String fall through every branch and keep the grid's default format
            // and left alignment.
            foreach (DataColumn column in this.ReportDataSet.Tables["Report"].Columns)
            {
                System.Type dataType = column.DataType;
                // PN, BranchNumber, DocID and DocNumber are all Int32 and fall into this branch.
                if (((dataType == System.Type.GetType("System.Int16")) || (dataType == System.Type.GetType("System.Int32"))) || (dataType == System.Type.GetType("System.Int64")))
                {
                    // N0 shows no decimals and adds group separators. Far alignment puts numbers
                    // at the right edge in a left-to-right layout, so digits of the same place
                    // line up.
                    this.dtGReport.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtGReport.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if(dataType == System.Type.GetType("System.Decimal"))
                {
                    // Neither table has a Decimal column at present, so this branch takes effect
                    // only if one is added to InitialDataSet.
                    this.dtGReport.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGReport.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if(dataType == System.Type.GetType("System.DateTime"))
                {
                    // Renders as a two-digit day, the full month name, a four-digit year, and then
                    // the 24-hour time with seconds in brackets.
                    this.dtGReport.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    // Near keeps dates at the left edge, like the text columns beside them.
                    this.dtGReport.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// BranchNumber stays in the table but is hidden in this grid. The stock grid shows it.
        /// </summary>
        private void HideGridColumn()
        {
            // The column is looked up by its table name, so renaming BranchNumber in
            // InitialDataSet without changing this line makes the lookup fail.
            this.dtGReport.RootTable.Columns["BranchNumber"].Visible = false;
        }

        /// <summary>
        /// Captions are set by table column name, so a column renamed in InitialDataSet must also
        /// be renamed here.
        /// </summary>
        private void ChangeColumnCaption()
        {
            // Captions mix English and Thai. Only the header text changes; the column keys stay
            // the table names used everywhere else.
            this.dtGReport.RootTable.Columns["PN"].Caption = "Product ID";
            this.dtGReport.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อสินค้า)";
            this.dtGReport.RootTable.Columns["CTime"].Caption = "Create Time";
            // The caption reads "branch name" in Thai.
            this.dtGReport.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา";
            this.dtGReport.RootTable.Columns["DocType"].Caption = "ประเภทเอกสาร";
            // The caption reads "in / out", matching the เข้า and ออก labels the search loops
            // write into Movement.
            this.dtGReport.RootTable.Columns["Movement"].Caption = "เข้า / ออก";
            this.dtGReport.RootTable.Columns["DocDate"].Caption = "วันที่เอกสาร";
            this.dtGReport.RootTable.Columns["DocID"].Caption = "ID เอกสาร";
            this.dtGReport.RootTable.Columns["DocNumber"].Caption = "Doc No.";
            this.dtGReport.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับ";
            this.dtGReport.RootTable.Columns["Detail"].Caption = "Detail (รายละเอียด)";
            this.dtGReport.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
        }

        /// <summary>
        /// Applies the same type-based formatting as ChangeGridFormat to the stock grid. PN and
        /// BranchNumber show with group separators, for example 1,024.
        /// </summary>
        private void ChangeGridFormatStockSerial()
        {
            // Walks the five StockSerial columns. SN and BranchName are strings and keep the
            // default format.
            foreach (DataColumn column in this.StockSerialDataSet.Tables["StockSerial"].Columns)
            {
                System.Type dataType = column.DataType;
                if (((dataType == System.Type.GetType("System.Int16")) || (dataType == System.Type.GetType("System.Int32"))) || (dataType == System.Type.GetType("System.Int64")))
                {
                    this.dtGStockSerial.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtGStockSerial.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    // As in ChangeGridFormat, no StockSerial column is Decimal, so this branch is
                    // not reached with the current table.
                    this.dtGStockSerial.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGStockSerial.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    this.dtGStockSerial.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    this.dtGStockSerial.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Has no body, so every StockSerial column, BranchNumber included, stays visible. It is
        /// still called at the same point in the setup sequence as HideGridColumn.
        /// </summary>
        private void HideGridColumnStockSerial()
        {
        }

        /// <summary>
        /// Captions are looked up by the StockSerial column names, so these must match the names in
        /// InitialDataSet.
        /// </summary>
        private void ChangeColumnCaptionStockSerial()
        {
            // SN gets an English caption, while the branch columns use Thai. ID สาขา reads as
            // branch ID.
            this.dtGStockSerial.RootTable.Columns["PN"].Caption = "Product ID";
            this.dtGStockSerial.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อสินค้า)";
            this.dtGStockSerial.RootTable.Columns["SN"].Caption = "Serial Number";
            this.dtGStockSerial.RootTable.Columns["BranchNumber"].Caption = "ID สาขา";
            this.dtGStockSerial.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา";
        }
        
        /// <summary>
        /// Only trailing whitespace is removed, and the trimmed text is written back to the box.
        /// The empty check, the query parameter, the SN column and the result label therefore all
        /// see the same value. A box holding only spaces becomes empty and is rejected.
        /// </summary>
        private void MakeTrueValue()
        {
            // TrimEnd with no arguments removes every trailing white-space character, tabs
            // included. Leading spaces are kept and become part of the @SN value, so " 001" and
            // "001" are searched as different serials.
            tbSN.Text = tbSN.Text.TrimEnd();
        }
        
        /// <summary>
        /// Does the whole search in one pass on the UI thread, so the form neither repaints nor
        /// responds until every query and stock lookup has finished. Each step runs only while
        /// bCanContinue is still true. The first failure stores its message, skips every later
        /// step, and is reported once at the end. All results are collected into fourteen local
        /// DataSets before either of the form's tables is touched.
        /// </summary>
        private void bSearch_Click(object sender, EventArgs e)
        {
            // The connection is created closed. Nothing reaches the database until Open in the
            // second guarded block.
            SqlConnection thisConnection = new SqlConnection(myClass.ConnectionString);
            // This one command object is reused by every query, the per-product stock lookups
            // included. That is why the single @SN parameter added after Open stays attached to
            // all of them.
            SqlCommand thisCommand = thisConnection.CreateCommand();
            // A fresh adapter is made for each query and disposed after its Fill. The command it
            // wraps is kept for the next query.
            SqlDataAdapter thisAdapter;
            // Only the stock lookup uses a reader. It is opened and closed once per distinct
            // product number.
            SqlDataReader myreader = null;
            // Gate for every later block. It is only ever set from true to false, never back.
            bool bCanContinue = true;
            // Holds the message of the first failure only, because no block that could overwrite
            // it runs once the gate is closed.
            string sErrorMsg = "";
            DataRow NewRow = null;
            // Result of the DataTable.Select that tells whether a product already has a stock row.
            DataRow[] dr = null;
            // One DataSet per document type. Each is filled with a single table named after its
            // type, and the display loops read them by that table name.
            DataSet ResultBuy = new DataSet();
            DataSet ResultCNSupplier = new DataSet();
            DataSet ResultSOut = new DataSet();
            DataSet ResultSIn = new DataSet();
            DataSet ResultStockAdjustOut = new DataSet();
            DataSet ResultStockAdjustIn = new DataSet();
            DataSet ResultProduceRawMaterial = new DataSet();
            DataSet ResultProduceFinishProduct = new DataSet();
            DataSet ResultSell = new DataSet();
            DataSet ResultCNCustomer = new DataSet();
            DataSet ResultDuringRepair = new DataSet();
            DataSet ResultReturnfromRepair = new DataSet();
            DataSet ResultRepairSwapOut = new DataSet();
            DataSet ResultRepairSwapIn = new DataSet();
            // Every value a display loop writes into a row is assigned earlier in the same pass,
            // so these starting values never reach the grid.
            DateTime CTime = DateTime.Now;
            Int64 BranchNumber = 0;
            string BranchName = "";
            Int64 PN = 0;
            string ProductName = "";
            DateTime DocDate = DateTime.Now;
            Int64 DocID = 0;
            Int64 DocNumber = 0;
            string BillNumber = "";
            string Detail = "";
        
            // Runs before the wait cursor and before any check, so the box shows the trimmed text
            // even when the search then fails.
            MakeTrueValue();
            // The method has no early return, so the cursor reset near the end is also reached
            // after a validation or query failure.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;// change cursor to hourglass type
            // Always true at this point. The block has the same guarded shape as the steps after
            // it.
            if (bCanContinue)
            {
                // Validation runs before the connection is opened, so an empty serial costs no
                // database round trip.
                if (tbSN.Text == "")
                {
                    // Failing here leaves the connection unopened and both grids holding the
                    // previous results.
                    bCanContinue = false;
                    // Thai message asking the user to enter a serial number before pressing
                    // Search.
                    sErrorMsg = "กรุณาป้อน Serial Number ที่ต้องการค้นหาก่อนกดปุ่ม Search (ค้นหา)";
                }
            }
            if (bCanContinue)
            {
                try
                {
                    // A failure here, for example an unreachable server, is caught below and ends
                    // the search with the exception's message.
                    thisConnection.Open();
                    // The parameter is added once, and every CommandText below refers to it,
                    // including the per-product stock lookup. The serial never becomes part of the
                    // SQL text.
                    thisCommand.Parameters.AddWithValue("@SN", this.tbSN.Text);
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // ซื้อ
            if (bCanContinue)
            {
                // Each query's column aliases must match the names its display loop reads from the
                // result table. Renaming an alias without changing the loop breaks the search.
                // Documents whose header Status is not null are left out here and in every query
                // below.
                thisCommand.CommandText = "SELECT Buy.CTime,BuySN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',BuySN.PN,RTRIM(Product.Name) AS 'ProductName',Buy.DateTime AS 'DocDate',Buy.BuyNumber AS 'DocID',Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber',RTRIM(Supplier.Name) AS 'SupplierName' FROM BuySN LEFT OUTER JOIN Buy ON BuySN.BranchNumber = Buy.BranchNumber  AND BuySN.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN Branch ON BuySN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON BuySN.PN = Product.PN LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE BuySN.SN = @SN AND Buy.Status IS NULL";
                // The purchase query returns one row per purchase line carrying this serial. DocID
                // is taken from Buy.BuyNumber, the key that joins the line to its header.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultBuy.Clear();
                    // Fill names the result table "Buy", which is the key the display loop uses.
                    // The table is created even when no rows come back, so the loop then sees a
                    // count of zero.
                    thisAdapter.Fill(ResultBuy, "Buy");
                    // Disposing the adapter here leaves the shared command usable, and the next
                    // block gives it new CommandText.
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    // A query error, for example a missing column, closes the gate and keeps this
                    // message, so every later query is skipped.
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // ลดหนี้ คืนสินค้าผู้จำหน่าย
            if (bCanContinue)
            {
                // Only credit notes with CNType = 0 are listed.
                thisCommand.CommandText = "SELECT CNSupplier.CTime,CNSupplierSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',CNSupplierSN.PN,RTRIM(Product.Name) AS 'ProductName',CNSupplier.DateTime AS 'DocDate',CNSupplier.ID AS 'DocID',CNSupplier.DocNumber,RTRIM(CNSupplier.BillNumber) AS 'BillNumber',RTRIM(Supplier.Name) AS 'SupplierName' FROM CNSupplierSN LEFT OUTER JOIN CNSupplier ON CNSupplierSN.BranchNumber = CNSupplier.BranchNumber  AND CNSupplierSN.ID = CNSupplier.ID LEFT OUTER JOIN Branch ON CNSupplierSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON CNSupplierSN.PN = Product.PN LEFT OUTER JOIN Supplier ON CNSupplier.SupplierNumber = Supplier.SupplierNumber WHERE CNSupplierSN.SN = @SN AND CNSupplier.CNType = 0 AND CNSupplier.Status IS NULL";
                // Supplier credit notes join their lines on BranchNumber and ID. Their rows become
                // out movements in the display section.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultCNSupplier.Clear();
                    // Filled under the table name CNSupplier, which its display loop reads back.
                    thisAdapter.Fill(ResultCNSupplier, "CNSupplier");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // โอนออก
            if (bCanContinue)
            {
                // Branch is joined twice: under its own name for the sending branch, and as
                // BranchTo for the destination shown in Detail.
                thisCommand.CommandText = "SELECT SOut.CTime,SOutSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',SOutSN.PN,RTRIM(Product.Name) AS 'ProductName',SOut.DateTime AS 'DocDate',SOut.ID AS 'DocID',SOut.DocNumber,RTRIM(SOut.BillNumber) AS 'BillNumber',RTRIM(BranchTo.BranchName) AS 'BranchToName' FROM SOutSN LEFT OUTER JOIN SOut ON SOutSN.BranchNumber = SOut.BranchNumber  AND SOutSN.ID = SOut.ID LEFT OUTER JOIN Branch ON SOutSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON SOutSN.PN = Product.PN LEFT OUTER JOIN Branch BranchTo ON SOut.BranchTo = BranchTo.BranchNumber WHERE SOutSN.SN = @SN AND SOut.Status IS NULL";
                // Every transfer line is listed here, received or not. Receiving adds a second row
                // through the next query.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultSOut.Clear();
                    thisAdapter.Fill(ResultSOut, "SOut");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // รับเข้า
            if (bCanContinue)
            {
                // This reads the same transfer lines as the previous query, limited to transfers
                // with Receive = 1. The row's time is the receive time and its branch name is the
                // receiving branch, while the sending branch goes into FromBranchName. A received
                // transfer therefore shows twice: out at the sender and in at the receiver.
                thisCommand.CommandText = "SELECT SOut.ReceiveTime AS 'CTime',SOutSN.BranchNumber,RTRIM(BranchTo.BranchName) AS 'BranchName',SOutSN.PN,RTRIM(Product.Name) AS 'ProductName',SOut.DateTime AS 'DocDate',SOut.ID AS 'DocID',SOut.DocNumber,RTRIM(SOut.BillNumber) AS 'BillNumber',RTRIM(Branch.BranchName) AS 'FromBranchName' FROM SOutSN LEFT OUTER JOIN SOut ON SOutSN.BranchNumber = SOut.BranchNumber  AND SOutSN.ID = SOut.ID LEFT OUTER JOIN Branch ON SOutSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON SOutSN.PN = Product.PN LEFT OUTER JOIN Branch BranchTo ON SOut.BranchTo = BranchTo.BranchNumber WHERE SOutSN.SN = @SN AND SOut.Receive = 1 AND SOut.Status IS NULL";
                // The Branch aliases swap roles compared with the previous query: BranchTo
                // supplies BranchName, and the plain Branch join supplies FromBranchName.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultSIn.Clear();
                    thisAdapter.Fill(ResultSIn, "SIn");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // ปรับสต็อกออก
            if (bCanContinue)
            {
                // Type is a column of the serial line, not of the header. Type 0 lines are
                // reported as outgoing here, and Type 1 lines, in the next query, as incoming.
                thisCommand.CommandText = "SELECT StockAdjust.CTime,StockAdjustSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',StockAdjustSN.PN,RTRIM(Product.Name) AS 'ProductName',StockAdjust.DateTime AS 'DocDate',StockAdjust.ID AS 'DocID',StockAdjust.DocNumber FROM StockAdjustSN LEFT OUTER JOIN StockAdjust ON StockAdjustSN.BranchNumber = StockAdjust.BranchNumber  AND StockAdjustSN.ID = StockAdjust.ID LEFT OUTER JOIN Branch ON StockAdjustSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON StockAdjustSN.PN = Product.PN WHERE StockAdjustSN.SN = @SN AND StockAdjustSN.Type = 0 AND StockAdjust.Status IS NULL";
                // Adjustment lines are selected with only the columns common to every row: no bill
                // number and no supplier or customer.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultStockAdjustOut.Clear();
                    thisAdapter.Fill(ResultStockAdjustOut, "StockAdjustOut");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // ปรับสต็อกเข้า
            if (bCanContinue)
            {
                // The same query as the one before, except for Type = 1.
                thisCommand.CommandText = "SELECT StockAdjust.CTime,StockAdjustSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',StockAdjustSN.PN,RTRIM(Product.Name) AS 'ProductName',StockAdjust.DateTime AS 'DocDate',StockAdjust.ID AS 'DocID',StockAdjust.DocNumber FROM StockAdjustSN LEFT OUTER JOIN StockAdjust ON StockAdjustSN.BranchNumber = StockAdjust.BranchNumber  AND StockAdjustSN.ID = StockAdjust.ID LEFT OUTER JOIN Branch ON StockAdjustSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON StockAdjustSN.PN = Product.PN WHERE StockAdjustSN.SN = @SN AND StockAdjustSN.Type = 1 AND StockAdjust.Status IS NULL";
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultStockAdjustIn.Clear();
                    thisAdapter.Fill(ResultStockAdjustIn, "StockAdjustIn");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // ใช้เป็นวัตุดิบในการผลิต
            if (bCanContinue)
            {
                // The document date for production comes from Produce.DocDate, not from a DateTime
                // column as in the other document types.
                thisCommand.CommandText = "SELECT Produce.CTime,ProduceRawMaterialSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',ProduceRawMaterialSN.PN,RTRIM(Product.Name) AS 'ProductName',Produce.DocDate AS 'DocDate',Produce.ID AS 'DocID',Produce.DocNumber FROM ProduceRawMaterialSN LEFT OUTER JOIN Produce ON ProduceRawMaterialSN.BranchNumber = Produce.BranchNumber  AND ProduceRawMaterialSN.ID = Produce.ID LEFT OUTER JOIN Branch ON ProduceRawMaterialSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON ProduceRawMaterialSN.PN = Product.PN WHERE ProduceRawMaterialSN.SN = @SN AND Produce.Status IS NULL";
                // Raw-material lines of a production document become out rows, labelled as used in
                // production.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultProduceRawMaterial.Clear();
                    thisAdapter.Fill(ResultProduceRawMaterial, "ProduceRawMaterial");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // สินค้าสำเร็จรูปจากการผลิต
            if (bCanContinue)
            {
                // Finished-product lines of the same Produce headers become in rows, with the same
                // Produce.DocDate as their document date.
                thisCommand.CommandText = "SELECT Produce.CTime,ProduceFinishProductSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',ProduceFinishProductSN.PN,RTRIM(Product.Name) AS 'ProductName',Produce.DocDate AS 'DocDate',Produce.ID AS 'DocID',Produce.DocNumber FROM ProduceFinishProductSN LEFT OUTER JOIN Produce ON ProduceFinishProductSN.BranchNumber = Produce.BranchNumber  AND ProduceFinishProductSN.ID = Produce.ID LEFT OUTER JOIN Branch ON ProduceFinishProductSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON ProduceFinishProductSN.PN = Product.PN WHERE ProduceFinishProductSN.SN = @SN AND Produce.Status IS NULL";
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultProduceFinishProduct.Clear();
                    thisAdapter.Fill(ResultProduceFinishProduct, "ProduceFinishProduct");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // ขาย
            if (bCanContinue)
            {
                // Sales use SellNumber as the header key, aliased to DocID as BuyNumber is above,
                // and bring the customer name used in Detail.
                thisCommand.CommandText = "SELECT Sell.CTime,SellSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',SellSN.PN,RTRIM(Product.Name) AS 'ProductName',Sell.DateTime AS 'DocDate',Sell.SellNumber AS 'DocID',Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',RTRIM(Customer.Name) AS 'CustomerName' FROM SellSN LEFT OUTER JOIN Sell ON SellSN.BranchNumber = Sell.BranchNumber  AND SellSN.SellNumber = Sell.SellNumber LEFT OUTER JOIN Branch ON SellSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON SellSN.PN = Product.PN LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber WHERE SellSN.SN = @SN AND Sell.Status IS NULL";
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultSell.Clear();
                    thisAdapter.Fill(ResultSell, "Sell");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // ลดหนี้ รับคืนสินค้าจากลูกค้า
            if (bCanContinue)
            {
                // As with supplier credit notes, only CNType = 0 is listed.
                thisCommand.CommandText = "SELECT CNCustomer.CTime,CNCustomerSN.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',CNCustomerSN.PN,RTRIM(Product.Name) AS 'ProductName',CNCustomer.DateTime AS 'DocDate',CNCustomer.ID AS 'DocID',CNCustomer.DocNumber,RTRIM(CNCustomer.BillNumber) AS 'BillNumber',RTRIM(Customer.Name) AS 'CustomerName' FROM CNCustomerSN LEFT OUTER JOIN CNCustomer ON CNCustomerSN.BranchNumber = CNCustomer.BranchNumber  AND CNCustomerSN.ID = CNCustomer.ID LEFT OUTER JOIN Branch ON CNCustomerSN.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON CNCustomerSN.PN = Product.PN LEFT OUTER JOIN Customer ON CNCustomer.CustomerNumber = Customer.CustomerNumber WHERE CNCustomerSN.SN = @SN AND CNCustomer.CNType = 0 AND CNCustomer.Status IS NULL";
                // Customer credit notes become in rows, the mirror image of supplier credit notes.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultCNCustomer.Clear();
                    thisAdapter.Fill(ResultCNCustomer, "CNCustomer");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // งานซ่อมที่ส่งผู้จำหน่าย ยังไม่ถึง Step สุดท้าย
            if (bCanContinue)
            {
                // Repair records hold branch, product and serial on the header itself, so there is
                // no serial-line table to join. Only Type = 1 records are listed, matched on the
                // serial that was sent. No DocNumber is selected, so the display loop leaves that
                // cell empty.
                thisCommand.CommandText = "SELECT Repair.CTime,Repair.Branch AS 'BranchNumber',RTRIM(Branch.BranchName) AS 'BranchName',Repair.PN,RTRIM(Product.Name) AS 'ProductName',Repair.DateStart AS 'DocDate',Repair.ID AS 'DocID',RTRIM(Repair.BillNumber) AS 'BillNumber',RTRIM(Supplier.Name) AS 'SupplierName' FROM Repair LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber WHERE Repair.SN = @SN AND Repair.Type = 1 AND Repair.Status IS NULL";
                // Records are matched on Repair.SN whatever their RepairStatus, so a repair that
                // later reached status 4 also appears here as its outgoing side.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultDuringRepair.Clear();
                    thisAdapter.Fill(ResultDuringRepair, "DuringRepair");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // งานซ่อมที่ส่งผู้จำหน่าย ถึง Step สุดท้าย
            if (bCanContinue)
            {
                // Matched on SNReturn and PNReturn rather than SN and PN, and only when
                // RepairStatus = 4, so the serial handed back may differ from the one sent. The
                // row's time is DateReturn.
                thisCommand.CommandText = "SELECT Repair.DateReturn AS 'CTime',Repair.Branch AS 'BranchNumber',RTRIM(Branch.BranchName) AS 'BranchName',Repair.PNReturn AS 'PN',RTRIM(Product.Name) AS 'ProductName',Repair.DateStart AS 'DocDate',Repair.ID AS 'DocID',RTRIM(Repair.BillNumber) AS 'BillNumber',RTRIM(Supplier.Name) AS 'SupplierName' FROM Repair LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber LEFT OUTER JOIN Product ON Repair.PNReturn = Product.PN LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber WHERE Repair.SNReturn = @SN AND Repair.Type = 1 AND Repair.RepairStatus = 4 AND Repair.Status IS NULL";
                // DocDate is still DateStart, the start of the repair, while PN and ProductName
                // come from PNReturn.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultReturnfromRepair.Clear();
                    thisAdapter.Fill(ResultReturnfromRepair, "ReturnfromRepair");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // การเอาสินค้าในคลังมาเปลี่ยน เคลม ลูกค้า
            if (bCanContinue)
            {
                // Matched on SNSwap, the stock serial handed to the customer, with no Type filter.
                // The product comes from PNSwap and the time from DateSwap.
                thisCommand.CommandText = "SELECT Repair.DateSwap AS 'CTime',Repair.Branch AS 'BranchNumber',RTRIM(Branch.BranchName) AS 'BranchName',Repair.PNSwap AS 'PN',RTRIM(Product.Name) AS 'ProductName',Repair.DateStart AS 'DocDate',Repair.ID AS 'DocID',RTRIM(Repair.BillNumber) AS 'BillNumber',RTRIM(Customer.Name) AS 'CustomerName' FROM Repair LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber LEFT OUTER JOIN Product ON Repair.PNSwap = Product.PN LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber WHERE Repair.SNSwap = @SN AND Repair.Status IS NULL";
                // A record appears here only when this serial is the one handed out in the swap.
                // The claimed serial is found by the next query.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultRepairSwapOut.Clear();
                    thisAdapter.Fill(ResultRepairSwapOut, "RepairSwapOut");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // การรับคืนสินค้าเสีย เคลม ลูกค้า
            if (bCanContinue)
            {
                // Matched on the claimed serial and limited to records with PNSwap > 0. It uses
                // the same DateSwap as the swap-out query, so both sides of one swap share a
                // creation time.
                thisCommand.CommandText = "SELECT Repair.DateSwap AS 'CTime',Repair.Branch AS 'BranchNumber',RTRIM(Branch.BranchName) AS 'BranchName',Repair.PN,RTRIM(Product.Name) AS 'ProductName',Repair.DateStart AS 'DocDate',Repair.ID AS 'DocID',RTRIM(Repair.BillNumber) AS 'BillNumber',RTRIM(Customer.Name) AS 'CustomerName' FROM Repair LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber WHERE Repair.SN = @SN AND Repair.PNSwap > 0 AND Repair.Status IS NULL";
                // The PNSwap > 0 test keeps only records with a positive PNSwap, the product
                // column the swap-out query reads.
                try
                {
                    thisAdapter = new SqlDataAdapter();
                    thisAdapter.SelectCommand = thisCommand;
                    ResultRepairSwapIn.Clear();
                    thisAdapter.Fill(ResultRepairSwapIn, "RepairSwapIn");
                    thisAdapter.Dispose();
                }
                catch (System.Exception y)
                {
                    bCanContinue = false;
                    sErrorMsg = y.Message;
                }
            }
            // แสดงผล
            if (bCanContinue)
            {
                // Old rows are cleared only here, after every query has succeeded. A failed search
                // leaves the previous serial's results and the label naming that serial unchanged.
                this.ReportDataSet.Tables["Report"].Rows.Clear();
                // ซื้อ
                for (int i = 0; i < ResultBuy.Tables["Buy"].Rows.Count; i++)
                {
                    // Purchase rows become in movements. Convert.ToDateTime and Convert.ToInt32
                    // turn the result's values into the Report column types.
                    CTime = Convert.ToDateTime(ResultBuy.Tables["Buy"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultBuy.Tables["Buy"].Rows[i]["BranchNumber"]);
                    // Convert.ToString turns a DBNull branch name, from a branch missing in the
                    // join, into an empty string before TrimEnd.
                    BranchName = Convert.ToString(ResultBuy.Tables["Buy"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultBuy.Tables["Buy"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultBuy.Tables["Buy"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultBuy.Tables["Buy"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultBuy.Tables["Buy"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultBuy.Tables["Buy"].Rows[i]["DocNumber"]);
                    // A null bill number is stored as an empty string, so this cell is not left
                    // null on purchase rows.
                    if (ResultBuy.Tables["Buy"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultBuy.Tables["Buy"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // Convert.ToString returns an empty string for DBNull, so a document with no
                    // supplier still gets a Detail that holds the prefix alone.
                    Detail = "ผู้จำหน่าย : " + Convert.ToString(ResultBuy.Tables["Buy"].Rows[i]["SupplierName"]).TrimEnd();
                    // NewRow returns a detached row with the Report schema. It becomes part of the
                    // table only at Rows.Add.
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // ซื้อ means purchase and เข้า means in. These literals are the only record of
                    // the document type in the row.
                    NewRow["DocType"] = "ซื้อ";
                    NewRow["Movement"] = "เข้า";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    // The Report table is still bound to the grid while rows are added. The grid
                    // is rebound after the last loop.
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // ลดหนี้ คืนสินค้าผู้จำหน่าย
                for (int i = 0; i < ResultCNSupplier.Tables["CNSupplier"].Rows.Count; i++)
                {
                    CTime = Convert.ToDateTime(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["DocNumber"]);
                    if (ResultCNSupplier.Tables["CNSupplier"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // The same supplier prefix as on purchases. The row differs in its DocType and
                    // its ออก (out) movement.
                    Detail = "ผู้จำหน่าย : " + Convert.ToString(ResultCNSupplier.Tables["CNSupplier"].Rows[i]["SupplierName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    NewRow["DocType"] = "ลดหนี้ คืนสินค้าผู้จำหน่าย";
                    NewRow["Movement"] = "ออก";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // โอนออก
                for (int i = 0; i < ResultSOut.Tables["SOut"].Rows.Count; i++)
                {
                    CTime = Convert.ToDateTime(ResultSOut.Tables["SOut"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultSOut.Tables["SOut"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultSOut.Tables["SOut"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultSOut.Tables["SOut"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultSOut.Tables["SOut"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultSOut.Tables["SOut"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultSOut.Tables["SOut"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultSOut.Tables["SOut"].Rows[i]["DocNumber"]);
                    if (ResultSOut.Tables["SOut"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultSOut.Tables["SOut"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // The prefix means "transferred to branch", followed by the destination name
                    // from the BranchTo join.
                    Detail = "โอนไปสาขา : "  + Convert.ToString(ResultSOut.Tables["SOut"].Rows[i]["BranchToName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // โอนออก means transfer out. The row belongs to the sending branch.
                    NewRow["DocType"] = "โอนออก";
                    NewRow["Movement"] = "ออก";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // รับเข้า
                for (int i = 0; i < ResultSIn.Tables["SIn"].Rows.Count; i++)
                {
                    // Receive rows keep BranchNumber from the transfer line, which is the sender's
                    // number, while BranchName is the receiving branch. The number column is
                    // hidden in this grid.
                    CTime = Convert.ToDateTime(ResultSIn.Tables["SIn"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultSIn.Tables["SIn"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultSIn.Tables["SIn"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultSIn.Tables["SIn"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultSIn.Tables["SIn"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultSIn.Tables["SIn"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultSIn.Tables["SIn"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultSIn.Tables["SIn"].Rows[i]["DocNumber"]);
                    if (ResultSIn.Tables["SIn"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultSIn.Tables["SIn"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // The prefix means "received from branch", followed by the sender's name.
                    Detail = "รับมาจากสาขา : " + Convert.ToString(ResultSIn.Tables["SIn"].Rows[i]["FromBranchName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // รับเข้า means received in, paired with the เข้า movement.
                    NewRow["DocType"] = "รับเข้า";
                    NewRow["Movement"] = "เข้า";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    // The Comment tells the user which date CTime holds for this row type, since
                    // here it is the receive time rather than the document's creation time.
                    NewRow["Comment"] = "Create Time = วันที่รับเข้า";
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // ปรับสต้อกออก
                for (int i = 0; i < ResultStockAdjustOut.Tables["StockAdjustOut"].Rows.Count; i++)
                {
                    // Adjustment rows get no Detail and no Comment. Only the columns their query
                    // returns are written.
                    CTime = Convert.ToDateTime(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultStockAdjustOut.Tables["StockAdjustOut"].Rows[i]["DocNumber"]);
                    // The adjustment query selects no bill number, so it is set empty. Detail is
                    // not assigned on these rows, so the value left in the local by an earlier
                    // loop does not reach them and the cell stays null.
                    BillNumber = "";
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // Thai label for a stock adjustment out.
                    NewRow["DocType"] = "ปรับ Stock ออก";
                    NewRow["Movement"] = "ออก";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // ปรับสต็อกเข้า
                for (int i = 0; i < ResultStockAdjustIn.Tables["StockAdjustIn"].Rows.Count; i++)
                {
                    CTime = Convert.ToDateTime(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultStockAdjustIn.Tables["StockAdjustIn"].Rows[i]["DocNumber"]);
                    BillNumber = "";
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // Thai label for a stock adjustment up, paired with the เข้า movement.
                    NewRow["DocType"] = "ปรับ Stock เพิ่ม";
                    NewRow["Movement"] = "เข้า";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // ใช้เป็นวัตุดิบในการผลิต
                for (int i = 0; i < ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows.Count; i++)
                {
                    // Production rows follow the adjustment pattern: an empty bill number, with
                    // Detail and Comment left null.
                    CTime = Convert.ToDateTime(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["ProductName"]).TrimEnd();
                    // DocDate here is Produce.DocDate, through the query's alias.
                    DocDate = Convert.ToDateTime(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultProduceRawMaterial.Tables["ProduceRawMaterial"].Rows[i]["DocNumber"]);
                    BillNumber = "";
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // The label reads "used as raw material in production"; the row is an out
                    // movement.
                    NewRow["DocType"] = "ใช้เป็นวัตุดิบในการผลิต";
                    NewRow["Movement"] = "ออก";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // สินค้าสำเร็จรูปจากการผลิต
                for (int i = 0; i < ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows.Count; i++)
                {
                    CTime = Convert.ToDateTime(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultProduceFinishProduct.Tables["ProduceFinishProduct"].Rows[i]["DocNumber"]);
                    BillNumber = "";
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // The label reads "finished product from production"; the row is an in
                    // movement.
                    NewRow["DocType"] = "สินค้าสำเร็จรูปจากการผลิต";
                    NewRow["Movement"] = "เข้า";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // ขาย
                for (int i = 0; i < ResultSell.Tables["Sell"].Rows.Count; i++)
                {
                    CTime = Convert.ToDateTime(ResultSell.Tables["Sell"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultSell.Tables["Sell"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultSell.Tables["Sell"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultSell.Tables["Sell"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultSell.Tables["Sell"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultSell.Tables["Sell"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultSell.Tables["Sell"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultSell.Tables["Sell"].Rows[i]["DocNumber"]);
                    if (ResultSell.Tables["Sell"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultSell.Tables["Sell"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // The prefix means "customer", followed by the name from the sale header.
                    Detail = "ลูกค้า : " + Convert.ToString(ResultSell.Tables["Sell"].Rows[i]["CustomerName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // ขาย means sale, an out movement.
                    NewRow["DocType"] = "ขาย";
                    NewRow["Movement"] = "ออก";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // ลดหนี้ รับคืนสินค้าจากลูกค้า
                for (int i = 0; i < ResultCNCustomer.Tables["CNCustomer"].Rows.Count; i++)
                {
                    CTime = Convert.ToDateTime(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["DocID"]);
                    DocNumber = Convert.ToInt32(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["DocNumber"]);
                    if (ResultCNCustomer.Tables["CNCustomer"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // Customer credit rows share the customer prefix with sales, but they are in
                    // movements.
                    Detail = "ลูกค้า : " + Convert.ToString(ResultCNCustomer.Tables["CNCustomer"].Rows[i]["CustomerName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    NewRow["DocType"] = "ลดหนี้ รับคืนสินค้าจากลูกค้า";
                    NewRow["Movement"] = "เข้า";
                    NewRow["DocID"] = DocID;
                    NewRow["DocNumber"] = DocNumber;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // งานซ่อมที่ส่งผู้จำหน่าย ยังไม่ถึง Step สุดท้าย
                for (int i = 0; i < ResultDuringRepair.Tables["DuringRepair"].Rows.Count; i++)
                {
                    // DuringRepair rows use the repair record's own CTime. BranchNumber comes from
                    // Repair.Branch through the alias.
                    CTime = Convert.ToDateTime(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["DocDate"]);
                    // DocID is the repair record's ID, so it identifies a repair job rather than a
                    // stock document.
                    DocID = Convert.ToInt32(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["DocID"]);
                    if (ResultDuringRepair.Tables["DuringRepair"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // The supplier is the one the repair record names.
                    Detail = "ผู้จำหน่าย : " + Convert.ToString(ResultDuringRepair.Tables["DuringRepair"].Rows[i]["SupplierName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // The label reads "sent the item to the supplier for repair"; the row is an
                    // out movement.
                    NewRow["DocType"] = "ส่งสินค้าซ่อมให้ผู้จำหน่าย";
                    NewRow["Movement"] = "ออก";
                    NewRow["DocID"] = DocID;
                    // DocNumber is not assigned because the repair query selects none. The cell
                    // stays null and shows empty.
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    // The Comment tells the user that DocDate here is the date the repair was
                    // taken in.
                    NewRow["Comment"] = "วันที่เอกสาร = วันที่รับซ่อม";
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // งานซ่อมที่ส่งผู้จำหน่าย ถึง Step สุดท้าย
                for (int i = 0; i < ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows.Count; i++)
                {
                    // CTime on these rows is DateReturn through the alias, so sorting places the
                    // return at that time.
                    CTime = Convert.ToDateTime(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["DocID"]);
                    if (ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    Detail = "ผู้จำหน่าย : " + Convert.ToString(ResultReturnfromRepair.Tables["ReturnfromRepair"].Rows[i]["SupplierName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // The long label marks a closed repair job whose item came back in. The
                    // bracketed Job Close text is part of the stored value.
                    NewRow["DocType"] = "รับคืนจากการส่งซ่อมผู้จำหน่าย และ คืนสินค้าให้กับร้านแล้ว  [Job Close]";
                    NewRow["Movement"] = "เข้า";
                    NewRow["DocID"] = DocID;
                    // As on the other repair rows, DocNumber is not written and stays null.
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    // This Comment explains both date columns for the row type: CTime is the
                    // job-close date and DocDate the repair start.
                    NewRow["Comment"] = "(Create Time = วันที่คืนสินให้กับร้าน [Job Close]), (วันที่เอกสาร = วันที่รับซ่อม)";
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // การเอาสินค้าในคลังมาเปลี่ยน เคลม ลูกค้า
                for (int i = 0; i < ResultRepairSwapOut.Tables["RepairSwapOut"].Rows.Count; i++)
                {
                    // Swap-out rows take CTime from DateSwap through the alias, and their product
                    // from PNSwap.
                    CTime = Convert.ToDateTime(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["DocID"]);
                    if (ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    Detail = "ลูกค้า : " + Convert.ToString(ResultRepairSwapOut.Tables["RepairSwapOut"].Rows[i]["CustomerName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // The label reads "stock item swapped for a faulty item a customer brought in
                    // to claim"; the row is an out movement.
                    NewRow["DocType"] = "เอาสินค้าในคลังเปลี่ยนกับสินค้าเสีย ที่ลูกค้านำมาเคลม";
                    NewRow["Movement"] = "ออก";
                    NewRow["DocID"] = DocID;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    // Swap-in rows get the same two-part Comment, so both halves of one swap
                    // explain their dates in the same way.
                    NewRow["Comment"] = "(Create Time = วันที่เปลี่ยนสินค้าในคลังให้ลูกค้า), (วันที่เอกสาร = วันที่รับซ่อม)";
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // การรับคืนสินค้าเสีย เคลม ลูกค้า
                for (int i = 0; i < ResultRepairSwapIn.Tables["RepairSwapIn"].Rows.Count; i++)
                {
                    CTime = Convert.ToDateTime(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["CTime"]);
                    BranchNumber = Convert.ToInt32(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["BranchNumber"]);
                    BranchName = Convert.ToString(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["BranchName"]).TrimEnd();
                    PN = Convert.ToInt32(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["PN"]);
                    ProductName = Convert.ToString(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["ProductName"]).TrimEnd();
                    DocDate = Convert.ToDateTime(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["DocDate"]);
                    DocID = Convert.ToInt32(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["DocID"]);
                    if (ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["BillNumber"] != DBNull.Value)
                    {
                        BillNumber = Convert.ToString(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["BillNumber"]).TrimEnd();
                    }
                    else
                    {
                        BillNumber = "";
                    }
                    // The customer comes from the same repair record as on the swap-out row for
                    // that record.
                    Detail = "ลูกค้า : " + Convert.ToString(ResultRepairSwapIn.Tables["RepairSwapIn"].Rows[i]["CustomerName"]).TrimEnd();
                    NewRow = this.ReportDataSet.Tables["Report"].NewRow();
                    NewRow["CTime"] = CTime;
                    NewRow["BranchNumber"] = BranchNumber;
                    NewRow["BranchName"] = BranchName;
                    NewRow["PN"] = PN;
                    NewRow["ProductName"] = ProductName;
                    NewRow["DocDate"] = DocDate;
                    // The label reads "faulty item received into stock from a claim swap"; the row
                    // is an in movement.
                    NewRow["DocType"] = "รับสินค้าเสียเข้าคลัง จากการแลกเปลี่ยนสินค้าที่ลูกค้านำมาเคลม";
                    NewRow["Movement"] = "เข้า";
                    NewRow["DocID"] = DocID;
                    NewRow["BillNumber"] = BillNumber;
                    NewRow["Detail"] = Detail;
                    NewRow["Comment"] = "(Create Time = วันที่เปลี่ยนสินค้าในคลังให้ลูกค้า), (วันที่เอกสาร = วันที่รับซ่อม)";
                    this.ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                }
                // RetrieveStructure rebuilds the grid columns from the table, which drops the
                // formats, hidden column and captions set before. All three are applied again
                // here, in the same order as at load.
                this.dtGReport.SetDataBinding(ReportDataSet, "Report");
                this.dtGReport.RetrieveStructure();
                this.ChangeGridFormat();
                this.HideGridColumn();
                this.ChangeColumnCaption();
                // Sized after the new rows and captions are in place, so the widths fit this
                // search's data.
                dtGReport.AutoSizeColumns();
                // Rows were added grouped by document type. Sorting by product number and then
                // creation time turns them into one chronological history per product. For
                // example, a sale created after a purchase of the same PN is listed below it, even
                // though the sale loop ran later.
                Janus.Windows.GridEX.GridEXSortKey gridEXSortKey1 = new Janus.Windows.GridEX.GridEXSortKey(dtGReport.Tables["Report"].Columns["PN"], Janus.Windows.GridEX.SortOrder.Ascending);
                this.dtGReport.RootTable.SortKeys.Add(gridEXSortKey1);
                Janus.Windows.GridEX.GridEXSortKey gridEXSortKey2 = new Janus.Windows.GridEX.GridEXSortKey(dtGReport.Tables["Report"].Columns["CTime"], Janus.Windows.GridEX.SortOrder.Ascending);
                this.dtGReport.RootTable.SortKeys.Add(gridEXSortKey2);
                // This counts Report rows, so a received transfer counts twice, once for each
                // side.
                this.lbNumberItems.Text = ReportDataSet.Tables["Report"].Rows.Count.ToString() + " รายการ";
                // This label names the serial the grids belong to. It is set only on success, so
                // it can differ from the text box after a failed search or later typing.
                this.lbLatestSearchSN.Text = "Serial Number = " + this.tbSN.Text.TrimEnd();
            }
            // รายงาน Serial ที่เหลือในคลังสินค้า
            if (bCanContinue)
            {
                // Cleared only after the report section has run, so a successful search replaces
                // both grids together.
                this.StockSerialDataSet.Tables["StockSerial"].Rows.Clear();
                // This walks the report rows in the order they were added, not in the grid's sort
                // order. Stock rows therefore follow the order in which each product number first
                // appeared across the document-type loops, starting with purchases.
                for (int i = 0; i < ReportDataSet.Tables["Report"].Rows.Count; i++)
                {
                    // Every display loop writes PN as an Int32, so this conversion does not meet
                    // DBNull.
                    PN = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[i]["PN"]);
                    // The stock table also records which product numbers have already been looked
                    // up. Each product number gets one stock row, however many movements it has.
                    // For example, five report rows for PN 101 and two for PN 205 give two stock
                    // rows. PN is an integer, so the filter text is plainly numeric, such as "PN =
                    // 101".
                    dr = StockSerialDataSet.Tables["StockSerial"].Select("PN = " + PN.ToString());
                    if (dr.Length == 0)
                    {
                        // ProductName comes from the first report row seen for this PN, already
                        // trimmed by its display loop.
                        ProductName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[i]["ProductName"]);
                        // These defaults stand for a product not found in StockSerial. They are
                        // kept when Read returns false.
                        BranchNumber = 0;
                        BranchName = "- ไม่มีอยู่ในคลังสินค้า -";
                        // The holding branch is looked up by serial and product number together,
                        // reusing the @SN parameter added after the connection was opened. Only
                        // the first row read is shown.
                        thisCommand.CommandText = "SELECT StockSerial.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' FROM StockSerial LEFT OUTER JOIN Branch ON StockSerial.BranchNumber = Branch.BranchNumber WHERE StockSerial.PN = " + PN.ToString() + " AND StockSerial.SN = @SN";
                        // A connection allows one open data reader at a time. This reader must be
                        // closed before the next loop pass calls ExecuteReader again on the same
                        // command.
                        myreader = thisCommand.ExecuteReader();
                        // Read returns false when StockSerial has no row for this serial and
                        // product, and the defaults above then stay.
                        if (myreader.Read())
                        {
                            // GetInt32 and GetString read by position, so the SELECT must keep
                            // BranchNumber first and BranchName second.
                            BranchNumber = myreader.GetInt32(0);
                            BranchName = myreader.GetString(1).TrimEnd();
                        }
                        myreader.Close();
                        // The stock row is added only inside the dr.Length == 0 branch. That is
                        // what stops later report rows with the same PN from adding another.
                        NewRow = this.StockSerialDataSet.Tables["StockSerial"].NewRow();
                        NewRow["PN"] = PN;
                        NewRow["ProductName"] = ProductName;
                        // SN takes the trimmed text from the box, the same value that was sent as
                        // @SN.
                        NewRow["SN"] = this.tbSN.Text;
                        // Zero stands for "not found", so that row keeps a null BranchNumber and
                        // shows an empty cell beside the not-in-stock text.
                        if (BranchNumber > 0)
                        {
                            NewRow["BranchNumber"] = BranchNumber;
                        }
                        NewRow["BranchName"] = BranchName;
                        this.StockSerialDataSet.Tables["StockSerial"].Rows.Add(NewRow);
                    }
                }
                // Rebinding and RetrieveStructure discard the stock grid's layout as well, so its
                // format and captions are applied again in the same order as at load.
                this.dtGStockSerial.SetDataBinding(StockSerialDataSet, "StockSerial");
                this.dtGStockSerial.RetrieveStructure();
                this.ChangeGridFormatStockSerial();
                this.HideGridColumnStockSerial();
                this.ChangeColumnCaptionStockSerial();
                dtGStockSerial.AutoSizeColumns();
                // Counts distinct products. In the PN 101 and PN 205 example it would read 2
                // รายการ.
                this.lbNumberItems2.Text = StockSerialDataSet.Tables["StockSerial"].Rows.Count.ToString() + " รายการ";
            }
            // Close is allowed on a connection that never opened, so this line also runs after
            // validation or Open has failed.
            thisConnection.Close();

            // Restored on both the success and failure paths, before any message box appears.
            this.Cursor = System.Windows.Forms.Cursors.Default;// change cursor to normal type
            // The error is shown after the cursor has been restored, so the dialog does not appear
            // under a wait cursor.
            if (!bCanContinue)
            {
                // The dialog shows the raw exception or validation text, with Error! as the title
                // and the stop icon.
                MessageBox.Show(sErrorMsg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Selecting all on entry lets the user replace the previous serial just by typing.
        /// </summary>
        private void tbSN_Enter(object sender, EventArgs e)
        {
            // Runs whenever focus arrives in the box, for example by Tab or by Alt+N from the
            // label.
            this.tbSN.SelectAll();
        }

        /// <summary>
        /// Keystrokes rejected by myClass.CheckString are marked handled and never reach the box.
        /// </summary>
        private void tbSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Which characters pass is decided entirely by myClass.CheckString. Setting Handled
            // stops only this one character.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Both grids share the context menu, so the focused grid decides what is copied. With
        /// neither grid focused, the click does nothing.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            // copy all grid data into clip-board
            // you can paste data into other Windows Programs
            if (dtGReport.Focused == true)
            {
                // GetClipString's result replaces tbCopy's text, so nothing from an earlier copy
                // is left in the box.
                tbCopy.Text = dtGReport.GetClipString();
                tbCopy.SelectAll();
                // Copy replaces whatever the clipboard held before.
                tbCopy.Copy();
            }
            else if (dtGStockSerial.Focused == true)
            {
                tbCopy.Text = dtGStockSerial.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        /// <summary>
        /// Clearing first means a second use does not add the same rows again.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // select all rows for copy
            if (dtGReport.Focused == true)
            {
                dtGReport.SelectedItems.Clear();
                // RowCount is the grid's row count, so a grid of 3 rows gets positions 0, 1 and 2
                // added.
                for (int i = 0; i < dtGReport.RowCount; i++)
                {
                    dtGReport.SelectedItems.Add(i);
                }
            }
            else if (dtGStockSerial.Focused == true)
            {
                dtGStockSerial.SelectedItems.Clear();
                for (int i = 0; i < dtGStockSerial.RowCount; i++)
                {
                    dtGStockSerial.SelectedItems.Add(i);
                }
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult Cancel. Calling Close here ends the
            // form even when it was shown modelessly, where DialogResult alone would not close it.
            this.Close();
        }

        /// <summary>
        /// Copies the current cell's display text, so a number comes out formatted, for example
        /// 10,500 rather than 10500. DataMember is the bound table column name, which is how the
        /// cell is found in the row.
        /// </summary>
        private void ctCopyCell_Click(object sender, EventArgs e)
        {
            // copy cell's content at selected cell to clip-board

            // check grid focus first
            if (dtGReport.Focused == true)
            {
                // check columnIndex
                if (dtGReport.RowCount > 0 && dtGReport.CurrentColumn != null)
                {
                    // pick cell value
                    tbCopy.Text = dtGReport.GetRow(dtGReport.Row).Cells[dtGReport.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                {
                    // notice user
                    MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (dtGStockSerial.Focused == true)
            {
                // check columnIndex
                if (dtGStockSerial.RowCount > 0 && dtGStockSerial.CurrentColumn != null)
                {
                    // pick cell value
                    tbCopy.Text = dtGStockSerial.GetRow(dtGStockSerial.Row).Cells[dtGStockSerial.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                {
                    // notice user
                    MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu created in InitializeComponent, which is released
            // here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base call disposes the child controls, both grids included.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. tbSN.MaxLength limits the serial to 49 characters.
        /// WindowState is set to Maximized here and again in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtGReport = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.bSearch = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbLatestSearchSN = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtGStockSerial = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtGReport)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGStockSerial)).BeginInit();
            this.SuspendLayout();
            // 
            // tbSN
            // 
            this.tbSN.BackColor = System.Drawing.SystemColors.Window;
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSN.ForeColor = System.Drawing.Color.Blue;
            this.tbSN.Location = new System.Drawing.Point(12, 27);
            this.tbSN.MaxLength = 49;
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(248, 22);
            this.tbSN.TabIndex = 1;
            this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
            this.tbSN.Enter += new System.EventHandler(this.tbSN_Enter);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(836, 9);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 11;
            this.tbCopy.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(12, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(248, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "Serial &Number";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGReport
            // 
            this.dtGReport.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGReport.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGReport.AutoEdit = true;
            this.dtGReport.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGReport.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGReport.ContextMenuStrip = this.ctMenuStrip;
            this.dtGReport.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGReport.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGReport.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGReport.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGReport.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGReport.GroupByBoxVisible = false;
            this.dtGReport.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGReport.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGReport.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGReport.Location = new System.Drawing.Point(12, 86);
            this.dtGReport.Name = "dtGReport";
            this.dtGReport.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGReport.Size = new System.Drawing.Size(862, 313);
            this.dtGReport.TabIndex = 5;
            this.dtGReport.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctCopyCell,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(195, 92);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(194, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(194, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(785, 59);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(89, 24);
            this.lbNumberItems.TabIndex = 3;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(12, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(458, 23);
            this.label8.TabIndex = 4;
            this.label8.Text = "Serial Movement Repor&t (รายงานความเคลื่อนไหวของสินค้าที่มี Serial Number)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bSearch
            // 
            this.bSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSearch.BackColor = System.Drawing.Color.Ivory;
            this.bSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.bSearch.Location = new System.Drawing.Point(719, 400);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new System.Drawing.Size(155, 32);
            this.bSearch.TabIndex = 6;
            this.bSearch.Text = "&Search (ค้นหา)";
            this.bSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSearch.UseVisualStyleBackColor = false;
            this.bSearch.Click += new System.EventHandler(this.bSearch_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(776, 522);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 32);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbLatestSearchSN
            // 
            this.lbLatestSearchSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLatestSearchSN.BackColor = System.Drawing.Color.Transparent;
            this.lbLatestSearchSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLatestSearchSN.ForeColor = System.Drawing.Color.Blue;
            this.lbLatestSearchSN.Location = new System.Drawing.Point(476, 60);
            this.lbLatestSearchSN.Name = "lbLatestSearchSN";
            this.lbLatestSearchSN.Size = new System.Drawing.Size(303, 23);
            this.lbLatestSearchSN.TabIndex = 2;
            this.lbLatestSearchSN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 419);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "Stoc&k Serial Detail (Serial ที่เหลือในคลังสินค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGStockSerial
            // 
            this.dtGStockSerial.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGStockSerial.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGStockSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGStockSerial.AutoEdit = true;
            this.dtGStockSerial.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGStockSerial.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGStockSerial.ContextMenuStrip = this.ctMenuStrip;
            this.dtGStockSerial.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGStockSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGStockSerial.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGStockSerial.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGStockSerial.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGStockSerial.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGStockSerial.GroupByBoxVisible = false;
            this.dtGStockSerial.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGStockSerial.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGStockSerial.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGStockSerial.Location = new System.Drawing.Point(12, 446);
            this.dtGStockSerial.Name = "dtGStockSerial";
            this.dtGStockSerial.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGStockSerial.Size = new System.Drawing.Size(696, 108);
            this.dtGStockSerial.TabIndex = 9;
            this.dtGStockSerial.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(607, 419);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(101, 24);
            this.lbNumberItems2.TabIndex = 7;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Size = new System.Drawing.Size(194, 22);
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // fReportSerialMovement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Pink;
            this.ClientSize = new System.Drawing.Size(886, 566);
            this.Controls.Add(this.dtGStockSerial);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbLatestSearchSN);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtGReport);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.bSearch);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbNumberItems2);
            this.Name = "fReportSerialMovement";
            this.ShowInTaskbar = false;
            this.Text = "Report Serial Movement (รายงานความเคลื่อนไหวของ Serial Number)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fReportSerialMovement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGReport)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGStockSerial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
