/*
 * Runs a Windows Forms screen for entering or editing a supplier credit note, either tied to a
 * purchase bill or without one. The caller sets myClass, m_iMode and m_lReferType before showing
 * the form. Load then switches on the serial and expiry controls from myClass flags, builds the
 * in-memory DataSets for product lines, serial numbers, expiry lots and multi-product serials,
 * binds them to the GridEX grids, and either fills zeroed defaults for a new note or calls
 * LoadCNSupplierData for an existing one. ProcessCmdKey maps Escape, F2, F3, F9 and Enter to
 * closing, focusing entry boxes, confirming and editing a row. The KeyPress handlers filter
 * characters through myClass checks and pass focus down the header fields on Enter, skipping
 * disabled ones and ending at tbBillNumber.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fCNSupplier : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper that supplies feature flags, number formats, the default VAT rate, server
        /// time and character checks. Load reads it on its first statement, so it must be assigned
        /// before the form is shown or Load fails with a null reference.
        /// </summary>
        public MyClass myClass;
        public System.Windows.Forms.ComboBox cbReturnType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btRefreshRow;
        public System.Windows.Forms.Label lbCNMoneyUsed;
        private System.Windows.Forms.Label lbCNMoneyUsedPre;
        public System.Windows.Forms.Label lbCNMoneyCanUse;
        private System.Windows.Forms.Label lbCNMoneyCanUsePre;
        public System.Windows.Forms.Label lbOldPrice;
        private System.Windows.Forms.Label lbOldPricePre;
        private System.Windows.Forms.Label lbNewPrice;
        private System.Windows.Forms.Label lbNewPricePre;
        public System.Windows.Forms.Label lbHeadDetail;
        public System.Windows.Forms.TextBox tbPercentVat;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbVat;
        private System.Windows.Forms.Label lbTotalPrice;
        private System.Windows.Forms.Label lbMoney;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lbMoneyPre;
        private System.Windows.Forms.Button btAddService;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        public Janus.Windows.GridEX.GridEX dtGProduct;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbDocNumber;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lbID;
        public System.Windows.Forms.DateTimePicker dpBuyDate;
        private System.Windows.Forms.Label lbBuyDate;
        public System.Windows.Forms.TextBox tbBuyDocNo;
        private System.Windows.Forms.Label lbBuyDocNo;
        public System.Windows.Forms.TextBox tbBuyBillNumber;
        private System.Windows.Forms.Label lbBuyBillNumber;
        public System.Windows.Forms.ComboBox cbCNType;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbHaveTax;
        private System.Windows.Forms.Label lbHaveTax;
        public System.Windows.Forms.ComboBox cbVatType;
        private System.Windows.Forms.Label lbVatType;
        public System.Windows.Forms.DateTimePicker dpDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbSupplierHead;
        public System.Windows.Forms.Button btSupplier;
        public System.Windows.Forms.Label lbSupplierName;
        private System.Windows.Forms.Button btAddSerialSelect;
        public System.Windows.Forms.Label lbMaxSerial;
        private System.Windows.Forms.Label lbSerialNumber;
        private System.Windows.Forms.Button btDeleteSerial;
        private System.Windows.Forms.Button btAddSerial;
        public System.Windows.Forms.Label lbNumberItems3;
        public System.Windows.Forms.Label lbProductName;
        public Janus.Windows.GridEX.GridEX dtGExpire;
        public System.Windows.Forms.TextBox tbBillNumber;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label19;
        public Janus.Windows.GridEX.GridEX dtGSN;
        private System.Windows.Forms.Label lbAutoInput;
        private System.Windows.Forms.Button btNumber;
        public System.Windows.Forms.TextBox tbNumber;
        public System.Windows.Forms.TextBox tbAutoInput;
        /// <summary>
        /// Load acts only on 0 and 1; any other value skips both setup blocks, so the title,
        /// defaults and loaded data are all left unset.
        /// </summary>
        public long m_iMode = 0; //0=AddNew, 1=Edit
        /// <summary>
        /// The layout checks in Load, HideGridColumnProduct and ProcessCmdKey test only for 1. In
        /// Load's title choice, any value other than 0 gets the no-reference title.
        /// </summary>
        public long m_lReferType = 0; //0=มีอ้างอิงรายการบิล, 1=ไม่มีอ้างอิงรายการบิล

        public long lCNSupplierID = 0;

        public bool bIsSave = false;
        public int iCNPrintAsk = 0;
        public decimal dMaxSerial = 0;
        public long lEditCount = 0;
        public long m_lCreateONumber = 0;
        /// <summary>
        /// Set to the local clock when the form is constructed. Nothing in this code reads or
        /// changes it afterwards.
        /// </summary>
        public DateTime m_dtCreateTime = System.DateTime.Now;
        public long lOldCNSupplierID = 0;
        public int cSerial = 0;
        /// <summary>
        /// Filled from the supplier dialog only when that dialog returns OK, so it stays 0 until a
        /// supplier is picked.
        /// </summary>
        public long lSupplierNumber = 0;
        public long lBuyNumber = 0;

        /// <summary>
        /// In new mode this is copied from myClass.m_dPercentVat. In edit mode it keeps whatever
        /// loading put there and falls back to the myClass rate only when that value is exactly
        /// zero.
        /// </summary>
        public decimal m_dPercentVat = 0;
        /// <summary>
        /// Starts as the local clock at construction. In new mode it is replaced by
        /// myClass.GetServerDateTime(), and both date pickers are then seeded from it.
        /// </summary>
        public DateTime m_dServerDateTime = System.DateTime.Now;

        /// <summary>
        /// Passed through to the supplier dialog so that dialog runs under the same login.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// Created empty. InitialDataSet adds its "Product" table, and BindingToGrid binds that
        /// table to dtGProduct, so InitialDataSet must run first.
        /// </summary>
        public System.Data.DataSet ProductDataSet = new DataSet();
        /// <summary>
        /// Holds the "CNSN" schema built in InitialDataSet. dtGSN does not show this set; it shows
        /// the clone SNShowDataSet.
        /// </summary>
        public System.Data.DataSet CNSNDataSet = new DataSet();
        /// <summary>
        /// Stays null until InitialDataSet clones CNSNDataSet into it, so anything touching it
        /// before Load would fail.
        /// </summary>
        public System.Data.DataSet SNShowDataSet = null;
        /// <summary>
        /// Holds the "Expire" schema. ChangeGridFormatExpire reads its columns to format the grid
        /// bound to ExpireShowDataSet.
        /// </summary>
        public System.Data.DataSet ExpireDataSet = new DataSet();
        /// <summary>
        /// Stays null until InitialDataSet clones ExpireDataSet into it. dtGExpire is bound to this
        /// clone.
        /// </summary>
        public System.Data.DataSet ExpireShowDataSet = null;
        /// <summary>
        /// Receives its "MultiProductSerial" table in InitialDataSet, with PN, product code,
        /// barcode, product name, color ID and color name columns.
        /// </summary>
        public System.Data.DataSet MultiProductSerialDataSet = new DataSet();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Mode, reference type and myClass are read later in Load, so
        /// callers set them between construction and showing the form.
        /// </summary>
        public fCNSupplier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: feature flags shape the controls first, then the tables are built and
        /// bound, then the reference-type layout is applied, and finally the mode decides between
        /// defaults and loading.
        /// </summary>
        private void fCNSupplier_Load(object sender, EventArgs e)
        {
            decimal decima;

            decima = (decimal)0.00;

            // The wait cursor stays on through table building and data loading, and it is reset to
            // the default only at the end of this handler.
            this.Cursor = Cursors.WaitCursor;

            // The serial flag reveals the serial grid and its buttons and labels, keeping the
            // designer texts.
            if (myClass.bCanUseSerial)
            {
                lbMaxSerial.Visible = true;
                lbNumberItems3.Visible = true;
                lbSerialNumber.Visible = true;
                lbProductName.Visible = true;
                dtGSN.Visible = true;
                btAddSerial.Enabled = true;
                btAddSerial.Visible = true;
                btDeleteSerial.Enabled = true;
                btDeleteSerial.Visible = true;
                btAddSerialSelect.Enabled = true;
                btAddSerialSelect.Visible = true;
            }
            // This block runs after the serial block and reuses the same labels and buttons. When
            // both flags are on, the expiry texts win, yet both grids are made visible.
            if (myClass.bCanUseProductExpire)
            {
                lbMaxSerial.Visible = true;
                lbNumberItems3.Visible = true;
                lbSerialNumber.Visible = true;
                lbSerialNumber.Text = "Expi&re Date";
                lbProductName.Visible = true;
                dtGExpire.Visible = true;
                btAddSerial.Enabled = true;
                btAddSerial.Visible = true;
                // The "&6" and "&7" texts keep an ampersand mnemonic, so Alt+6 and Alt+7 trigger
                // these buttons.
                btAddSerial.Text = "&6(เพิ่มExpire)";
                btDeleteSerial.Enabled = true;
                btDeleteSerial.Visible = true;
                btDeleteSerial.Text = "&7(ลบExpire)";
                // The counter labels start at Max 0 and a zero row count, because no expiry lines
                // exist yet.
                lbMaxSerial.Text = "Max 0";
                lbNumberItems3.Text = "0";
            }

            // InitialDataSet creates the "Product" table that BindingToGrid binds. Swapping these
            // two calls would bind a table that does not exist yet.
            InitialDataSet();
            BindingToGrid();

            // This is the no-reference layout. It shows the service button and the auto-input and
            // quantity boxes that F2 and F3 focus, and it relabels the refresh button.
            if (m_lReferType == 1)
            {
                lbHeadDetail.Text = "ลดหนี้,คืนสินค้า / ไม่อ้างอิงใบซื้อ";
                // Keeps the label's font family but builds a new 36-point font with the default
                // style.
                lbHeadDetail.Font = new Font(lbHeadDetail.Font.FontFamily, 36);

                btAddService.Visible = true;

                btRefreshRow.Text = "Refres&h Stock";

                // The credit-note type is fixed to the first entry and locked, so the user cannot
                // change it in this layout.
                this.cbCNType.SelectedIndex = 0;
                cbCNType.Enabled = false;
                lbAutoInput.Visible = true;
                tbAutoInput.Visible = true;

                btNumber.Visible = true;
                tbNumber.Visible = true;
            }
            // New mode: sets the title from the reference type and resets every amount field to a
            // formatted zero.
            if (m_iMode == 0)
            {
                if (m_lReferType == 0)
                {
                    this.Text = "Credit Note Supplier (ลดหนี้, คืนสินค้า [ผู้จำหน่าย])";
                }
                else
                {
                    this.Text = "Credit Note Supplier No Refer (ลดหนี้, คืนสินค้า [ผู้จำหน่าย] ไม่อ้างอิงใบซื้อ)";
                }

                cbHaveTax.SelectedIndex = 0;
                cbVatType.SelectedIndex = 0;

                decima = (decimal)0.00;

                // The zero is formatted once with myClass's decimal-places format. That same text
                // is then copied into every amount label and the VAT box, so all of them start
                // identical.
                lbMoney.Text = decima.ToString(myClass.GetDecimalPlacesFormatString());
                lbCNMoneyUsed.Text = lbMoney.Text;
                lbCNMoneyCanUse.Text = lbMoney.Text;
                lbOldPrice.Text = lbMoney.Text;
                lbNewPrice.Text = lbMoney.Text;
                tbPercentVat.Text = lbMoney.Text;
                lbVat.Text = lbMoney.Text;
                lbTotalPrice.Text = lbMoney.Text;

                // New notes start on the second return-type entry. This needs the combo to hold at
                // least two items, or setting index 1 throws.
                cbReturnType.SelectedIndex = 1;
                tbNumber.Text = decima.ToString(myClass.GetDecimalPlacesFormatString());

                m_dPercentVat = myClass.m_dPercentVat;

                // Server time, not the local clock, seeds the document and purchase dates. This
                // keeps new notes consistent with the server's calendar.
                m_dServerDateTime = myClass.GetServerDateTime();
                dpDate.Value = m_dServerDateTime;
                dpBuyDate.Value = m_dServerDateTime;
            }
            else if (m_iMode == 1)
            {
                if (m_lReferType == 0)
                {
                    this.Text = "แก้ไขรายการ ลดหนี้, รับคืน [ผู้จำหน่าย] (Edit Credit Note [Supplier])";
                }
                else
                {
                    this.Text = "แก้ไขรายการ ลดหนี้, รับคืน [ผู้จำหน่าย] ไม่อ้างอิงใบซื้อ (Edit Credit Note No Refer [Supplier])";
                }

                // In edit mode the purchase document number and bill number are locked. The
                // Enter-key chains test Enabled, so they skip these boxes.
                tbBuyDocNo.Enabled = false;
                tbBuyBillNumber.Enabled = false;

                // LoadCNSupplierData fills the form. AutoSizeColumns runs after it so column
                // widths fit the loaded rows rather than the empty grid.
                LoadCNSupplierData();

                dtGProduct.AutoSizeColumns();

                // A zero rate after loading is treated as "not set" and replaced by the rate from
                // myClass.
                if (m_dPercentVat == (decimal)0.00)
                {
                    m_dPercentVat = myClass.m_dPercentVat;
                }
            }

            this.Cursor = Cursors.Default;

            // The form is maximized only after all setup, so the whole configured layout appears
            // at once.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Compares only the virtual-key code in msg.WParam, so modifier keys held with Escape, F2,
        /// F3, F9 or Enter are not checked. Returning true consumes the key so no control sees it.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F2)
            {
                // F2 moves focus to the auto-input box only in no-reference mode, where that box
                // is visible. Otherwise the key falls through to the base handler.
                if (m_lReferType == 1)
                {
                    tbAutoInput.Focus();
                    return true;
                }
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F3)
            {
                // F3 likewise focuses the quantity box only in no-reference mode.
                if (m_lReferType == 1)
                {
                    tbNumber.Focus();
                    return true;
                }
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F9)
            {
                // F9 confirms the note from any control and in either mode.
                btOKClick();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                // Enter is taken here only while the product grid has focus, where it opens the
                // selected line for editing. Elsewhere Enter reaches the KeyPress handlers that
                // move focus between fields.
                if (dtGProduct.Focused)
                {
                    btEditClick();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds four table schemas in code. The serial and expiry grids are bound and formatted
        /// here, while the product grid is bound later by BindingToGrid. Every grid tweak looks
        /// columns up by name, so the names given here must match those used in the Hide and
        /// Caption methods.
        /// </summary>
        private void InitialDataSet()
        {
            DataColumn MyDataColumn;

            // The table name "CNSN" is the key used by SetDataBinding and by ChangeGridFormatSN.
            DataTable SNShowTable = new DataTable("CNSN");
            CNSNDataSet.Tables.Add(SNShowTable);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "Item";
            SNShowTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "PN";
            SNShowTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "SN";
            SNShowTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "ProductColorID";
            SNShowTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductColorName";
            SNShowTable.Columns.Add(MyDataColumn);

            // DataSet.Clone copies the schema without rows. The serial grid therefore starts empty
            // and shows only rows placed in SNShowDataSet, not those in CNSNDataSet.
            SNShowDataSet = CNSNDataSet.Clone();

            dtGSN.SetDataBinding(this.SNShowDataSet, "CNSN");

            // RetrieveStructure creates the grid columns from the bound table. The format, hide
            // and caption calls that follow index those columns and would fail if run before it.
            dtGSN.RetrieveStructure();

            ChangeGridFormatSN();
            SetColumnColorSN();
            HideGridColumnSN();
            ChangeColumnCaptionSN();
            dtGSN.AutoSizeColumns();

            // Each product line carries display fields, quantity and stock figures and prices.
            // Several of these are hidden in HideGridColumnProduct but stay available in the rows.
            DataTable ProductTable = new DataTable("Product");
            ProductDataSet.Tables.Add(ProductTable);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "Type";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "Item";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "PN";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductCode";
            ProductTable.Columns.Add(MyDataColumn);
            
            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "Barcode";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "Name";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductColorName";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductSizeName";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumBuy";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumUse";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumAvailable";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "SUnit";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "Number";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "LUnit";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumSPerLUnit";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "BuyPrice";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "Price";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "SumPrice";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "Comment";
            ProductTable.Columns.Add(MyDataColumn);

            // A Boolean column, kept per line; ChangeColumnCaptionProduct gives it a visible
            // caption.
            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Boolean");
            MyDataColumn.ColumnName = "AllowDecimal";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumStock";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumStockNS";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumStockS";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumberNS";
            ProductTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "NumberS";
            ProductTable.Columns.Add(MyDataColumn);

            //ExpireDataSet
            DataTable ExpireTable = new DataTable("Expire");
            // Expiry rows link to a product line through Item and PN, which are hidden in the
            // grid, and record a quantity, an expiry date and a lot number.
            ExpireDataSet.Tables.Add(ExpireTable);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "Item";
            ExpireTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "PN";
            ExpireTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "Number";
            ExpireTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.DateTime");
            MyDataColumn.ColumnName = "Expire";
            ExpireTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "LotNumber";
            ExpireTable.Columns.Add(MyDataColumn);

            //ExpireShowDataSet Binding to Grid
            ExpireShowDataSet = ExpireDataSet.Clone();

            // Bound to the empty clone, so the expiry grid starts with no rows. The formatting
            // below reads the column list of ExpireDataSet, which matches because the clone copied
            // that schema.
            dtGExpire.SetDataBinding(this.ExpireShowDataSet, "Expire");
            dtGExpire.RetrieveStructure();

            ChangeGridFormatExpire();
            SetColumnColorExpire();
            HideGridColumnExpire();
            ChangeColumnCaptionExpire();
            dtGExpire.AutoSizeColumns();

            if (myClass.bCanUseProductExpire == true)
            {
                // The table was created just above, so this always writes "0" at this point.
                lbNumberItems3.Text = ExpireDataSet.Tables["Expire"].Rows.Count.ToString();
            }

            //MultiProductSerialDataSet
            DataTable MultiSerialimeiTable = new DataTable("MultiProductSerial");
            // Built like the others, with two Int32 columns and four string columns.
            MultiProductSerialDataSet.Tables.Add(MultiSerialimeiTable);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "PN";
            MultiSerialimeiTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductCode";
            MultiSerialimeiTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "Barcode";
            MultiSerialimeiTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductName";
            MultiSerialimeiTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "ProductColorID";
            MultiSerialimeiTable.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductColorName";
            MultiSerialimeiTable.Columns.Add(MyDataColumn);
        }

        /// <summary>
        /// Binds the product table, builds the grid's columns, then applies format, visibility and
        /// captions. The item count label is set from the rows present when this runs.
        /// </summary>
        private void BindingToGrid()
        {
            dtGProduct.SetDataBinding(this.ProductDataSet, "Product");
            dtGProduct.RetrieveStructure();

            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();
            dtGProduct.AutoSizeColumns();

            // Shows the row count followed by a Thai suffix, e.g. three lines give "3 " plus that
            // suffix.
            lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";
        }

        /// <summary>
        /// Formats each grid column from the data type of its DataColumn. Integer types get "N0"
        /// and right alignment. Decimals get myClass's comma format, right aligned. DateTime gets a
        /// long date with time, centered. String and Boolean columns keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            Type DataType;

            foreach (DataColumn MyDC in ProductDataSet.Tables["Product"].Columns)
            {
                DataType = MyDC.DataType;

                // "N0" adds group separators and no decimals. For example, PN 12345 shows as
                // 12,345 under a culture that groups with commas.
                if (DataType == System.Type.GetType("System.Int16") || DataType == System.Type.GetType("System.Int32") || DataType == System.Type.GetType("System.Int64"))
                {
                    dtGProduct.RootTable.Columns[MyDC.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal format string comes from myClass, so prices and quantities
                    // follow its setting for decimal places.
                    dtGProduct.RootTable.Columns[MyDC.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else
                    if (DataType == System.Type.GetType("System.DateTime"))
                {
                    dtGProduct.RootTable.Columns[MyDC.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorProduct()
        {

        }

        /// <summary>
        /// Hides stock, buy-price and split-quantity columns in every mode. The values remain in
        /// the rows for code to use.
        /// </summary>
        private void HideGridColumnProduct()
        {
            dtGProduct.RootTable.Columns["Type"].Visible = false;
            dtGProduct.RootTable.Columns["NumBuy"].Visible = false;
            dtGProduct.RootTable.Columns["NumUse"].Visible = false;
            dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtGProduct.RootTable.Columns["BuyPrice"].Visible = false;
            dtGProduct.RootTable.Columns["NumStock"].Visible = false;
            dtGProduct.RootTable.Columns["NumStockNS"].Visible = false;
            dtGProduct.RootTable.Columns["NumStockS"].Visible = false;
            dtGProduct.RootTable.Columns["NumberS"].Visible = false;
            dtGProduct.RootTable.Columns["NumberNS"].Visible = false;

            // In no-reference mode the available-quantity and small-unit columns are also hidden.
            if (m_lReferType == 1)
            {
                dtGProduct.RootTable.Columns["NumAvailable"].Visible = false;
                dtGProduct.RootTable.Columns["SUnit"].Visible = false;
            }

            // Color and size columns show only when myClass enables color and size.
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Sets Thai captions by column name. Both unit columns get the same caption text.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGProduct.RootTable.Columns["PN"].Caption = "ID";
            dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProduct.RootTable.Columns["NumAvailable"].Caption = "จำนวนที่ใช้ได้";
            dtGProduct.RootTable.Columns["SUnit"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["Price"].Caption = "ราคา";
            dtGProduct.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";

            dtGProduct.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
        }

        /// <summary>
        /// Same type-driven formatting as the product grid, but DateTime columns would use a short
        /// day / month / year pattern. The CNSN table holds only Int32 and string columns.
        /// </summary>
        private void ChangeGridFormatSN()
        {
            Type DataType;

            foreach (DataColumn MyDC in SNShowDataSet.Tables["CNSN"].Columns)
            {
                DataType = MyDC.DataType;

                if (DataType == System.Type.GetType("System.Int16") || DataType == System.Type.GetType("System.Int32") || DataType == System.Type.GetType("System.Int64"))
                {
                    dtGSN.RootTable.Columns[MyDC.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    dtGSN.RootTable.Columns[MyDC.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSN.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else
                    if (DataType == System.Type.GetType("System.DateTime"))
                {
                    dtGSN.RootTable.Columns[MyDC.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSN.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorSN()
        {

        }

        /// <summary>
        /// Item, PN and ProductColorID stay in the rows for linking and are hidden from view,
        /// leaving the serial and color name visible.
        /// </summary>
        private void HideGridColumnSN()
        {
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
        /// Reads ExpireDataSet's columns while formatting dtGExpire, which is bound to the clone.
        /// This works because both share the same column names.
        /// </summary>
        private void ChangeGridFormatExpire()
        {
            Type DataType;

            foreach (DataColumn MyDC in ExpireDataSet.Tables["Expire"].Columns)
            {
                DataType = MyDC.DataType;

                if (DataType == System.Type.GetType("System.Int16") || DataType == System.Type.GetType("System.Int32") || DataType == System.Type.GetType("System.Int64"))
                {
                    this.dtGExpire.RootTable.Columns[MyDC.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    this.dtGExpire.RootTable.Columns[MyDC.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else
                    if (DataType == System.Type.GetType("System.DateTime"))
                {
                    // The Expire column is the DateTime here, so expiry dates show as day / month
                    // / year, centered.
                    this.dtGExpire.RootTable.Columns[MyDC.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[MyDC.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorExpire()
        {

        }

        /// <summary>
        /// Only the linking columns are hidden. Number, Expire and LotNumber remain visible.
        /// </summary>
        private void HideGridColumnExpire()
        {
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
        /// Opens the supplier dialog modally with iMode 1, the login number and the shared myClass.
        /// The chosen supplier is applied only on OK, and focus moves to the bill number either
        /// way.
        /// </summary>
        private void btSupplier_Click(object sender, EventArgs e)
        {
            fSupplier foSupplier = new fSupplier();
            foSupplier.iMode = 1;
            foSupplier.WindowState = FormWindowState.Normal;
            foSupplier.lLoginONumber = this.lLoginONumber;
            foSupplier.myClass = myClass;
            if (foSupplier.ShowDialog() == DialogResult.OK)
            {
                // sSupplierNumber goes through Convert.ToInt32 before being stored in the long
                // field, so a value outside the Int32 range would throw here.
                lSupplierNumber = Convert.ToInt32(foSupplier.sSupplierNumber);
                lbSupplierName.Text = foSupplier.sName;
            }

            tbBillNumber.Focus();
        }

        /// <summary>
        /// Part of the Enter chain: the document date goes to the type combo, the type combo to the
        /// comment, and the comment onward.
        /// </summary>
        private void cbCNType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbComment.Focus();
            }
        }

        /// <summary>
        /// Selecting all on entry lets typing replace the old comment instead of appending to it.
        /// </summary>
        private void tbComment_Enter(object sender, EventArgs e)
        {
            tbComment.SelectAll();
        }

        /// <summary>
        /// Characters rejected by myClass.CheckString are suppressed. The Enter check below runs
        /// regardless of that result.
        /// </summary>
        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // Focus goes to the first enabled field in order: return type, purchase document
            // number, purchase bill number, purchase date, tax flag, VAT type. If none is enabled,
            // it goes to tbBillNumber.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (this.cbReturnType.Enabled == true)
                {
                    cbReturnType.Focus();
                }
                else if (tbBuyDocNo.Enabled == true)
                {
                    tbBuyDocNo.Focus();
                }
                else if (this.tbBuyBillNumber.Enabled == true)
                {
                    tbBuyBillNumber.Focus();
                }
                else if (dpBuyDate.Enabled == true)
                {
                    dpBuyDate.Focus();
                }
                else if (this.cbHaveTax.Enabled == true)
                {
                    cbHaveTax.Focus();
                }
                else if (this.cbVatType.Enabled == true)
                {
                    cbVatType.Focus();
                }
                else
                {
                    tbBillNumber.Focus();
                }
            }
        }

        private void dpDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbCNType.Focus();
            }
        }

        private void tbBuyDocNo_Enter(object sender, EventArgs e)
        {
            tbBuyDocNo.SelectAll();
        }

        /// <summary>
        /// Only characters accepted by myClass.CheckNumber reach the box, though pasted text
        /// bypasses KeyPress. tbBuyDocNoLeave handles that case.
        /// </summary>
        private void tbBuyDocNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // Continues the chain from the purchase document number, skipping disabled fields and
            // ending at tbBillNumber.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (tbBuyBillNumber.Enabled == true)
                {
                    tbBuyBillNumber.Focus();
                }
                else if (dpBuyDate.Enabled == true)
                {
                    dpBuyDate.Focus();
                }
                else if (cbHaveTax.Enabled == true)
                {
                    cbHaveTax.Focus();
                }
                else if (this.cbVatType.Enabled == true)
                {
                    cbVatType.Focus();
                }
                else
                {
                    tbBillNumber.Focus();
                }
            }
        }

        private void tbBuyDocNo_Leave(object sender, EventArgs e)
        {
            tbBuyDocNoLeave();
        }

        /// <summary>
        /// Normalizes the purchase document number when focus leaves. Parsing and reprinting drops
        /// leading zeros, e.g. "0042" becomes "42".
        /// </summary>
        private void tbBuyDocNoLeave()
        {
            try
            {
                tbBuyDocNo.Text = Convert.ToInt32(tbBuyDocNo.Text).ToString();
            }
            catch
            {
                // Empty, non-numeric or out-of-range text such as "99999999999" makes
                // Convert.ToInt32 throw, and the box is reset to "0".
                tbBuyDocNo.Text = "0";
            }
        }

        private void tbBuyBillNumber_Enter(object sender, EventArgs e)
        {
            tbBuyBillNumber.SelectAll();
        }

        /// <summary>
        /// Same filter and chain pattern as the comment box, starting one step further along at the
        /// purchase date.
        /// </summary>
        private void tbBuyBillNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)Keys.Enter)
            {
                if (this.dpBuyDate.Enabled == true)
                {
                    dpBuyDate.Focus();
                }
                else if (this.cbHaveTax.Enabled == true)
                {
                    cbHaveTax.Focus();
                }
                else if (this.cbVatType.Enabled == true)
                {
                    cbVatType.Focus();
                }
                else
                {
                    tbBillNumber.Focus();
                }
            }
        }

        /// <summary>
        /// Enter from the purchase date goes to the tax flag, then the VAT type, then the bill
        /// number, whichever is enabled first.
        /// </summary>
        private void dpBuyDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (this.cbHaveTax.Enabled == true)
                {
                    cbHaveTax.Focus();
                }
                else if (this.cbVatType.Enabled == true)
                {
                    cbVatType.Focus();
                }
                else
                {
                    tbBillNumber.Focus();
                }
            }
        }

        /// <summary>
        /// The tax flag's Enter skips to the bill number when the VAT type combo is disabled.
        /// </summary>
        private void cbHaveTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (this.cbVatType.Enabled == true)
                {
                    cbVatType.Focus();
                }
                else
                {
                    tbBillNumber.Focus();
                }
            }
        }

        /// <summary>
        /// The VAT type is the last header field, so Enter always moves to the bill number.
        /// </summary>
        private void cbVatType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbBillNumber.Focus();
            }
        }
    }
}
