/*
 * Builds an in-memory stock adjustment document and shows it in three Janus GridEX grids: one
 * detail row per product (stock on hand, counted quantity, signed adjustment, unit cost) plus
 * serial-number and expiry/lot tables. On load it reads feature flags and access rights from
 * myClass, builds the three DataSets, binds them to their grids and styles each grid in a fixed
 * order. Rows arrive through a product-picker dialog that writes straight into the shared
 * StockAdjustDDataSet. CalculateSummary then totals the additions and removals, and FormattingRow
 * colours each row by the sign of its adjustment. myClass must be assigned before the form loads,
 * because Load and every grid setup step read it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus;
using Janus.Windows;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fStockAdjustment : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper that supplies feature flags, access checks, number formats, branch name
        /// and server time. The caller must set it before the form is shown, since
        /// fStockAdjustment_Load reads it at once.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Passed on to the product picker in btAddFromProduct_Click.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Compared with enumMode.Add and enumMode.Edit in fStockAdjustment_Load.
        /// </summary>
        public int iMode = 0;
        public long lEditCount = 0;

        public long m_lCreateONumber = 0;
        public DateTime m_dtCreateTime = DateTime.Now;
        /// <summary>
        /// The default of local Now is replaced in Load by the server's time, and that server value
        /// is what the date label shows.
        /// </summary>
        private DateTime m_dtServerDateTime = DateTime.Now;

        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbBranchName;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbDateTime;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbDocNumber;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbAutoInput;
        public Janus.Windows.GridEX.GridEX dtGProduct;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.TextBox tbAutoInput;
        public Janus.Windows.GridEX.GridEX dtGExpire;
        public System.Windows.Forms.Label lbMaxSerial;
        private System.Windows.Forms.Label lbSerialNumber;
        public System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Button btDeleteSerial;
        private System.Windows.Forms.Button btAddSerial;
        private System.Windows.Forms.Button btAddSerialSelect;
        private System.Windows.Forms.CheckBox cbAutoExpire;
        private System.Windows.Forms.Button btAddFromStock;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btAddFromProduct;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        public Janus.Windows.GridEX.GridEX dtGSN;
        public System.Windows.Forms.Label lbAutoExpire;
        public System.Windows.Forms.Label lbHeadDetail;
        private System.Windows.Forms.Label lbTotalNumRemove;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbTotalNumAdd;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label lbExplain;
        private System.Windows.Forms.Button btRefreshStock;
        private System.Windows.Forms.Label lbTotalValueRemove;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbTotalValueAdd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btLoadFromInventoryCount;
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.Button btAddFromExcelFile;

        /// <summary>
        /// Background colours that dtGProduct_FormattingRow gives the NumAdjust and SUnitAdjust
        /// cells when the adjustment is zero, positive or negative.
        /// </summary>
        private Color m_cColorNotAdjust = Color.Gainsboro;
        private Color m_cColorAdjustAdd = Color.Aqua;
        private Color m_cColorAdjustRemove = Color.Violet;

        /// <summary>
        /// Running totals rebuilt from zero on every CalculateSummary call. The removal totals hold
        /// positive magnitudes, so a row adjusting by -3 adds 3 to m_dTotalNumRemove.
        /// </summary>
        private decimal m_dTotalNumAdd = 0;
        private decimal m_dTotalNumRemove = 0;
        private decimal m_dTotalValueAdd = 0;
        private decimal m_dTotalValueRemove = 0;

        /// <summary>
        /// Detail rows of the adjustment. The product picker receives this same instance, so rows
        /// it adds appear here and in dtGProduct without any copying.
        /// </summary>
        public DataSet StockAdjustDDataSet = new DataSet();
        /// <summary>
        /// SNDataSet and ExpireDataSet hold the full serial and expiry tables. The grids are bound
        /// to the separate Show data sets, which start as schema-only clones.
        /// </summary>
        public DataSet SNDataSet = new DataSet();
        /// <summary>
        /// Stays null until InitialDataSet assigns the clone, so nothing may touch it before the
        /// form has loaded.
        /// </summary>
        public DataSet SNShowDataSet = null;
        public DataSet ExpireDataSet = new DataSet();
        public DataSet ExpireShowDataSet = null;

        public bool bIsSave = false;

        /// <summary>
        /// Read in Load before InitialDataSet runs, because HideGridColumnStockAdjustD uses it to
        /// decide whether the BuyPrice column is shown.
        /// </summary>
        private bool m_bCanViewCost = false;

        public decimal dMaxSerial = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public fStockAdjustment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up labels, applies the serial and expiry feature flags, reads the cost right,
        /// builds and binds the data sets, then fills in branch and server time. The cost right
        /// must be read before InitialDataSet because the grid's column hiding depends on it.
        /// </summary>
        private void fStockAdjustment_Load(object sender, System.EventArgs e)
        {
            decimal zero = 0;
            string sTemp = "";

            zero = 0;
            // Shows zero in the configured decimal format so the totals labels look right before
            // anything has been added.
            lbTotalNumAdd.Text = zero.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            lbTotalNumRemove.Text = lbTotalNumAdd.Text;

            lbExplain.Text = "โปรดอ่านก่อนใช้งาน\n" +
                "- การปรับปรุงจำนวนสินค้าในคลังสินค้า จะไม่สามารถปรับราคาต้นทุนของสินค้าที่มีอยู่ในคลังสินค้าอยู่แล้ว (หากต้องการแก้ไขราคาต้นทุน ให้ปรับสินค้าออก แล้วค่อยทำปรับสินค้าเข้าไปใหม่)\n" +
                "- ช่อง ราคาทุน/หน่วย ที่ให้ป้อน โปรแกรมจะดึงมาจากราคาซื้อล่าสุด ซึ่งสามารถแก้ไขได้และจะใช้เป็นต้นทุนของสินค้าที่มีการปรับเพิ่มเข้าไปใหม่เท่านั้น\n" +
                "- การปรับปรุงสินค้าในคลังสินค้า ควรทำในขณะที่ไม่ได้มีการทำรายการ ซื้อ, ขาย, โอน, ลดหนี้, ส่งซ่อม, หรือ การกระทำใดๆ ก็ตามที่ทำให้จำนวนสินค้าในคลังสินค้าเปลี่ยน เพราะจะทำให้จำนวนหลังจากที่ปรับแล้วไม่ตรงกับที่ต้องการ หรืออาจจะทำรายการปรับสินค้าไม่ได้ถ้าหากจำนวนสินค้าในคลังมีไม่พอให้ปรับออก";

            // Serial support reveals the SN grid and its buttons and count labels.
            if (myClass.bCanUseSerial == true)
            {
                lbMaxSerial.Visible = true;
                lbNumberItems2.Visible = true;
                lbSerialNumber.Visible = true;
                dtGSN.Visible = true;

                btAddSerial.Enabled = true;
                btAddSerial.Visible = true;
                btDeleteSerial.Enabled = true;
                btDeleteSerial.Visible = true;
                btAddSerialSelect.Enabled = true;
                btAddSerialSelect.Visible = true;
            }
            // Expiry support reuses the same labels and buttons and relabels them. This block runs
            // second, so if both flags are set, the expiry captions and button texts are the ones
            // that stay, while both grids are made visible.
            if (myClass.bCanUseProductExpire == true)
            {
                lbMaxSerial.Visible = true;
                lbNumberItems2.Visible = true;
                lbSerialNumber.Visible = true;
                lbSerialNumber.Text = "Expi&re Date";
                dtGExpire.Visible = true;

                btAddSerial.Enabled = true;
                btAddSerial.Visible = true;
                btAddSerial.Text = "&6(เพิ่มExpire)";
                btDeleteSerial.Enabled = true;
                btDeleteSerial.Visible = true;
                btDeleteSerial.Text = "&7(ลบExpire)";
                cbAutoExpire.Visible = true;

                lbMaxSerial.Text = "Max 0";
                lbNumberItems2.Text = "0";
            }

            // Must come before InitialDataSet, which hides BuyPrice when this is false.
            m_bCanViewCost = myClass.GetAccessLevelAllow("CanViewCost");

            InitialDataSet();

            lbBranchName.Text = myClass.GetBranchName(myClass.BranchNumber);

            // Uses the server's clock rather than the workstation's, so every client stamps the
            // same time.
            m_dtServerDateTime = myClass.GetServerDateTime();
            lbDateTime.Text = m_dtServerDateTime.ToLongDateString() + " " + m_dtServerDateTime.ToLongTimeString();

            sTemp = "ช่องสำหรับป้อนข้อมูลรายการปรับสินค้าแบบอัตโนมัติ\n";
            sTemp += "- ป้อน Barcode สินค้า\n";
            sTemp += "- ป้อน รหัสสินค้า\n- ป้อน ส่วนหนึ่งของชื่อสินค้า";
            // The tooltip tells the user which kinds of input the quick-entry box accepts.
            toolTip1.SetToolTip(tbAutoInput, sTemp);

            if (this.iMode == (int)enumMode.Add)//รายการปรับใหม่
            {
            }
            else if (this.iMode == (int)enumMode.Edit)
            {
            }
            // The form is maximised only after all controls are configured, so the first visible
            // paint shows the final layout.
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Form-wide shortcuts. It tests the key code in msg.WParam rather than keyData, so a
        /// shortcut also fires when Shift or Ctrl is held with its key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F2)
            {
                tbAutoInput.Focus();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F9)
            {
                SaveStockAdjustmentBill();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Return)
            {
                // Enter and Delete are taken over only while the product grid has focus. Otherwise
                // they fall through to the base handler, so Enter still reaches
                // tbAutoInput_KeyPress and starts AutoInput.
                if (dtGProduct.Focused == true)
                {
                    btEditClick();
                    return true;
                }
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Delete)
            {
                if (dtGProduct.Focused == true)
                {
                    btDeleteClick();
                    return true;
                }
            }
            // Keys this method does not handle go through normal WinForms processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Creates the three tables, binds each to its grid and styles the grid. The column names
        /// set here are the keys that the grid setup methods, CalculateSummary and FormattingRow
        /// look up, so renaming a column here breaks those lookups at run time.
        /// </summary>
        private void InitialDataSet()
        {
            //StockAdjustDDataSet
            DataTable dtStockAdjustD = new DataTable("StockAdjustD");
            // The table name "StockAdjustD" must match the member name passed to SetDataBinding
            // and every Tables["StockAdjustD"] lookup.
            StockAdjustDDataSet.Tables.Add(dtStockAdjustD);

            // One DataColumn variable is reused for every column across all three tables. Each use
            // starts with a new instance, so no column object is shared between tables.
            DataColumn dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "Item";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "PN";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "ProductCode";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "Barcode";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "Name";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "ProductColorName";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "ProductSizeName";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "NumStock";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "SUnitStock";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "NumCount";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "LUnitCount";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "NumSPerLUnit";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "NumAdjust";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "SUnitAdjust";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "BuyPrice";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "NumStockNS";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "NumStockS";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "Comment";
            dcStockAdjustD.AllowDBNull = true;
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Boolean");
            dcStockAdjustD.ColumnName = "AllowDecimal";
            dtStockAdjustD.Columns.Add(dcStockAdjustD);

            // RetrieveStructure builds the grid's columns from the bound table's schema. It must
            // run before the format, colour, hide and caption methods, which index
            // RootTable.Columns by name and would fail on a grid without columns.
            dtGProduct.SetDataBinding(StockAdjustDDataSet, "StockAdjustD");//StockAdjustD ต้องตรงกันด้วย ชื่อ DataTable
            dtGProduct.RetrieveStructure();
            ChangeGridFormatStockAdjustD();
            SetColumnColorStockAdjustD();
            HideGridColumnStockAdjustD();
            ChangeColumnCaptionStockAdjustD();
            dtGProduct.AutoSizeColumns();
            // The table is still empty here, so the label starts at zero items.
            lbNumberItems.Text = StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Count.ToString() + " รายการ";

            //SNDataSet
            DataTable dtSN = new DataTable("SN");
            SNDataSet.Tables.Add(dtSN);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "Type";
            dtSN.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "Item";
            dtSN.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "PN";
            dtSN.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "SN";
            dtSN.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "ProductColorID";
            dtSN.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "ProductColorName";
            dtSN.Columns.Add(dcStockAdjustD);

            // Clone copies only the schema, so the SN grid starts empty and is bound to this copy,
            // not to SNDataSet.
            SNShowDataSet = SNDataSet.Clone();

            dtGSN.SetDataBinding(SNShowDataSet, "SN");//SNShowDataSet ต้องตรงกันด้วย ชื่อ DataTable
            dtGSN.RetrieveStructure();
            ChangeGridFormatSN();
            SetColumnColorSN();
            HideGridColumnSN();
            ChangeColumnCaptionSN();
            dtGSN.AutoSizeColumns();
            // lbNumberItems2 is shared by the serial and expiry panels. When both features are
            // enabled, the expiry count written below is the one that stays.
            if (myClass.bCanUseSerial == true)
            {
                lbNumberItems2.Text = SNShowDataSet.Tables["SN"].Rows.Count.ToString();
            }

            //ExpireDataSet
            DataTable dtExpire = new DataTable("Expire");
            ExpireDataSet.Tables.Add(dtExpire);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "Type";
            dtExpire.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "Item";
            dtExpire.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Int32");
            dcStockAdjustD.ColumnName = "PN";
            dtExpire.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.Decimal");
            dcStockAdjustD.ColumnName = "Number";
            dtExpire.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.DateTime");
            dcStockAdjustD.ColumnName = "Expire";
            dtExpire.Columns.Add(dcStockAdjustD);

            dcStockAdjustD = new DataColumn();
            dcStockAdjustD.DataType = System.Type.GetType("System.String");
            dcStockAdjustD.ColumnName = "LotNumber";
            dtExpire.Columns.Add(dcStockAdjustD);

            // Same pattern as SN: the expiry grid is bound to an empty, schema-only copy.
            ExpireShowDataSet = ExpireDataSet.Clone();

            dtGExpire.SetDataBinding(ExpireShowDataSet, "Expire");//ExpireShowDataSet ต้องตรงกันด้วย ชื่อ DataTable
            dtGExpire.RetrieveStructure();
            ChangeGridFormatExpire();
            SetColumnColorExpire();
            HideGridColumnExpire();
            ChangeColumnCaptionExpire();
            dtGExpire.AutoSizeColumns();
            if (myClass.bCanUseProductExpire == true)
            {
                lbNumberItems2.Text = ExpireShowDataSet.Tables["Expire"].Rows.Count.ToString();
            }
        }
        /// <summary>
        /// Chooses each grid column's display format from the data type of the matching table
        /// column. Integers get "N0", decimals use myClass's decimal-places format, and both are
        /// right-aligned. String and Boolean columns keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatStockAdjustD()
        {
            System.Type dt;

            foreach (DataColumn dcTemp in StockAdjustDDataSet.Tables["StockAdjustD"].Columns)
            {
                dt = dcTemp.DataType;

                // Types are compared with Type.GetType by name, so a column only matches if it was
                // created with one of these exact types.
                if (dt == System.Type.GetType("System.Int16") || dt == System.Type.GetType("System.Int32") || dt == System.Type.GetType("System.Int64"))
                {
                    dtGProduct.RootTable.Columns[dcTemp.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.Decimal"))
                {
                    dtGProduct.RootTable.Columns[dcTemp.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.DateTime"))
                {
                    // StockAdjustD currently has no DateTime column, so this branch applies only
                    // if one is added later.
                    dtGProduct.RootTable.Columns[dcTemp.ColumnName].FormatString = @"dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Shades the two stock-on-hand columns so they stand apart from the columns the user
        /// edits.
        /// </summary>
        private void SetColumnColorStockAdjustD()
        {
            GridEXFormatStyle styleGreen = new GridEXFormatStyle();
            GridEXFormatStyle styleLightGreen = new GridEXFormatStyle();
            styleGreen.BackColor = Color.LightGreen;
            styleLightGreen.BackColor = Color.LightGreen;

            
            // CellStyle is set on the column, so every cell in it gets this background.
            // FormattingRow later sets FormatStyle on individual cells.
            dtGProduct.RootTable.Columns["NumStock"].CellStyle = styleGreen;//Column
            dtGProduct.RootTable.Columns["SUnitStock"].CellStyle = styleLightGreen;//CellStyle is a property of GridEXColumn (so it's a column property)
        }
        /// <summary>
        /// Hides helper columns that stay in the data for calculations, plus cost and colour/size
        /// columns that depend on access rights or features.
        /// </summary>
        private void HideGridColumnStockAdjustD()
        {
            // These three columns are always hidden, whatever the settings.
            dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGProduct.RootTable.Columns["NumStockNS"].Visible = false;
            dtGProduct.RootTable.Columns["NumStockS"].Visible = false;

            // Only the column is hidden. BuyPrice values remain in the rows and CalculateSummary
            // still reads them.
            if (m_bCanViewCost == false)
                dtGProduct.RootTable.Columns["BuyPrice"].Visible = false;

            // Colour and size names are shown only when colour/size support is enabled.
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }
        /// <summary>
        /// Sets the grid headers. The unit columns share one caption and are told apart by the
        /// column to their left.
        /// </summary>
        private void ChangeColumnCaptionStockAdjustD()
        {
            dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGProduct.RootTable.Columns["PN"].Caption = "ID";
            dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProduct.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProduct.RootTable.Columns["NumStock"].Caption = "Num Stock";
            dtGProduct.RootTable.Columns["SUnitStock"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["NumCount"].Caption = "จำนวนที่นับได้";
            dtGProduct.RootTable.Columns["LUnitCount"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["NumAdjust"].Caption = "เพิ่ม(+)/ลด(-)";
            dtGProduct.RootTable.Columns["SUnitAdjust"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["BuyPrice"].Caption = "ราคาทุน/หน่วย";
            dtGProduct.RootTable.Columns["AllowDecimal"].Caption = "จำนวนเป็นทศนิยมได้";
            dtGProduct.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";

        }

        /// <summary>
        /// Uses the same type-to-format mapping as the product grid, but with a date-only pattern.
        /// The SN table has no decimal or DateTime columns, so only the integer branch takes effect
        /// here.
        /// </summary>
        private void ChangeGridFormatSN()
        {
            System.Type dt;

            foreach (DataColumn dcTemp in SNShowDataSet.Tables["SN"].Columns)
            {
                dt = dcTemp.DataType;

                if (dt == System.Type.GetType("System.Int16") || dt == System.Type.GetType("System.Int32") || dt == System.Type.GetType("System.Int64"))
                {
                    dtGSN.RootTable.Columns[dcTemp.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.Decimal"))
                {
                    dtGSN.RootTable.Columns[dcTemp.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSN.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.DateTime"))
                {
                    dtGSN.RootTable.Columns[dcTemp.ColumnName].FormatString = @"dd / MM / yyyy";
                    dtGSN.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        private void SetColumnColorSN()
        {
        }
        /// <summary>
        /// Leaves only the serial number and colour name visible. The type, item and product keys
        /// stay in the data for linking rows.
        /// </summary>
        private void HideGridColumnSN()
        {
            dtGSN.RootTable.Columns["Type"].Visible = false;
            dtGSN.RootTable.Columns["Item"].Visible = false;
            dtGSN.RootTable.Columns["PN"].Visible = false;

            dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
        }
        private void ChangeColumnCaptionSN()
        {
            dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color";
        }

        /// <summary>
        /// Same mapping as for serials. Here Number goes through the decimal branch and Expire goes
        /// through the date-only branch.
        /// </summary>
        private void ChangeGridFormatExpire()
        {
            System.Type dt;

            foreach (DataColumn dcTemp in ExpireShowDataSet.Tables["Expire"].Columns)
            {
                dt = dcTemp.DataType;

                if (dt == System.Type.GetType("System.Int16") || dt == System.Type.GetType("System.Int32") || dt == System.Type.GetType("System.Int64"))
                {
                    dtGExpire.RootTable.Columns[dcTemp.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.Decimal"))
                {
                    dtGExpire.RootTable.Columns[dcTemp.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == System.Type.GetType("System.DateTime"))
                {
                    dtGExpire.RootTable.Columns[dcTemp.ColumnName].FormatString = @"dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[dcTemp.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        private void SetColumnColorExpire()
        {
        }
        /// <summary>
        /// Key columns are hidden, so the user sees only quantity, expiry date and lot number.
        /// </summary>
        private void HideGridColumnExpire()
        {
            dtGExpire.RootTable.Columns["Type"].Visible = false;
            dtGExpire.RootTable.Columns["Item"].Visible = false;
            dtGExpire.RootTable.Columns["PN"].Visible = false;
        }
        private void ChangeColumnCaptionExpire()
        {
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
        }

        /// <summary>
        /// Runs after the form is laid out and visible, so control positions are final when the
        /// widths are adjusted.
        /// </summary>
        private void fStockAdjustment_Shown(object sender, System.EventArgs e)
        {
            // With neither serial nor expiry support the right-hand panel stays hidden. The
            // product grid is stretched to the hidden SN grid's right edge and the item count
            // label is moved to line up with it.
            if (myClass.bCanUseSerial == false && myClass.bCanUseProductExpire == false)
            {
                dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
                lbNumberItems.Left = lbNumberItems2.Right - lbNumberItems.Width;
            }

            // Puts the cursor in the quick-entry box, ready for a barcode or code.
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Bold label and yellow background show that quick entry is active. SelectAll lets the
        /// next scan replace the previous text.
        /// </summary>
        private void tbAutoInput_Enter(object sender, System.EventArgs e)
        {
            lbAutoInput.Font = new System.Drawing.Font(lbAutoInput.Font.Name, lbAutoInput.Font.Size, System.Drawing.FontStyle.Bold);
            tbAutoInput.BackColor = Color.Yellow;
            tbAutoInput.SelectAll();
        }
        /// <summary>
        /// Filters typed characters and starts AutoInput on Enter.
        /// </summary>
        private void tbAutoInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters that myClass.CheckString rejects are dropped before they reach the text
            // box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // The Enter test is separate from the filter above, so AutoInput runs on Enter
            // whatever CheckString returned for '\r'.
            if (e.KeyChar == '\r')
            {
                AutoInput();
            }
        }
        /// <summary>
        /// Leaving the box restores normal styling and clears the text, so a partial entry is
        /// thrown away.
        /// </summary>
        private void tbAutoInput_Leave(object sender, System.EventArgs e)
        {
            lbAutoInput.Font = new System.Drawing.Font(lbAutoInput.Font.Name, lbAutoInput.Font.Size, System.Drawing.FontStyle.Regular);
            tbAutoInput.BackColor = System.Drawing.SystemColors.Window;
            tbAutoInput.Text = "";
        }

        /// <summary>
        /// Opens the product picker in mode 16 as a modal dialog. It passes this form and the
        /// detail DataSet, and the picker adds rows to that DataSet directly.
        /// </summary>
        private void btAddFromProduct_Click(object sender, System.EventArgs e)
        {
            fProduct fP = new fProduct();
            fP.fPStockAdjustment = this;
            fP.iMode = 16;
            fP.WindowState = FormWindowState.Normal;
            fP.myClass = myClass;
            fP.lLoginONumber = lLoginONumber;
            // The same DataSet instance is passed, so the picker's changes are visible here as
            // soon as ShowDialog returns.
            fP.StockAdjustDDataSet = StockAdjustDDataSet;
            fP.ShowDialog();
            // Totals are recalculated and focus moves to the grid only when at least one row
            // exists after the dialog closes.
            if (dtGProduct.RowCount > 0)
            {
                CalculateSummary();
                dtGProduct.Focus();
            }
        }

        /// <summary>
        /// Recomputes the four totals from every detail row. For each row the value is the absolute
        /// adjustment times unit cost; positive or zero rows go to the add totals and negative rows
        /// to the remove totals. For example, NumAdjust -3 at BuyPrice 12.50 adds 3 to the removed
        /// quantity and 37.50 to the removed value. NumAdjust and BuyPrice must not be DBNull,
        /// because Convert.ToDecimal throws on DBNull.
        /// </summary>
        public void CalculateSummary()
        {
            decimal dRowNumAdjust = 0;
            decimal dRowBuyPrice = 0;
            decimal dRowSum = 0;

            // All four totals start from zero, so calling this again after rows change never
            // counts a row twice.
            m_dTotalNumAdd = 0;
            m_dTotalNumRemove = 0;
            m_dTotalValueAdd = 0;
            m_dTotalValueRemove = 0;
            for (int i = 0; i < StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Count; i++)
            {
                dRowNumAdjust = Convert.ToDecimal(StockAdjustDDataSet.Tables["StockAdjustD"].Rows[i]["NumAdjust"]);
                dRowBuyPrice = Convert.ToDecimal(StockAdjustDDataSet.Tables["StockAdjustD"].Rows[i]["BuyPrice"]);

                // The absolute value is taken because removals are reported as a positive value
                // removed, not as a negative sum.
                dRowSum = Math.Abs(dRowNumAdjust) * dRowBuyPrice;
                // Rounds each row's value to the configured decimal places by formatting and
                // parsing it back, so the totals match the sum of the rounded row values. With two
                // places, for example, 1.2345 becomes 1.23 before it is added.
                dRowSum = Convert.ToDecimal(dRowSum.ToString(myClass.GetDecimalPlacesFormatString()));

                // Zero adjustments go through the add branch but add nothing to either total.
                if (dRowNumAdjust >= 0)
                {
                    m_dTotalNumAdd += dRowNumAdjust;
                    m_dTotalValueAdd += dRowSum;
                }
                else
                {
                    m_dTotalNumRemove += Math.Abs(dRowNumAdjust);
                    m_dTotalValueRemove += dRowSum;
                }
            }

            // Shows the totals with the comma-grouped decimal format.
            lbTotalNumAdd.Text = m_dTotalNumAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            lbTotalNumRemove.Text = m_dTotalNumRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            lbTotalValueAdd.Text = m_dTotalValueAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            lbTotalValueRemove.Text = m_dTotalValueRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        /// <summary>
        /// Styles each data row as it loads. Zero stock, zero count and zero cost are drawn in
        /// myClass.ColorZeroFore. The adjustment and its unit cell share a background chosen by
        /// sign: 5 gives m_cColorAdjustAdd, -2 gives m_cColorAdjustRemove, and 0 gives
        /// m_cColorNotAdjust.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only record rows carry these cells. Other row types, such as headers and group rows,
            // are left unstyled.
            if (e.Row.RowType == RowType.Record)
            {
                decimal dGrid_numStock = 0;
                decimal dGrid_NumCount = 0;
                decimal dGrid_NumAdjust = 0;
                decimal dGrid_BuyPrice = 0;

                dGrid_numStock = Convert.ToDecimal(e.Row.Cells["NumStock"].Value);
                dGrid_NumCount = Convert.ToDecimal(e.Row.Cells["NumCount"].Value);
                dGrid_NumAdjust = Convert.ToDecimal(e.Row.Cells["NumAdjust"].Value);
                dGrid_BuyPrice = Convert.ToDecimal(e.Row.Cells["BuyPrice"].Value);

                // Each branch builds a fresh style and sets an explicit colour, so every cell
                // always gets a defined fore colour from this handler.
                if (dGrid_numStock == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["NumStock"].FormatStyle = myStyle;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    e.Row.Cells["NumStock"].FormatStyle = myStyle;
                }

                if (dGrid_NumCount == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["NumCount"].FormatStyle = myStyle;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    e.Row.Cells["NumCount"].FormatStyle = myStyle;
                }

                // The unit cell gets a separate style with only a background, so it keeps its
                // default text colour while sharing the adjustment's shading.
                if (dGrid_NumAdjust == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    GridEXFormatStyle myStyle2 = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    myStyle.BackColor = this.m_cColorNotAdjust;
                    myStyle2.BackColor = this.m_cColorNotAdjust;
                    e.Row.Cells["NumAdjust"].FormatStyle = myStyle;
                    e.Row.Cells["SUnitAdjust"].FormatStyle = myStyle2;
                }
                else if (dGrid_NumAdjust > 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    GridEXFormatStyle myStyle2 = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    myStyle.BackColor = this.m_cColorAdjustAdd;
                    myStyle2.BackColor = this.m_cColorAdjustAdd;
                    e.Row.Cells["NumAdjust"].FormatStyle = myStyle;
                    e.Row.Cells["SUnitAdjust"].FormatStyle = myStyle2;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    GridEXFormatStyle myStyle2 = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    myStyle.BackColor = this.m_cColorAdjustRemove;
                    myStyle2.BackColor = this.m_cColorAdjustRemove;
                    e.Row.Cells["NumAdjust"].FormatStyle = myStyle;
                    e.Row.Cells["SUnitAdjust"].FormatStyle = myStyle2;
                }

                // A zero cost is greyed like the other zero values, which makes rows without a
                // unit cost easy to spot.
                if (dGrid_BuyPrice == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["BuyPrice"].FormatStyle = myStyle;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    e.Row.Cells["BuyPrice"].FormatStyle = myStyle;
                }
            }
        }
    }
}
