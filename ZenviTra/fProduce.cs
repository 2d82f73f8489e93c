/*
 * Runs a Windows Forms screen for a production document, with a finished-product grid and a
 * raw-material grid, each paired with a side grid for serial numbers or expiry lots. On load it
 * sets the date picker to the server time and uses myClass flags to show either the serial
 * controls or the expiry controls, with serial taking precedence. It then builds seven in-memory
 * DataTables and binds six Janus grids: the finished-product grid to its own DataSet, and the
 * other five to schema-only clones. Each grid goes through the same steps in order: retrieve
 * structure, format columns by data type, hide helper columns, set captions, autosize. Escape, F9
 * and Enter are handled at form level before normal key dispatch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;


namespace ZenviTra
{
    public partial class fProduce : Form
    {
        /// <summary>
        /// Shared helper object that supplies server time, feature flags and number formats. It
        /// must be assigned before the form loads, because fProduce_Load and every ChangeGridFormat
        /// method dereference it and would throw NullReferenceException if it were null.
        /// </summary>
        public MyClass myClass;
        public DateTimePicker dpDate;
        private Label label4;
        public TextBox tbComment;
        private Label label1;
        public Label lbID;
        private Label label2;
        public Label lbDocNumber;
        private Label label13;
        public GridEX dtGFinishProduct;
        private Label lbFinishProduct;
        public Label lbNumItemsFinishProduct;
        private Button btDeleteFinishProduct;
        private Button btAddFinishProduct;
        private Button btEditFinishProduct;
        public Label lbNumItemsRawMaterial;
        private Label lbRawMaterial;
        public GridEX dtGRawMaterial;
        private Button btDeleteRawMaterial;
        private Button btAddRawMaterial;
        private Button btEditRawMaterial;
        public GridEX dtGSNRawMaterial;
        private Label lbSerialNumberRawMaterial;
        public Label lbNumItemsRawMaterialSN;
        public GridEX dtGExpireRawMaterial;
        public Label lbAutoExpireRawMaterial;
        private Button btDeleteSerialRawMaterial;
        private Button btAddSerialRawMaterial;
        private Button btAddSerialSelectRawMaterial;
        private Button btAddSerialGroupFinishProduct;
        private Button btDeleteSerialFinishProduct;
        private Button btAddSerialFinishProduct;
        public GridEX dtGSNFinishProduct;
        private Label lbSerialNumberFinishProduct;
        public Label lbNumItemsFinishProductSN;
        public GridEX dtGExpireFinishProduct;
        private Button btOK;
        private Button btCancel;
        private CheckBox cbAutoExpireRawMaterial;
        /// <summary>
        /// Reset to 0 in fProduce_Load, so any value set before the form is shown is overwritten.
        /// </summary>
        private int iProduceType = 0;
        public fMain fPMain = null;
        public long lLoginONumber = 0L;
        public int m_iMode = 0;
        public long lID = 0L;
        public long lEditCount = 0L;
        public long m_lCreateONumber = 0L;
        /// <summary>
        /// Set from the local machine clock when the form is constructed. By contrast,
        /// m_dtServerDateTime below is replaced with the server's time during Load.
        /// </summary>
        public DateTime m_dtCreateTime = DateTime.Now;
        /// <summary>
        /// Bound directly to dtGFinishProduct in InitialDataSet. Unlike the other grids' data, it
        /// has no separate "Show" clone, so rows added here appear in the grid immediately.
        /// </summary>
        public DataSet FinishProductDataSet = new DataSet();
        public DataSet SNFinishProductDataSet = new DataSet();
        /// <summary>
        /// Null until InitialDataSet replaces it with a schema-only Clone of
        /// SNFinishProductDataSet. Any access before Load runs throws.
        /// </summary>
        public DataSet SNFinishProductShowDataSet = null;
        public DataSet ExpireFinishProductDataSet = new DataSet();
        public DataSet ExpireFinishProductShowDataSet = null;
        public DataSet RawMaterialDataSet = new DataSet();
        /// <summary>
        /// This instance is discarded: InitialDataSet assigns RawMaterialDataSet.Clone() to the
        /// field, and dtGRawMaterial is bound to that clone.
        /// </summary>
        public DataSet RawMaterialShowDataSet = new DataSet();
        public DataSet SNRawMaterialDataSet = new DataSet();
        public DataSet SNRawMaterialShowDataSet = null;
        public DataSet ExpireRawMaterialDataSet = new DataSet();
        public DataSet ExpireRawMaterialShowDataSet = null;
        /// <summary>
        /// Receives a schema (PN, name, quantity, stock and cost columns) in InitialDataSet but is
        /// not bound to any grid in this class.
        /// </summary>
        public DataSet RawMaterialTempDataSet = new DataSet();
        /// <summary>
        /// These four running values start at zero, the decimal default.
        /// </summary>
        public decimal m_dMaxSerialFinishProduct = default(decimal);
        public decimal m_dMaxSerialRawMaterial = default(decimal);
        public decimal m_dMaxExpireFinishProduct = default(decimal);
        public decimal m_dMaxExpireRawMaterial = default(decimal);
        /// <summary>
        /// Initialized to local time, then overwritten in fProduce_Load with
        /// myClass.GetServerDateTime(), which also seeds dpDate.
        /// </summary>
        public DateTime m_dtServerDateTime = DateTime.Now;
        public bool bIsSave = false;
        private IContainer components = null;

        public fProduce()
        {
            // Creates the designer controls. The data tables and bindings are not built until the
            // Load event calls InitialDataSet.
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form when it loads. The server time is fetched first so the document date
        /// reflects the server, not the client. The two feature flags are tested with else-if, so
        /// when both are true only the serial controls are switched on. If neither is true, the
        /// side-grid controls keep their designer state, and fProduce_Shown later widens the main
        /// grids.
        /// </summary>
        private void fProduce_Load(object sender, EventArgs e)
        {
            m_dtServerDateTime = myClass.GetServerDateTime();
            dpDate.Value = m_dtServerDateTime;
            // Serial mode turns on the SN grids plus add, delete and group/select-add buttons for
            // both finished products and raw materials. The expiry grids are left untouched.
            if (myClass.bCanUseSerial)
            {
                lbSerialNumberFinishProduct.Visible = true;
                lbNumItemsFinishProductSN.Visible = true;
                dtGSNFinishProduct.Visible = true;
                btAddSerialFinishProduct.Enabled = true;
                btAddSerialFinishProduct.Visible = true;
                btDeleteSerialFinishProduct.Enabled = true;
                btDeleteSerialFinishProduct.Visible = true;
                btAddSerialGroupFinishProduct.Enabled = true;
                btAddSerialGroupFinishProduct.Visible = true;
                lbSerialNumberRawMaterial.Visible = true;
                lbNumItemsRawMaterialSN.Visible = true;
                dtGSNRawMaterial.Visible = true;
                btAddSerialRawMaterial.Enabled = true;
                btAddSerialRawMaterial.Visible = true;
                btDeleteSerialRawMaterial.Enabled = true;
                btDeleteSerialRawMaterial.Visible = true;
                btAddSerialSelectRawMaterial.Enabled = true;
                btAddSerialSelectRawMaterial.Visible = true;
            }
            else if (myClass.bCanUseProductExpire)
            {
                // Expiry mode reuses the serial section's label and add/delete buttons, relabeling
                // the label. The ampersand marks the next letter as the keyboard access key, and
                // the two labels use different letters so their shortcuts do not collide.
                lbSerialNumberFinishProduct.Visible = true;
                lbSerialNumberFinishProduct.Text = "Expi&re Date";
                lbNumItemsFinishProductSN.Visible = true;
                // In this branch the expiry grid is shown instead of dtGSNFinishProduct, inside
                // the same labelled area.
                dtGExpireFinishProduct.Visible = true;
                btAddSerialFinishProduct.Enabled = true;
                btAddSerialFinishProduct.Visible = true;
                btDeleteSerialFinishProduct.Enabled = true;
                btDeleteSerialFinishProduct.Visible = true;
                lbSerialNumberRawMaterial.Visible = true;
                lbSerialNumberRawMaterial.Text = "Exp&ire Date";
                lbNumItemsRawMaterialSN.Visible = true;
                dtGExpireRawMaterial.Visible = true;
                btAddSerialRawMaterial.Enabled = true;
                btAddSerialRawMaterial.Visible = true;
                btDeleteSerialRawMaterial.Enabled = true;
                btDeleteSerialRawMaterial.Visible = true;
                // The auto-expire checkbox exists only in expiry mode. The serial branch never
                // enables it.
                cbAutoExpireRawMaterial.Enabled = true;
                cbAutoExpireRawMaterial.Visible = true;
            }

            // Bindings and grid formatting run after the visibility choice and regardless of mode,
            // so hidden grids are still bound and formatted.
            InitialDataSet();
            iProduceType = 0;
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Intercepts keys by Windows virtual-key code held in WParam: 27 is Escape, 120 is F9 and
        /// 13 is Enter. Returning true marks a key as handled so the focused control never sees it.
        /// Any other key falls through to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result;
            // Escape closes the form from any control.
            if (msg.WParam.ToInt32() == 27)
            {
                Close();
                result = true;
                return result;
            }
            // F9 is consumed without any action.
            if (msg.WParam.ToInt32() == 120)
            {
                result = true;
                return result;
            }
            // For Enter, the outcome depends on which grid has focus. Keys pressed in any other
            // control get normal handling, so Enter still reaches buttons and text boxes.
            if (msg.WParam.ToInt32() == 13)
            {
                if (dtGFinishProduct.Focused)
                {
                    // Enter on the finished-product grid runs the same routine as the edit button
                    // and is consumed, so the grid does not also act on the key.
                    btEditFinishProductClick();
                    result = true;
                }
                else if (dtGRawMaterial.Focused)
                {
                    // Enter on the raw-material grid is consumed with no action.
                    result = true;
                }
                else
                {
                    result = base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }

            return result;
        }

        /// <summary>
        /// Runs after Load, once controls have their final positions. When neither serial nor
        /// expiry mode is on, the side grids stay hidden, so each main grid is stretched to end
        /// where its SN grid ends. Example: if dtGSNFinishProduct.Right is 900 and
        /// dtGFinishProduct.Left is 12, the finished-product grid becomes 888 wide.
        /// </summary>
        private void fProduce_Shown(object sender, EventArgs e)
        {
            if (!myClass.bCanUseSerial && !myClass.bCanUseProductExpire)
            {
                dtGFinishProduct.Width = dtGSNFinishProduct.Right - dtGFinishProduct.Left;
                // The count label's Left is computed from the grid's new width minus the label's
                // own width. For the 888-wide example with a 100-wide label, Left becomes 788.
                lbNumItemsFinishProduct.Left = dtGFinishProduct.Width - lbNumItemsFinishProduct.Width;
                dtGRawMaterial.Width = dtGSNRawMaterial.Right - dtGRawMaterial.Left;
                lbNumItemsRawMaterial.Left = dtGRawMaterial.Width - lbNumItemsRawMaterial.Width;
            }
        }

        /// <summary>
        /// Creates every working table, adds its typed columns, and binds and formats the grids. It
        /// must run only once per form: adding a second table with the same name to these DataSets
        /// throws DuplicateNameException. The ordering within each block matters: columns must
        /// exist before Clone copies the schema, and binding plus RetrieveStructure must come
        /// before the helpers that look up grid columns by name.
        /// </summary>
        private void InitialDataSet()
        {
            // Finished-product lines: Item, PN, code, barcode, name, colour and size names, three
            // quantity columns (NumberNS, NumberS, Number), unit data, an AllowDecimal flag and
            // two cost columns.
            var finishProductTable = new DataTable("FinishProduct");
            FinishProductDataSet.Tables.Add(finishProductTable);
            var dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "Item";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PN";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductCode";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "Barcode";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductColorName";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductSizeName";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumberNS";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumberS";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "Number";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "LUnit";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumSPerLUnit";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Boolean");
            dataColumn.ColumnName = "AllowDecimal";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "CostBV";
            finishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "CostPercentVat";
            finishProductTable.Columns.Add(dataColumn);
            // RetrieveStructure builds the grid's RootTable columns from the bound table. The four
            // helper calls that follow index those columns by name, so they depend on this step
            // and on the column names above matching exactly.
            dtGFinishProduct.SetDataBinding(FinishProductDataSet, "FinishProduct");
            dtGFinishProduct.RetrieveStructure();
            ChangeGridFormatFinishProduct();
            SetColumnColorFinishProduct();
            HideGridColumnFinishProduct();
            ChangeColumnCaptionFinishProduct();
            dtGFinishProduct.AutoSizeColumns();
            // The table was just created, so this sets the label to a count of 0 followed by a
            // fixed suffix.
            lbNumItemsFinishProduct.Text = FinishProductDataSet.Tables["FinishProduct"].Rows.Count + " รายการ";
            // Serial numbers for finished products, keyed by PN and carrying a colour ID and name.
            var snFinishProductTable = new DataTable("SNFinishProduct");
            SNFinishProductDataSet.Tables.Add(snFinishProductTable);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PN";
            snFinishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "SN";
            snFinishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "ProductColorID";
            snFinishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductColorName";
            snFinishProductTable.Columns.Add(dataColumn);
            // DataSet.Clone copies the table schema but no rows, so the grid starts empty. Rows
            // later put into SNFinishProductDataSet do not appear in the grid unless they are
            // copied into this clone. The clone must come after the last column is added, or the
            // grid's copy would lack it.
            SNFinishProductShowDataSet = SNFinishProductDataSet.Clone();
            dtGSNFinishProduct.SetDataBinding(SNFinishProductShowDataSet, "SNFinishProduct");
            dtGSNFinishProduct.RetrieveStructure();
            ChangeGridFormatSNFinishProduct();
            SetColumnColorSNFinishProduct();
            HideGridColumnSNFinishProduct();
            ChangeColumnCaptionSNFinishProduct();
            dtGSNFinishProduct.AutoSizeColumns();
            // Expiry lots for finished products: PN, quantity, expiry date and lot number.
            var expireFinishProductTable = new DataTable("ExpireFinishProduct");
            ExpireFinishProductDataSet.Tables.Add(expireFinishProductTable);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PN";
            expireFinishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "Number";
            expireFinishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.DateTime");
            dataColumn.ColumnName = "Expire";
            expireFinishProductTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "LotNumber";
            expireFinishProductTable.Columns.Add(dataColumn);
            // Same schema-only clone pattern as the serial table. The grid shows the clone, not
            // ExpireFinishProductDataSet.
            ExpireFinishProductShowDataSet = ExpireFinishProductDataSet.Clone();
            dtGExpireFinishProduct.SetDataBinding(ExpireFinishProductShowDataSet, "ExpireFinishProduct");
            dtGExpireFinishProduct.RetrieveStructure();
            ChangeGridFormatExpireFinishProduct();
            SetColumnColorExpireFinishProduct();
            HideGridColumnExpireFinishProduct();
            ChangeColumnCaptionExpireFinishProduct();
            dtGExpireFinishProduct.AutoSizeColumns();
            // Raw-material lines. The schema mirrors the finished-product table but starts with an
            // extra PNFinish column, has a single Number quantity, and carries three stock columns
            // instead of cost columns.
            var rawMaterialTable = new DataTable("RawMaterial");
            RawMaterialDataSet.Tables.Add(rawMaterialTable);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PNFinish";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "Item";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PN";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductCode";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "Barcode";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductColorName";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductSizeName";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "Number";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "LUnit";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumSPerLUnit";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Boolean");
            dataColumn.ColumnName = "AllowDecimal";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumStockNS";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumStockS";
            rawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumStock";
            rawMaterialTable.Columns.Add(dataColumn);
            // Replaces the DataSet created at field initialization with a schema-only clone, and
            // the raw-material grid is bound to this clone.
            RawMaterialShowDataSet = RawMaterialDataSet.Clone();
            dtGRawMaterial.SetDataBinding(RawMaterialShowDataSet, "RawMaterial");
            dtGRawMaterial.RetrieveStructure();
            ChangeGridFormatRawMaterial();
            SetColumnColorRawMaterial();
            HideGridColumnRawMaterial();
            ChangeColumnCaptionRawMaterial();
            dtGRawMaterial.AutoSizeColumns();
            // The count is read from RawMaterialDataSet, not from the clone the grid displays.
            // Both are empty at this point, so the label reads 0 plus the suffix.
            lbNumItemsRawMaterial.Text = RawMaterialDataSet.Tables["RawMaterial"].Rows.Count + " รายการ";
            // Raw-material serials repeat the finished-product serial schema, with PNFinish added
            // in front.
            var snRawMaterialTable = new DataTable("SNRawMaterial");
            SNRawMaterialDataSet.Tables.Add(snRawMaterialTable);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PNFinish";
            snRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PN";
            snRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "SN";
            snRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "ProductColorID";
            snRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "ProductColorName";
            snRawMaterialTable.Columns.Add(dataColumn);
            // Cloned after all five columns are added, so the SN raw-material grid sees the full
            // schema, including PNFinish.
            SNRawMaterialShowDataSet = SNRawMaterialDataSet.Clone();
            dtGSNRawMaterial.SetDataBinding(SNRawMaterialShowDataSet, "SNRawMaterial");
            dtGSNRawMaterial.RetrieveStructure();
            ChangeGridFormatSNRawMaterial();
            SetColumnColorSNRawMaterial();
            HideGridColumnSNRawMaterial();
            ChangeColumnCaptionSNRawMaterial();
            dtGSNRawMaterial.AutoSizeColumns();
            // Raw-material expiry lots, with PNFinish in addition to PN, quantity, expiry date and
            // lot number.
            var expireRawMaterialTable = new DataTable("ExpireRawMaterial");
            ExpireRawMaterialDataSet.Tables.Add(expireRawMaterialTable);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PNFinish";
            expireRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PN";
            expireRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "Number";
            expireRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.DateTime");
            dataColumn.ColumnName = "Expire";
            expireRawMaterialTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "LotNumber";
            expireRawMaterialTable.Columns.Add(dataColumn);
            ExpireRawMaterialShowDataSet = ExpireRawMaterialDataSet.Clone();
            dtGExpireRawMaterial.SetDataBinding(ExpireRawMaterialShowDataSet, "ExpireRawMaterial");
            dtGExpireRawMaterial.RetrieveStructure();
            ChangeGridFormatExpireRawMaterial();
            SetColumnColorExpireRawMaterial();
            HideGridColumnExpireRawMaterial();
            ChangeColumnCaptionExpireRawMaterial();
            dtGExpireRawMaterial.AutoSizeColumns();
            // Raw-material temp table: per-PN quantity, stock and cost columns, including before-
            // and after-VAT cost sums (CostBV/CostAV, SumCostBV/SumCostAV). No grid is bound to it
            // and nothing here adds rows.
            var rawMaterialTempTable = new DataTable("RawMaterialTemp");
            RawMaterialTempDataSet.Tables.Add(rawMaterialTempTable);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "PN";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumberNS";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumberS";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "Number";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumStockNS";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumStockS";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "NumStock";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "CostBV";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "CostAV";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "SumCostBV";
            rawMaterialTempTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Decimal");
            dataColumn.ColumnName = "SumCostAV";
            rawMaterialTempTable.Columns.Add(dataColumn);
        }

        /// <summary>
        /// Sets display formats on the finished-product grid by each data column's type. Integers
        /// get "N0" (digit grouping, no decimals) and right alignment. Decimals get myClass's
        /// format string and right alignment. DateTime columns get a long date-time pattern,
        /// centred. String and Boolean columns keep the grid's default display.
        /// </summary>
        private void ChangeGridFormatFinishProduct()
        {
            // Walks the DataSet's own table. That is the same table the grid is bound to, so every
            // column name found here also exists in RootTable.Columns.
            var enumerator = FinishProductDataSet.Tables["FinishProduct"].Columns.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var dataColumn = (DataColumn)enumerator.Current;
                var type = dataColumn.DataType;
                // Every integer column in this table is Int32. The Int16 and Int64 tests never
                // match here but cover other integer widths.
                if (type == Type.GetType("System.Int16") || type == Type.GetType("System.Int32") || type == Type.GetType("System.Int64"))
                {
                    dtGFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
                    dtGFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.Decimal"))
                {
                    // The decimal format is read from myClass each time this method runs, so
                    // quantity and cost columns follow whatever format it returns then.
                    dtGFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.DateTime"))
                {
                    // The finished-product table has no DateTime column, so this branch does not
                    // fire for this grid.
                    dtGFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorFinishProduct()
        {
        }

        /// <summary>
        /// Hides the split quantities, units-per-unit factor and cost columns. They stay in the
        /// data table, just not shown. Colour and size columns are hidden only when
        /// myClass.bCanUseProductColorAndSize is false, and otherwise keep their default
        /// visibility.
        /// </summary>
        private void HideGridColumnFinishProduct()
        {
            dtGFinishProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGFinishProduct.RootTable.Columns["NumberNS"].Visible = false;
            dtGFinishProduct.RootTable.Columns["NumberS"].Visible = false;
            dtGFinishProduct.RootTable.Columns["CostBV"].Visible = false;
            dtGFinishProduct.RootTable.Columns["CostPercentVat"].Visible = false;
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGFinishProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGFinishProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Sets display captions on the visible columns. Barcode is not given a caption, so it
        /// keeps the one RetrieveStructure assigned. The hidden columns are also left untouched.
        /// </summary>
        private void ChangeColumnCaptionFinishProduct()
        {
            dtGFinishProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGFinishProduct.RootTable.Columns["PN"].Caption = "ID";
            dtGFinishProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGFinishProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGFinishProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGFinishProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGFinishProduct.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGFinishProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtGFinishProduct.RootTable.Columns["AllowDecimal"].Caption = "จำนวนเป็นทศนิยมได้";
        }

        /// <summary>
        /// Same type-based formatting as the finished-product grid, but read from the "Show" clone
        /// the SN grid is bound to. Its DateTime pattern is a date only (day / month / year),
        /// although the SN table has no DateTime column to use it.
        /// </summary>
        private void ChangeGridFormatSNFinishProduct()
        {
            var enumerator = SNFinishProductShowDataSet.Tables["SNFinishProduct"].Columns.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var dataColumn = (DataColumn)enumerator.Current;
                var type = dataColumn.DataType;
                if (type == Type.GetType("System.Int16") || type == Type.GetType("System.Int32") || type == Type.GetType("System.Int64"))
                {
                    // PN and ProductColorID are the Int32 columns that get "N0" here, and both are
                    // hidden by HideGridColumnSNFinishProduct.
                    dtGSNFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
                    dtGSNFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.Decimal"))
                {
                    dtGSNFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSNFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.DateTime"))
                {
                    dtGSNFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSNFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorSNFinishProduct()
        {
        }

        /// <summary>
        /// Leaves only the serial number and colour name visible. The IDs remain in each row for
        /// lookups.
        /// </summary>
        private void HideGridColumnSNFinishProduct()
        {
            dtGSNFinishProduct.RootTable.Columns["PN"].Visible = false;
            dtGSNFinishProduct.RootTable.Columns["ProductColorID"].Visible = false;
        }

        private void ChangeColumnCaptionSNFinishProduct()
        {
            dtGSNFinishProduct.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSNFinishProduct.RootTable.Columns["ProductColorName"].Caption = "Color";
        }

        /// <summary>
        /// Formats the finished-product expiry grid from its clone's schema. Expire is the only
        /// DateTime column, shown as day / month / year and centred. Number takes myClass's decimal
        /// format.
        /// </summary>
        private void ChangeGridFormatExpireFinishProduct()
        {
            var enumerator = ExpireFinishProductShowDataSet.Tables["ExpireFinishProduct"].Columns.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var dataColumn = (DataColumn)enumerator.Current;
                var type = dataColumn.DataType;
                if (type == Type.GetType("System.Int16") || type == Type.GetType("System.Int32") || type == Type.GetType("System.Int64"))
                {
                    dtGExpireFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
                    dtGExpireFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.Decimal"))
                {
                    dtGExpireFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpireFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.DateTime"))
                {
                    dtGExpireFinishProduct.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpireFinishProduct.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorExpireFinishProduct()
        {
        }

        /// <summary>
        /// Only PN is hidden, so quantity, expiry date and lot number stay visible.
        /// </summary>
        private void HideGridColumnExpireFinishProduct()
        {
            dtGExpireFinishProduct.RootTable.Columns["PN"].Visible = false;
        }

        /// <summary>
        /// Expire is given the caption Expire; Number receives the same caption text as the main
        /// grid's quantity column.
        /// </summary>
        private void ChangeColumnCaptionExpireFinishProduct()
        {
            dtGExpireFinishProduct.RootTable.Columns["Expire"].Caption = "Expire";
            dtGExpireFinishProduct.RootTable.Columns["LotNumber"].Caption = "Lot Number";
            dtGExpireFinishProduct.RootTable.Columns["Number"].Caption = "จำนวน";
        }

        /// <summary>
        /// Reads column types from RawMaterialDataSet while dtGRawMaterial is bound to
        /// RawMaterialShowDataSet. This works because the clone copied the same column names and
        /// types, so each name looked up here exists in the grid.
        /// </summary>
        private void ChangeGridFormatRawMaterial()
        {
            var enumerator = RawMaterialDataSet.Tables["RawMaterial"].Columns.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var dataColumn = (DataColumn)enumerator.Current;
                var type = dataColumn.DataType;
                if (type == Type.GetType("System.Int16") || type == Type.GetType("System.Int32") || type == Type.GetType("System.Int64"))
                {
                    // Covers PNFinish, Item and PN, all Int32.
                    dtGRawMaterial.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
                    dtGRawMaterial.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.Decimal"))
                {
                    // Number and the three stock columns take myClass's decimal format.
                    dtGRawMaterial.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGRawMaterial.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.DateTime"))
                {
                    // The raw-material table has no DateTime column, so this branch does not fire
                    // for this grid.
                    dtGRawMaterial.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGRawMaterial.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorRawMaterial()
        {
        }

        /// <summary>
        /// Hides PNFinish, the units-per-unit factor and all three stock columns. As in the
        /// finished-product grid, colour and size columns are hidden only when the colour-and-size
        /// feature flag is off.
        /// </summary>
        private void HideGridColumnRawMaterial()
        {
            dtGRawMaterial.RootTable.Columns["PNFinish"].Visible = false;
            dtGRawMaterial.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGRawMaterial.RootTable.Columns["NumStockNS"].Visible = false;
            dtGRawMaterial.RootTable.Columns["NumStockS"].Visible = false;
            dtGRawMaterial.RootTable.Columns["NumStock"].Visible = false;
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGRawMaterial.RootTable.Columns["ProductColorName"].Visible = false;
                dtGRawMaterial.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }
    }
}
