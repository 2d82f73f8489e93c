/*
 * Shows the serial numbers held in stock for one product at one branch, with a second grid that
 * counts them by color, and lets other forms pick serials from that list. The opener fills the
 * public labels (branch, product number, name, stock counts, unit), sets iMode, myClass, the
 * parent form field and shared DataSets for that mode and, for picking modes, dtSearchDate, all
 * before the form is shown. On load it reads access rights and the default price group, then runs
 * the color count query and the serial query, both limited to that branch and product. In a
 * picking mode, OK, Enter in the grid or a row double-click passes the selected serials to a
 * handler for that mode. Most handlers append rows to the caller's DataSets and refresh the
 * caller's grids and labels; mode 7 instead returns one serial through public fields and closes
 * with DialogResult.OK. In mode 0 the form only browses: OK stays hidden and Enter in the grid is
 * consumed without effect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Data;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for fStockSerial.
    /// </summary>
    public class fStockSerial : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbNumberPre;
        /// <summary>
        /// Holds the product number as text. Every query and handler parses it with
        /// Convert.ToInt32, so the opener must set it to an integer string before the form loads,
        /// or Load throws before either grid is filled.
        /// </summary>
        public System.Windows.Forms.Label lbPN;
        /// <summary>
        /// Product name as shown to the user. The SellD and SellSet handlers also copy this text
        /// into the Name column of the rows they add and into their refusal messages.
        /// </summary>
        public System.Windows.Forms.Label lbName;
        /// <summary>
        /// Total stock quantity as displayed text. The sell handlers strip its thousands separators
        /// with CutComma and parse it as dNum1, the ceiling for their over-stock checks.
        /// </summary>
        public System.Windows.Forms.Label lbNumber;
        /// <summary>
        /// Holds table "SN", which btSearchClick fills and binds to dtGSN. Each search clears and
        /// refills it. The handlers read the selected rows through the grid, not from this set.
        /// </summary>
        public System.Data.DataSet SNDataSet = new DataSet();
        /// <summary>
        /// Holds table "NumColor" from SearchNumColor: one row per color ID with the number of
        /// serials in that color. It is bound to dtGNumColor.
        /// </summary>
        public System.Data.DataSet NumColorDataSet = new DataSet();
        /// <summary>
        /// Any value above zero is a picking mode. It shows OK, lets Enter and double-click confirm
        /// and, except for 6 and 7, limits the lists to dtSearchDate. btOKClick routes modes 1, 2,
        /// 3, 5, 6, 7, 8 and 9 to their handlers.
        /// </summary>
        public int iMode;		// 0 = Normal Mode
        // 1 = Find Serial Number for SellD Detail(Sell)
        // 2 = Find Serial Number for SellSet Detail(Sell)
        // 3 = Show Serial Number from SellSN(Sell)
        // 4 = Show Serial Number from SellSN(Sell)
        // 5 = Show Serial Number from SOutSN(Out)
        // 6 = Show Serial Number from StockAdjustment(Stock Adjustment)
        // 7 = Show Serial Number from RepairReceiveReturn(Repair)
        // 8 = Show Serial Number from Produce(Production)
        // 9 = Show Serial Number from CNSupplier
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Quantity without a serial, as text. It is hidden with the other count labels when the
        /// user lacks the stock-count right.
        /// </summary>
        public System.Windows.Forms.Label lbNumberNS;
        /// <summary>
        /// Quantity that has a serial, as text. The sell handlers parse it as dNum1S and work out
        /// the serial-less quantity as dNum1 minus this value rather than reading lbNumberNS.
        /// </summary>
        public System.Windows.Forms.Label lbNumberS;
        private System.Windows.Forms.Label lbNumberNSPre;
        private System.Windows.Forms.Label lbNumberSPre;
        public fStock fPStock;
        /// <summary>
        /// Shared helper that supplies the connection string, access rights, branch lookup, number
        /// formats and the price and discount helpers. It is used from Load onward with no null
        /// check, so the opener must assign it first.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Sell form that opened this one in modes 1, 2 and 3. The handlers read its customer,
        /// price type, member level, current grid rows and datasets, and they write the new lines
        /// and serials into them.
        /// </summary>
        public fSell fPSell;
        /// <summary>
        /// Stock-out form used by mode 5. Its dMaxSerial, its serial grid count and its current
        /// product row decide where the serials go and how many fit.
        /// </summary>
        public fStockOut fPStockOut;
        /// <summary>
        /// Stock adjustment form used by mode 6. It supplies the serial limit, the current serial
        /// count and the Item and PN of its selected product row.
        /// </summary>
        public fStockAdjustment fPStockAdjustment;
        /// <summary>
        /// Produce form used by mode 8. It supplies the raw material serial limit, the current
        /// count and the PNFinish and PN of its selected raw material row.
        /// </summary>
        public fProduce fPProduce;
        /// <summary>
        /// Supplier credit note form used by mode 9. Its own CNSNDataSet and SNShowDataSet receive
        /// the chosen serials directly.
        /// </summary>
        public fCNSupplier fPCNSupplier;
        public long lLoginONumber = 0;
        /// <summary>
        /// Sell detail lines. The opener must supply a set that holds table "SellD": modes 1 and 2
        /// select from it by Item and SItem and add rows to it, in parallel with the rows they add
        /// to fPSell's own datasets.
        /// </summary>
        public DataSet SellDDataSet = new DataSet();
        /// <summary>
        /// Serials already attached to the bill, in table "SellSN". Modes 1, 2 and 3 reject a
        /// serial whose PN and SN pair is already present, then add each accepted serial here.
        /// </summary>
        public DataSet SellSNDataSet = new DataSet();
        public DataSet SOutDDataSet = new DataSet();
        /// <summary>
        /// Must contain table "SOutSN". Mode 5 checks it for duplicates and adds the chosen serials
        /// to it.
        /// </summary>
        public DataSet SOutSNDataSet = new DataSet();
        public DataSet StockAdjustDDataSet = new DataSet();
        /// <summary>
        /// Must contain table "SN". Mode 6 checks it for duplicates and adds each accepted serial
        /// to it with Type 0.
        /// </summary>
        public DataSet StockAdjustSNDataSet = new DataSet();
        /// <summary>
        /// Display copy for mode 6. It receives the same row as StockAdjustSNDataSet for every
        /// accepted serial, so the two stay in step.
        /// </summary>
        public DataSet StockAdjustSNShowDataSet = new DataSet();
        /// <summary>
        /// Must contain table "SNRawMaterial". Mode 8 checks it for duplicates and adds serials
        /// keyed by PNFinish and PN.
        /// </summary>
        public DataSet ProduceSNRawMaterialDataSet = new DataSet();

        /// <summary>
        /// At 0, the net unit price is rounded to the configured decimals before it is multiplied
        /// by the quantity. At any other value the unrounded price is multiplied and only the total
        /// is rounded. The stored unit price is rounded in both cases.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Row count caption under the serial grid, rewritten after each search.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label lbSUnit1;
        public System.Windows.Forms.Label lbSUnit2;
        public System.Windows.Forms.Label lbSUnit3;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label lbBranchName;
        /// <summary>
        /// Search box for the serial grid. The text is limited to 29 characters and used as a
        /// contains-match on SN.
        /// </summary>
        private System.Windows.Forms.TextBox tbSN;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btSearch;
        /// <summary>
        /// Read from the "CanViewCost" access level on load. When false, HideGridColumndtGSN hides
        /// the three cost columns after every search.
        /// </summary>
        private bool bCanViewCost = false;
        /// <summary>
        /// Read from the "CanViewNumStock" access level on load. When false, the nine stock
        /// quantity labels and their captions are hidden. The handlers still parse the hidden
        /// labels.
        /// </summary>
        private bool m_bCanViewNumStock = false;
        /// <summary>
        /// When positive, OKFromSellD takes it in place of the member and customer discounts. Its
        /// number is formatted again to make the discount string, so the source's text form is not
        /// kept.
        /// </summary>
        public decimal m_dDCPercentLineInput = 0; // check if input from Sell line then use this Discount Percent
        /// <summary>
        /// dtGSN_FormattingRow gives this color to cost and VAT cells whose value is zero. Nonzero
        /// cells are set to black.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230); // Make Zero is Very Light Gray
        /// <summary>
        /// Serial grid with multi-select. The OK handlers loop over its SelectedItems and read SN,
        /// ProductColorID and ProductColorName at each item's Position.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGSN;
        /// <summary>
        /// Color count grid filled by SearchNumColor. It is for display only; no handler reads it.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGNumColor;
        /// <summary>
        /// Row count caption for the color grid.
        /// </summary>
        public Label lbNumberItems2;
        private Label label10;
        public Label label9;
        public Label label11;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// Hidden, disabled text box used only as a go-between. The copy menu items put text into
        /// it, select it and call Copy to reach the clipboard.
        /// </summary>
        private TextBox tbCopy;
        private ToolStripMenuItem ctCopyCell;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Serial chosen in mode 7, read by the opener after the form closes with DialogResult.OK.
        /// </summary>
        public string m_strSerialNumber = "";
        /// <summary>
        /// Color ID of the mode 7 serial, or 0 when the serial has no color.
        /// </summary>
        public long m_lProductColorID = 0;
        /// <summary>
        /// Color name of the mode 7 serial, or empty when the serial has no color.
        /// </summary>
        public string m_strProductColorName = "";
        /// <summary>
        /// Set by the opener. A value of 1 lets OKFromSellD merge into the last line on product and
        /// unit alone. It also takes price and discounts from the customer's last sale, but only
        /// for customer numbers above 1 that have no customer price.
        /// </summary>
        public int iSellUseLastSellPrice = 0;
        /// <summary>
        /// Price group ID. Load overwrites it from default property SELL064 when that lookup
        /// succeeds, and OKFromSellD joins ProductPriceD on it to choose group prices.
        /// </summary>
        public int iProductPriceID = 0;
        /// <summary>
        /// Cut-off day for picking modes other than 6 and 7. Only serials whose CanUseTime falls on
        /// or before the end of this day are listed and counted.
        /// </summary>
        public DateTime dtSearchDate;

        /// <summary>
        /// Builds the controls only. Data loads in fStockSerial_Load, so the public fields and
        /// labels must be set after construction and before the form is shown.
        /// </summary>
        public fStockSerial()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on a call from Dispose, not from the
            // finalizer. The DataSet fields are not in components, so they are not disposed here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbNumberPre = new System.Windows.Forms.Label();
            this.lbNumberNSPre = new System.Windows.Forms.Label();
            this.lbNumberSPre = new System.Windows.Forms.Label();
            this.lbPN = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbNumber = new System.Windows.Forms.Label();
            this.lbNumberNS = new System.Windows.Forms.Label();
            this.lbNumberS = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbSUnit1 = new System.Windows.Forms.Label();
            this.lbSUnit2 = new System.Windows.Forms.Label();
            this.lbSUnit3 = new System.Windows.Forms.Label();
            this.lbBranchName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGNumColor = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGNumColor)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(16, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 48);
            this.label2.TabIndex = 4;
            this.label2.Text = "ชื่อสินค้า";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(16, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Product ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberPre
            // 
            this.lbNumberPre.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberPre.Location = new System.Drawing.Point(16, 105);
            this.lbNumberPre.Name = "lbNumberPre";
            this.lbNumberPre.Size = new System.Drawing.Size(152, 23);
            this.lbNumberPre.TabIndex = 6;
            this.lbNumberPre.Text = "จำนวน";
            this.lbNumberPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberNSPre
            // 
            this.lbNumberNSPre.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberNSPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberNSPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberNSPre.Location = new System.Drawing.Point(16, 129);
            this.lbNumberNSPre.Name = "lbNumberNSPre";
            this.lbNumberNSPre.Size = new System.Drawing.Size(152, 23);
            this.lbNumberNSPre.TabIndex = 9;
            this.lbNumberNSPre.Text = "จำนวนไม่มี Serial Number";
            this.lbNumberNSPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberSPre
            // 
            this.lbNumberSPre.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberSPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberSPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberSPre.Location = new System.Drawing.Point(16, 153);
            this.lbNumberSPre.Name = "lbNumberSPre";
            this.lbNumberSPre.Size = new System.Drawing.Size(152, 23);
            this.lbNumberSPre.TabIndex = 12;
            this.lbNumberSPre.Text = "จำนวนที่มี Serial Number";
            this.lbNumberSPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPN
            // 
            this.lbPN.BackColor = System.Drawing.Color.Transparent;
            this.lbPN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN.ForeColor = System.Drawing.Color.Green;
            this.lbPN.Location = new System.Drawing.Point(176, 32);
            this.lbPN.Name = "lbPN";
            this.lbPN.Size = new System.Drawing.Size(98, 23);
            this.lbPN.TabIndex = 3;
            this.lbPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbName.ForeColor = System.Drawing.Color.Blue;
            this.lbName.Location = new System.Drawing.Point(176, 56);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(424, 48);
            this.lbName.TabIndex = 5;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber
            // 
            this.lbNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.ForeColor = System.Drawing.Color.Red;
            this.lbNumber.Location = new System.Drawing.Point(176, 105);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(98, 23);
            this.lbNumber.TabIndex = 7;
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberNS
            // 
            this.lbNumberNS.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberNS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumberNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberNS.ForeColor = System.Drawing.Color.Red;
            this.lbNumberNS.Location = new System.Drawing.Point(176, 129);
            this.lbNumberNS.Name = "lbNumberNS";
            this.lbNumberNS.Size = new System.Drawing.Size(98, 23);
            this.lbNumberNS.TabIndex = 10;
            this.lbNumberNS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumberS
            // 
            this.lbNumberS.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumberS.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberS.ForeColor = System.Drawing.Color.Red;
            this.lbNumberS.Location = new System.Drawing.Point(176, 153);
            this.lbNumberS.Name = "lbNumberS";
            this.lbNumberS.Size = new System.Drawing.Size(98, 23);
            this.lbNumberS.TabIndex = 13;
            this.lbNumberS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(16, 476);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 32);
            this.btOK.TabIndex = 24;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(112, 476);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 32);
            this.btCancel.TabIndex = 25;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(16, 228);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(279, 23);
            this.label6.TabIndex = 19;
            this.label6.Text = "Serial Detai&l (รายละเอียด Serial Number)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(722, 228);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems.TabIndex = 18;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSUnit1
            // 
            this.lbSUnit1.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnit1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSUnit1.Location = new System.Drawing.Point(280, 105);
            this.lbSUnit1.Name = "lbSUnit1";
            this.lbSUnit1.Size = new System.Drawing.Size(56, 23);
            this.lbSUnit1.TabIndex = 8;
            this.lbSUnit1.Text = "หน่วย";
            this.lbSUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSUnit2
            // 
            this.lbSUnit2.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnit2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSUnit2.Location = new System.Drawing.Point(280, 129);
            this.lbSUnit2.Name = "lbSUnit2";
            this.lbSUnit2.Size = new System.Drawing.Size(56, 23);
            this.lbSUnit2.TabIndex = 11;
            this.lbSUnit2.Text = "หน่วย";
            this.lbSUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSUnit3
            // 
            this.lbSUnit3.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnit3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSUnit3.Location = new System.Drawing.Point(280, 153);
            this.lbSUnit3.Name = "lbSUnit3";
            this.lbSUnit3.Size = new System.Drawing.Size(56, 23);
            this.lbSUnit3.TabIndex = 14;
            this.lbSUnit3.Text = "หน่วย";
            this.lbSUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBranchName
            // 
            this.lbBranchName.BackColor = System.Drawing.Color.Transparent;
            this.lbBranchName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBranchName.ForeColor = System.Drawing.Color.Blue;
            this.lbBranchName.Location = new System.Drawing.Point(176, 8);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new System.Drawing.Size(424, 23);
            this.lbBranchName.TabIndex = 1;
            this.lbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(18, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(152, 23);
            this.label8.TabIndex = 0;
            this.label8.Text = "สาขา";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSN
            // 
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSN.ForeColor = System.Drawing.Color.Blue;
            this.tbSN.Location = new System.Drawing.Point(176, 196);
            this.tbSN.MaxLength = 29;
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(275, 22);
            this.tbSN.TabIndex = 16;
            this.tbSN.TextChanged += new System.EventHandler(this.tbSN_TextChanged);
            this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
            this.tbSN.Enter += new System.EventHandler(this.tbSN_Enter);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(18, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.TabIndex = 15;
            this.label7.Text = "ค้นหา Serial &Number";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btSearch
            // 
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(457, 191);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 17;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // dtGSN
            // 
            this.dtGSN.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSN.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSN.AutoEdit = true;
            this.dtGSN.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSN.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSN.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.CellHighlighting;
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGSN.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dtGSN.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSN.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSN.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSN.GroupByBoxVisible = false;
            this.dtGSN.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSN.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSN.Location = new System.Drawing.Point(16, 254);
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.dtGSN.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSN.Size = new System.Drawing.Size(810, 220);
            this.dtGSN.TabIndex = 20;
            this.dtGSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGSN.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGSN_RowDoubleClick);
            this.dtGSN.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSN_FormattingRow);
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
            // dtGNumColor
            // 
            this.dtGNumColor.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGNumColor.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGNumColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGNumColor.AutoEdit = true;
            this.dtGNumColor.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGNumColor.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGNumColor.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGNumColor.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.CellHighlighting;
            this.dtGNumColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGNumColor.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dtGNumColor.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGNumColor.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGNumColor.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGNumColor.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGNumColor.GroupByBoxVisible = false;
            this.dtGNumColor.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGNumColor.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGNumColor.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGNumColor.Location = new System.Drawing.Point(624, 32);
            this.dtGNumColor.Name = "dtGNumColor";
            this.dtGNumColor.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGNumColor.Size = new System.Drawing.Size(202, 193);
            this.dtGNumColor.TabIndex = 23;
            this.dtGNumColor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGNumColor.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGNumColor_FormattingRow);
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(722, 8);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems2.TabIndex = 21;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Location = new System.Drawing.Point(624, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 23);
            this.label10.TabIndex = 22;
            this.label10.Text = "Co&lor (สี)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.RoyalBlue;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(329, 162);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(271, 5);
            this.label9.TabIndex = 26;
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(569, 153);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 23);
            this.label11.TabIndex = 27;
            this.label11.Text = ">";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(788, 6);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 29;
            this.tbCopy.Visible = false;
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Size = new System.Drawing.Size(194, 22);
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // fStockSerial
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Wheat;
            this.ClientSize = new System.Drawing.Size(834, 512);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dtGNumColor);
            this.Controls.Add(this.dtGSN);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbBranchName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbSUnit2);
            this.Controls.Add(this.lbSUnit1);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbNumberS);
            this.Controls.Add(this.lbNumberNS);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbPN);
            this.Controls.Add(this.lbNumberSPre);
            this.Controls.Add(this.lbNumberNSPre);
            this.Controls.Add(this.lbNumberPre);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbSUnit3);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.lbNumberItems2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fStockSerial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Serial (คลังสินค้า Serial Number)";
            this.Load += new System.EventHandler(this.fStockSerial_Load);
            this.Shown += new System.EventHandler(this.fStockSerial_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGNumColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Runs once before the first display. The order is window position, access rights, default
        /// price group, label visibility, color counts, serial list, then OK button. Both queries
        /// read lbPN and lbBranchName, so the opener must set these first.
        /// </summary>
        private void fStockSerial_Load(object sender, System.EventArgs e)
        {
            // Working-area width of the primary screen. It is used only to move the window to the
            // right edge.
            int SCREEN_WIDTH = Screen.PrimaryScreen.WorkingArea.Width;
            long lProductPriceID = 0;
            decimal dPriceVATNet = 0;
            string strVATDescription = "";

            // Window Form Setting
            if (iMode > 0)
            {
                // The left edge becomes the screen width minus the window width, and Y and size
                // are kept. For example, a 1920-pixel working area and an 850-pixel window put the
                // form at X 1070. Modes 3, 5, 6, 8 and 9 keep the centered start position.
                if (iMode != 3 && iMode != 5 && iMode != 6 && iMode != 8 && iMode != 9) // Other modes place this form at the right side
                {
                    this.SetBounds(SCREEN_WIDTH - this.Bounds.Width, this.Bounds.Y, this.Bounds.Width, this.Bounds.Height);
                }
            }

            // Access Level Setting
            bCanViewCost = myClass.GetAccessLevelAllow("CanViewCost");
            // Both rights are read once per opening. Changes to the user's rights do not apply
            // until the form is opened again.
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");

            // Only the first output of the SELL064 lookup is used, narrowed to int. If the lookup
            // fails, iProductPriceID keeps the value the opener gave it.
            if (myClass.GetDefaultProperty("SELL064", out lProductPriceID, out dPriceVATNet, out strVATDescription))
            {
                iProductPriceID = (int)lProductPriceID;
            }

            // All nine quantity labels are hidden together, so no partial stock information is
            // left on screen.
            if (!m_bCanViewNumStock)
            {
                lbNumberPre.Visible = false;
                lbNumber.Visible = false;
                lbSUnit1.Visible = false;
                lbNumberNSPre.Visible = false;
                lbNumberNS.Visible = false;
                lbSUnit2.Visible = false;
                lbNumberSPre.Visible = false;
                lbNumberS.Visible = false;
                lbSUnit3.Visible = false;
            }

            // Neither search needs the other's result. Each opens and closes its own connection
            // and resets the cursor.
            SearchNumColor();
            btSearchClick();

            // OK appears only in picking modes. In mode 0 the button stays hidden, as the designer
            // left it.
            if (iMode > 0)
            {
                btOK.Visible = true;
            }
        }

        /// <summary>
        /// Sees keys before the focused control does. It handles Escape and Enter-in-grid here and
        /// passes everything else to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes in every mode. msg.WParam carries the virtual-key code, so the check
            // matches Escape even when Shift or Control is held, unlike a check on keyData.
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape) // Escape key
            {
                Close();
                return true;
            }

            // Enter is taken here only while the serial grid has focus. In picking modes it
            // confirms the selection and returns focus to the search box for the next serial. In
            // mode 0 it is consumed with no action. Enter in any other control falls through to
            // the base class and then to that control's KeyPress handler.
            if (msg.WParam.ToInt32() == (int)Keys.Enter) // Enter Key
            {
                if (dtGSN.Focused)
                {
                    if (iMode > 0)
                    {
                        btOKClick();
                        tbSN.Focus();
                    }
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // The button's designer DialogResult of Cancel stands, so a modal caller sees Cancel
            // unless a handler has already set OK.
            Close();
        }

        /// <summary>
        /// Fills the color grid with one row per ProductColorID for this product and branch, each
        /// with its serial count. It uses the same date cut-off rule as the serial list.
        /// </summary>
        private void SearchNumColor()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            int iBranchNumber;

            this.Cursor = Cursors.WaitCursor;

            MyConnection.Open();

            // The branch number is looked up from the branch label's text, so that text must match
            // a branch name known to myClass.
            iBranchNumber = myClass.GetBranchNumber(lbBranchName.Text);

           
            // PN/PN is 1 on every matched row because the WHERE clause fixes PN, so SUM(PN/PN)
            // counts serial rows per color. Serials without a color join to a null name and group
            // under a null ProductColorID.
            MyCommand.CommandText = "SELECT DISTINCT StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',SUM(PN/PN) AS Number FROM StockSerial LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID WHERE StockSerial.PN = @PN AND StockSerial.BranchNumber = " + iBranchNumber.ToString();
            // @PN is bound from the label. Convert.ToInt32 throws FormatException on a non-numeric
            // label, after the connection is already open.
            MyCommand.Parameters.AddWithValue("@PN", Convert.ToInt32(lbPN.Text));

            if (iMode > 0)
            {
                if (iMode != 6 && iMode != 7) // Stock Adjustment and Repair, don't select CanUseTime
                {
                    // The cut-off is written as month-day-year with a time just before midnight,
                    // so every serial that became usable at any time on dtSearchDate is included.
                    // The literal is placed directly in the SQL text.
                    MyCommand.CommandText = MyCommand.CommandText + " AND (StockSerial.CanUseTime<='" + dtSearchDate.Month.ToString() + "-" + dtSearchDate.Day.ToString() + "-" + dtSearchDate.Year.ToString() + " 23:59:59.99')";
                }
            }

            // GROUP BY and ORDER BY must come after every WHERE fragment, which is why the date
            // condition is appended before this line.
            MyCommand.CommandText = MyCommand.CommandText + " GROUP BY StockSerial.ProductColorID, ProductColor.Name ORDER BY ProductColorID ASC ";

            SqlDataAdapter NumColorAdapter = new SqlDataAdapter();
            NumColorAdapter.SelectCommand = MyCommand;
            // Clearing first keeps rows from an earlier fill out of the table. The first Fill
            // creates the "NumColor" table.
            NumColorDataSet.Clear();
            NumColorAdapter.Fill(NumColorDataSet, "NumColor");
            NumColorAdapter.Dispose();
            // RetrieveStructure rebuilds the grid columns from the table. The format, caption and
            // hidden-column settings are therefore applied again after it on every load.
            dtGNumColor.SetDataBinding(NumColorDataSet, "NumColor");
            dtGNumColor.RetrieveStructure();
            ChangeGridFormatdtGNumColor();
            ChangeColumnCaptiondtGNumColor();
            HideGridColumndtGNumColor();
            dtGNumColor.AutoSizeColumns();
            MyConnection.Close();

            this.Cursor = Cursors.Default;
            // Shows how many color groups were found, with a unit word after the number.
            lbNumberItems2.Text = dtGNumColor.RowCount.ToString() + " รายการ";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads the serial grid with this product's serials at this branch, optionally narrowed
        /// to those whose SN contains the search text. Each row carries its color, the purchase
        /// cost and VAT from its Stock row, the bill type and number, and CanUseTime. Results are
        /// ordered by SN.
        /// </summary>
        private void btSearchClick()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            int iBranchNumber;
            string strValue = "";

            this.Cursor = Cursors.WaitCursor;

            MyConnection.Open();

            iBranchNumber = myClass.GetBranchNumber(lbBranchName.Text);

            // With an empty box no SN condition is added and all serials are listed. Otherwise the
            // text is wrapped in % wildcards so it matches anywhere in SN; for example, "123"
            // finds "AB1234". The text is passed as the @SN parameter.
            if (tbSN.Text != "")
            {
                strValue = " AND StockSerial.SN LIKE @SN";
                MyCommand.Parameters.AddWithValue("@SN", "%" + tbSN.Text + "%");
            }

            // Stock is joined on branch, bill type, bill number and PN, so each serial picks up
            // the cost from the receipt it arrived on. BuyPriceAV is cost × (1 + VAT/100); for
            // example, 100 at 7% gives 107. With no matching Stock row the cost columns are null.
            MyCommand.CommandText = "SELECT RTRIM(StockSerial.SN) AS 'SN',StockSerial.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',Stock.BuyPrice AS BuyPriceBV,Stock.PercentVat,Stock.BuyPrice*(1+(Stock.PercentVat/100)) AS 'BuyPriceAV',StockSerial.BillType,StockSerial.BillNumber,StockSerial.CanUseTime FROM StockSerial LEFT OUTER JOIN Stock ON StockSerial.BranchNumber = Stock.BranchNumber  AND StockSerial.BillType = Stock.BillType  AND StockSerial.BillNumber = Stock.BillNumber  AND StockSerial.PN = Stock.PN LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID WHERE StockSerial.PN = @PN AND StockSerial.BranchNumber = " + iBranchNumber.ToString() + strValue;
            MyCommand.Parameters.AddWithValue("@PN", Convert.ToInt32(lbPN.Text));

            if (iMode > 0)
            {
                if (iMode != 6 && iMode != 7) // Stock Adjustment and Repair, don't select CanUseTime
                {
                    // The date condition follows the optional SN condition, so both apply together
                    // when a search text is given.
                    MyCommand.CommandText = MyCommand.CommandText + " AND (StockSerial.CanUseTime<='" + dtSearchDate.Month.ToString() + "-" + dtSearchDate.Day.ToString() + "-" + dtSearchDate.Year.ToString() + " 23:59:59.99')";
                }
            }

            // Sorting by SN keeps the list in a stable order between searches.
            MyCommand.CommandText = MyCommand.CommandText + " ORDER BY StockSerial.SN ASC";

            SqlDataAdapter SNAdapter = new SqlDataAdapter();
            SNAdapter.SelectCommand = MyCommand;
            // Clearing before Fill stops the results of successive searches from piling up in
            // table "SN".
            SNDataSet.Clear();
            SNAdapter.Fill(SNDataSet, "SN");
            SNAdapter.Dispose();
            // Rebinding and RetrieveStructure recreate the columns, so captions, formats and cost
            // hiding must be applied again after every search.
            dtGSN.SetDataBinding(SNDataSet, "SN");
            dtGSN.RetrieveStructure();
            ChangeGridFormatdtGSN();
            ChangeColumnCaptiondtGSN();
            HideGridColumndtGSN();
            dtGSN.AutoSizeColumns();
            MyConnection.Close();

            this.Cursor = Cursors.Default;
            // Shows the number of serials listed after this search, with a unit word after the
            // number.
            lbNumberItems.Text = dtGSN.RowCount.ToString() + " รายการ";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets display formats from each DataTable column's type. Integers show as N0,
        /// right-aligned. Decimals use the app's decimal pattern, right-aligned. Dates show day,
        /// full month name and year, left-aligned. Other types keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatdtGSN()
        {
            Type rowType;

            foreach (DataColumn myDataColumn in SNDataSet.Tables["SN"].Columns)
            {
                rowType = myDataColumn.DataType;
                // The column type is compared with types looked up by name. Only Int16, Int32,
                // Int64, Decimal and DateTime columns are formatted; others such as Double are
                // left as they are.
                if (rowType == System.Type.GetType("System.Int16") || rowType == System.Type.GetType("System.Int32") || rowType == System.Type.GetType("System.Int64")) // Integer
                {
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (rowType == System.Type.GetType("System.Decimal")) // Decimal
                {
                    // The decimal pattern comes from myClass, so every decimal column follows the
                    // app's configured number of places.
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (rowType == System.Type.GetType("System.DateTime")) // DateTime
                {
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGSN.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Captions are set by column name and must match the aliases in btSearchClick's SELECT. If
        /// an alias is renamed, the lookup finds no column and these lines throw.
        /// </summary>
        private void ChangeColumnCaptiondtGSN()
        {
            dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color";
            dtGSN.RootTable.Columns["BuyPriceBV"].Caption = "ทุนก่อน VAT";
            dtGSN.RootTable.Columns["PercentVat"].Caption = "%VAT";
            dtGSN.RootTable.Columns["BuyPriceAV"].Caption = "ทุนรวม VAT";
            dtGSN.RootTable.Columns["BillType"].Caption = "ประเภทเอกสาร";
            dtGSN.RootTable.Columns["BillNumber"].Caption = "ID เอกสาร";
            dtGSN.RootTable.Columns["CanUseTime"].Caption = "วันที่สินค้าเข้าระบบ";
        }

        /// <summary>
        /// ProductColorID is always hidden because the name column shows the color. The cost and
        /// VAT columns are hidden for users without the cost right, but their data is still loaded
        /// and is still read in dtGSN_FormattingRow.
        /// </summary>
        private void HideGridColumndtGSN()
        {
            dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
            if (bCanViewCost == false) // Can't View Cost
            {
                dtGSN.RootTable.Columns["BuyPriceBV"].Visible = false;
                dtGSN.RootTable.Columns["PercentVat"].Visible = false;
                dtGSN.RootTable.Columns["BuyPriceAV"].Visible = false;
            }
        }

        /// <summary>
        /// Applies the same type-based formatting as the serial grid to the color count table after
        /// each load.
        /// </summary>
        private void ChangeGridFormatdtGNumColor()
        {
            Type rowType;

            foreach (DataColumn myDataColumn in NumColorDataSet.Tables["NumColor"].Columns)
            {
                rowType = myDataColumn.DataType;
                if (rowType == System.Type.GetType("System.Int16") || rowType == System.Type.GetType("System.Int32") || rowType == System.Type.GetType("System.Int64")) // Integer
                {
                    dtGNumColor.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtGNumColor.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (rowType == System.Type.GetType("System.Decimal")) // Decimal
                {
                    dtGNumColor.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGNumColor.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (rowType == System.Type.GetType("System.DateTime")) // DateTime
                {
                    dtGNumColor.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGNumColor.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Captions the color name and count columns. The names must match the aliases in
        /// SearchNumColor's SELECT.
        /// </summary>
        private void ChangeColumnCaptiondtGNumColor()
        {
            dtGNumColor.RootTable.Columns["ProductColorName"].Caption = "Color";
            dtGNumColor.RootTable.Columns["Number"].Caption = "จำนวน";
        }

        /// <summary>
        /// The ID stays in the data so dtGNumColor_FormattingRow can spot rows with no color.
        /// </summary>
        private void HideGridColumndtGNumColor()
        {
            dtGNumColor.RootTable.Columns["ProductColorID"].Visible = false;
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            btSearchClick();
        }

        /// <summary>
        /// Searches as the user types once the text reaches three characters. With one or two
        /// characters, including after deleting down to them, the previous results stay until
        /// Search is pressed. Each keystroke from the third character on runs a new query.
        /// </summary>
        private void tbSN_TextChanged(object sender, System.EventArgs e)
        {
            if (tbSN.Text.Length >= 3)
            {
                btSearchClick();
            }
        }

        private void tbSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters that myClass.CheckString rejects are blocked by marking the event
            // handled, so they never reach the box.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            // In a picking mode, Enter moves focus to the grid when it has rows, so a second Enter
            // confirms through ProcessCmdKey. With no rows, focus stays in the box.
            if (e.KeyChar == '\r')
            {
                if (iMode > 0)
                {
                    if (dtGSN.RowCount > 0)
                    {
                        dtGSN.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// On Enter in a picking mode, confirms through btOK_Click and then selects the search
        /// text, so the next serial typed replaces it.
        /// </summary>
        private void lvStockSerial_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (iMode > 0)
                {
                    btOK_Click(sender, e);
                    tbSN.Focus();
                    tbSN.SelectAll();
                }
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            btOKClick();
        }

        /// <summary>
        /// Sends the selection to the handler for iMode. The guard checks only that the grid has
        /// rows, not that any are selected; the handlers loop over SelectedItems, so with nothing
        /// selected they add nothing.
        /// </summary>
        private void btOKClick()
        {
            if (dtGSN.RowCount > 0)
            {
                if (iMode == 1)
                {
                    OKFromSellD();
                }
                else if (iMode == 2)
                {
                    OKFromSellSet();
                }
                else if (iMode == 3)
                {
                    OKFromSellSN();
                }
                else if (iMode == 5)
                {
                    OKFromSOutSN();
                }
                else if (iMode == 6)
                {
                    OKFromStockAdjustmentSN();
                }
                else if (iMode == 7)
                {
                    OKFromRepairReceiveReturn();
                }
                else if (iMode == 8)
                {
                    OKFromProduceSNRawMaterial();
                }
                else if (iMode == 9)
                {
                    OKFromCNSupplierSN();
                }
            }
            else
            {
                // Shown when the grid is empty, for example after a search with no matches.
                MessageBox.Show("กรุณาเลือกรายการ Serial สินค้า ในคลังสินค้า ที่ต้องการ ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds the selected serials to the bill as one product line. It works out the unit price
        /// and discount for this customer, then either appends a new line or adds the accepted
        /// serials to the last line when that line has the same product, unit and discount terms.
        /// Each accepted serial becomes a SellSN row carrying the line's Item. The line is written
        /// both to SellDDataSet and to fPSell's Product table.
        /// </summary>
        private void OKFromSellD()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyReader;

            int rowindex = 0;
            decimal dPrice1 = 0;
            decimal dCashDisCount = 0;
            int iItem = 0;
            decimal dDiscountP = 0;
            decimal dPriceBD = 0;
            decimal dNumSum = 0;
            string DiscountPString;

            int iUpdateNumberRow = 0; // 0 = Add New Row, 1 = Update Row

            long lVolumeID = 0;
            decimal dPrice = 0;
            decimal dNetPrice = 0;
            decimal dSumPrice = 0;
            // Despite its name, true here marks a serial that is already on the bill, and such a
            // serial is then rejected.
            bool bCanAdd = false;
            // dCheckSN is a decimal count of the serials added in this call. It is used for the
            // quantity, the stock check and the volume price.
            decimal dCheckSN = 0;
            decimal dMaxNumSell = 0;

            string strTempPrice = "0.00";
            string strSN = "";
            
            // Starts at 1 and is stored as NumSPerLUnit on a new line. On the update path it is
            // reused to hold the last line's current Number and then its new total.
            decimal dNumPerLUnit = 1;

            string strMessageNotCanAddRecord = "";
            // Becomes false only when the product allows decimal quantities. That skips the serial
            // loop and shows strMessageNotCanAddRecord instead.
            bool bCanAddRecord = true;

            string strProductCode = "";
            string strBarcode = "";
            string strProductColorName = "";
            long lProductColorID = 0;

            long lPN;
            string strLUnit;
			decimal dNum1 = 0;
			long lCustomerNumber;
            decimal dNum1S, dNum1NS;
            decimal dPrice1Real;
			decimal dDCPercent;
			decimal dPrice2 = 0;
			decimal dPrice3 = 0;
			decimal dPrice4 = 0;
			decimal dPrice5 = 0;
            decimal dMinPrice = 0;
			decimal dNumPrice2 = 0;
			decimal dNumPrice3 = 0;
			decimal dNumPrice4 = 0;
			decimal dNumPrice5 = 0;
			// -1 means no customer-specific price was found. Any other value, 0 included,
			// overrides both the tier price and the volume price.
			decimal dCustomerPrice = -1;
			decimal dMemberPrice = 0;
            decimal dVolumePrice = 0;

            decimal dLastSellPrice;
            decimal dLastBuyPriceBV = 0;
            decimal dLastBuyPriceAV = 0;
            long iGroupID = 0;
            long iBrandID = 0;
            string strColor = "";
            string strSize = "";
            decimal dMaxAlertNumber = 0;
            bool bActiveMin = false;
            bool bCanCollectPoint = false;
            decimal dPointPerSUnit = 0;
            bool bAllowDecimal = false;
            string strPicName = "";
            bool bVatStatus = true;
            DataRow MyProductRow = null;
            DataRow[] MyRows = null;

            lPN = Convert.ToInt32(lbPN.Text);
            strLUnit = lbSUnit1.Text;
            dNumPerLUnit = 1;
            // The stock totals come from the labels the opener filled. dNum1 is all stock, dNum1S
            // the part with serials and dNum1NS the rest; for example, 10 and 7 give 3.
            dNum1 = Convert.ToDecimal(myClass.CutComma(lbNumber.Text));
            dNum1S = Convert.ToDecimal(myClass.CutComma(lbNumberS.Text));
            dNum1NS = dNum1 - dNum1S;
            lCustomerNumber = fPSell.lCustomerNumber;
            dDCPercent = m_dDCPercentLineInput; // Discount % from Sell Line
            // The discount string starts as 0 in the app's decimal format. The member, customer
            // and line discounts may then replace it below, in that order.
            DiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());

            // For Input (No Test Value)
            MyRows = SellDDataSet.Tables["SellD"].Select("", "Item DESC");
            iItem = 0;
            if (MyRows.Length > 0)
            {
                // Rows are sorted by Item in descending order, so the first row holds the highest
                // Item on the bill. An iItem of 0 means the bill has no lines yet.
                iItem = Convert.ToInt32(MyRows[0]["Item"]);
            }
            // dNumSum is the quantity fPSell reports for this product on the bill. The stock check
            // adds each newly accepted serial to it.
            dNumSum = fPSell.GetNumSell(lPN);

            this.Cursor = Cursors.WaitCursor;
            MyConnection.Open();
			// Get Product Data
			MyCommand.CommandText = "SELECT Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID' FROM Product LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN  AND Product.SUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL  WHERE Product.PN = " + lPN.ToString();
			MyReader = MyCommand.ExecuteReader();
			if (MyReader.Read())
			{
				// GroupPrice1 is null when iProductPriceID has no ProductPriceD row with a null
				// Status for this product and its selling unit. In that case the product's own
				// five prices, minimum price, quantity breaks and volume ID are used; otherwise
				// the group's values are used.
				rowindex = MyReader.GetOrdinal("GroupPrice1");
				if (MyReader.IsDBNull(rowindex) == true) // No Group or Group no Setting
				{
					rowindex = MyReader.GetOrdinal("Price1");
					dPrice1 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("Price2");
					dPrice2 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("Price3");
					dPrice3 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("Price4");
					dPrice4 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("Price5");
					dPrice5 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("MinPrice");
					dMinPrice = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("NumPrice2");
					dNumPrice2 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("NumPrice3");
					dNumPrice3 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("NumPrice4");
					dNumPrice4 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("NumPrice5");
					dNumPrice5 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("VolumeID");
					if (!MyReader.IsDBNull(rowindex))
					{
						// The volume ID is read as Int32 and widened, and a null maps to 0, which
						// skips the ProductVolume lookup.
						lVolumeID = MyReader.GetInt32(rowindex);
					}
					else
					{
						lVolumeID = 0;
					}
				}
				else // Use Group
				{
					rowindex = MyReader.GetOrdinal("GroupPrice1");
					dPrice1 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupPrice2");
					dPrice2 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupPrice3");
					dPrice3 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupPrice4");
					dPrice4 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupPrice5");
					dPrice5 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupMinPrice");
					dMinPrice = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupNumPrice2");
					dNumPrice2 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupNumPrice3");
					dNumPrice3 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupNumPrice4");
					dNumPrice4 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("GroupNumPrice5");
					dNumPrice5 = MyReader.GetDecimal(rowindex);

					rowindex = MyReader.GetOrdinal("ProductPriceVolumeID");
					if (!MyReader.IsDBNull(rowindex))
					{
						lVolumeID = MyReader.GetInt32(rowindex);
					}
					else
					{
						lVolumeID = 0;
					}
				}
			}
			MyReader.Close();

            // For Improve Get Data Speed (If Record got Volume Record, Get Only One Record per ID)
            if (lVolumeID > 0)
            {
                // A volume record replaces only the four quantity thresholds. The five prices stay
                // as read above.
                MyCommand.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume " +
                    " WHERE ProductVolume.ID = " + lVolumeID.ToString();
                MyReader = MyCommand.ExecuteReader();
                if (MyReader.Read())
                {
                    rowindex = MyReader.GetOrdinal("NumPrice2");
                    dNumPrice2 = MyReader.GetDecimal(rowindex);

                    rowindex = MyReader.GetOrdinal("NumPrice3");
                    dNumPrice3 = MyReader.GetDecimal(rowindex);

                    rowindex = MyReader.GetOrdinal("NumPrice4");
                    dNumPrice4 = MyReader.GetDecimal(rowindex);

                    rowindex = MyReader.GetOrdinal("NumPrice5");
                    dNumPrice5 = MyReader.GetDecimal(rowindex);
                }
                MyReader.Close();
            }

            // The sell form's price-type list picks the tier: index 0 takes Price1, up to index 4
            // for Price5. Any other index leaves dPrice at 0.
            if (fPSell.cbPriceType.SelectedIndex == 0)
            {
                dPrice = dPrice1;
            }
            else if (fPSell.cbPriceType.SelectedIndex == 1)
            {
                dPrice = dPrice2;
            }
            else if (fPSell.cbPriceType.SelectedIndex == 2)
            {
                dPrice = dPrice3;
            }
            else if (fPSell.cbPriceType.SelectedIndex == 3)
            {
                dPrice = dPrice4;
            }
            else if (fPSell.cbPriceType.SelectedIndex == 4)
            {
                dPrice = dPrice5;
            }

            // Membership
			long MemberLevel;
			// A member level above 0 selects column MDiscountP<level>String; for example, level 2
			// reads MDiscountP2String. If no row is read, strTempPrice stays "0.00". The string
			// becomes a percent through GetRealDiscountPercentFromString.
			MemberLevel = fPSell.m_lMemberLevel;
			if (MemberLevel > 0)
			{
				MyCommand.CommandText = "SELECT RTRIM(MDiscountP" + MemberLevel.ToString() + "String) AS 'MDiscountP" + MemberLevel.ToString() + "String' FROM Product WHERE PN = " + lPN.ToString();
				MyReader = MyCommand.ExecuteReader();
				if (MyReader.Read())
				{
					strTempPrice = MyReader.GetString(0).TrimEnd();
				}
				MyReader.Close();
				dMemberPrice = myClass.GetRealDiscountPercentFromString(strTempPrice);
			}

            if (dMemberPrice > dDiscountP) // Use MemberShip Price, It's more than DiscountP
			{
                // dDiscountP is still 0 here, so any positive member discount is taken, keeping
                // its original text form for the line.
                dDiscountP = dMemberPrice;
                DiscountPString = strTempPrice;
			}

			// Get CustomerPrice Data
            MyCommand.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP" +
                " FROM CustomerPrice" +
                " WHERE CustomerPrice.PN = " + lPN.ToString() +
                " AND CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString() +
                " AND CustomerPrice.LUnit = @LUnit" +
                " AND CustomerPrice.Status IS NULL ";
            // Customer prices are matched on this product, this customer and the selling unit, and
            // rows with a Status are left out.
            MyCommand.Parameters.AddWithValue("@LUnit", strLUnit);
			MyReader = MyCommand.ExecuteReader();
			// A customer price row replaces the member discount with its own string and percent,
			// even when the member discount was larger. It also sets dCustomerPrice so both price
			// paths below use it.
			if (MyReader.HasRows == true)
			{
				if (MyReader.Read())
				{
					// Get Data
					dCustomerPrice = MyReader.GetDecimal(0);

                    DiscountPString = MyReader.GetString(1).TrimEnd();

                    // Set
                    dDiscountP = MyReader.GetDecimal(2);
				}
			}
			MyReader.Close();

            // Set For Customer Pay DC by Discount Percent
            if (dDCPercent > 0) // Customer want to DC by line
            {
                // A positive line discount overrides both the member and customer discounts. Its
                // string is rebuilt from the number.
                dDiscountP = dDCPercent;

                DiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
            }

            // Get Product Extra Data ProductCode and Barcode
            MyCommand.CommandText = "SELECT Product.ProductCode,Product.Barcode,RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',Product.GroupID,Product.BrandID,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',CAST (Product.VatStatus AS BIT) AS 'VatStatus',RTRIM(Product.PicName) AS 'PicName' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = " + lPN.ToString();
            // Reads the codes, color, size, group, brand, point rules, decimal flag, VAT flag and
            // picture name that the new line rows carry.
            MyReader = MyCommand.ExecuteReader();
            if (MyReader.HasRows == true)
            {
                if (MyReader.Read())
                {
                    rowindex = MyReader.GetOrdinal("ProductCode");
                    strProductCode = "";
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strProductCode = MyReader.GetString(rowindex).TrimEnd();
                    }
                    rowindex = MyReader.GetOrdinal("Barcode");
                    strBarcode = "";
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strBarcode = MyReader.GetString(rowindex).TrimEnd();
                    }
                    rowindex = MyReader.GetOrdinal("ProductColorName");
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strColor = MyReader.GetString(rowindex).TrimEnd();
                    }
                    else
                    {
                        strColor = "";
                    }
                    rowindex = MyReader.GetOrdinal("ProductSizeName");
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strSize = MyReader.GetString(rowindex).TrimEnd();
                    }
                    else
                    {
                        strSize = "";
                    }

                    // GroupID, BrandID, Point and the three BIT casts are read with no null check,
                    // so these columns must hold values for the product.
                    rowindex = MyReader.GetOrdinal("GroupID");
                    iGroupID = MyReader.GetInt32(rowindex);
                    rowindex = MyReader.GetOrdinal("BrandID");
                    iBrandID = MyReader.GetInt32(rowindex);
                    rowindex = MyReader.GetOrdinal("CanCollectPoint");
                    bCanCollectPoint = MyReader.GetBoolean(rowindex);
                    rowindex = MyReader.GetOrdinal("Point");
                    dPointPerSUnit = MyReader.GetDecimal(rowindex);
                    rowindex = MyReader.GetOrdinal("AllowDecimal");
                    bAllowDecimal = MyReader.GetBoolean(rowindex);
                    rowindex = MyReader.GetOrdinal("VatStatus");
                    bVatStatus = MyReader.GetBoolean(rowindex);
                    rowindex = MyReader.GetOrdinal("PicName");
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strPicName = MyReader.GetString(rowindex).TrimEnd();
                    }
                    else
                    {
                        strPicName = "";
                    }

                }
            }
            MyReader.Close();

            // The connection closes before any rows are built. The later volume, alert and
            // last-price lookups all go through myClass.
            MyConnection.Close();

            this.Cursor = Cursors.Default;

            // Input    
            if (iItem == 0)
            {
                // With no lines on the bill, the new line becomes Item 1.
                iUpdateNumberRow = 0;
                iItem = 1;
            }
            else if (iSellUseLastSellPrice == 0 && Convert.ToInt32(fPSell.dtGProduct.GetRow(iItem - 1).Cells["PN"].Value) == lPN && Convert.ToString(fPSell.dtGProduct.GetRow(iItem - 1).Cells["LUnit"].Value).TrimEnd() == strLUnit && Convert.ToString(fPSell.dtGProduct.GetRow(iItem - 1).Cells["DiscountPString"].Value).TrimEnd() == DiscountPString && Convert.ToDecimal(fPSell.dtGProduct.GetRow(iItem - 1).Cells["DiscountCash"].Value) == 0)
            {
                // By default the last line is merged into only when the product, unit and discount
                // string all match and that line has no cash discount. The sell grid row at iItem
                // - 1 is taken to be the line with the highest Item.
                iUpdateNumberRow = 1;
                dNumPerLUnit = Convert.ToDecimal(fPSell.dtGProduct.GetRow(iItem - 1).Cells["Number"].Value);
            }
            else if (iSellUseLastSellPrice == 1 && Convert.ToInt32(fPSell.dtGProduct.GetRow(iItem - 1).Cells["PN"].Value) == lPN && Convert.ToString(fPSell.dtGProduct.GetRow(iItem - 1).Cells["LUnit"].Value).TrimEnd() == strLUnit)
            {
                // With last-sell pricing on, matching product and unit is enough. The update path
                // then rebuilds the price from that line's own PriceBD, discount and cash
                // discount.
                iUpdateNumberRow = 1;
                dNumPerLUnit = Convert.ToDecimal(fPSell.dtGProduct.GetRow(iItem - 1).Cells["Number"].Value);
            }
            else
            {
                // Otherwise a new line follows the last one; for example, Item 4 is followed by 5.
                iUpdateNumberRow = 0;
                iItem = iItem + 1;
            }

            // For Product can't allow decimal(Must Interger)
            if (bCanAddRecord == true)
            {
                // Serial-tracked products must be sold in whole units. A product flagged
                // AllowDecimal is refused, and nothing is added, not even SellSN rows.
                if (bAllowDecimal == true)
                {
                    bCanAddRecord = false;
                    strMessageNotCanAddRecord = "ไม่สามารถเพิ่มรายการได้ เนื่องจากสินค้าที่มี Serial Number\nต้องเป็นสินค้าที่ ไม่อนุญาติให้ขายเป็นจำนวนทศนิยม เท่านั้น\nแต่ สินค้า ID = " + lPN.ToString() + "\nชื่อ = " + lbName.Text + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ได้\nดังนั้นจึงไม่สามารถเพิ่มรายการได้!";
                }
            }

            // Add New Record to Grid
            if (bCanAddRecord == true)
            {
                // Each selected item is read through its Position in the serial grid, so the order
                // follows the selection list.
                for (rowindex = 0; rowindex < dtGSN.SelectedItems.Count; rowindex++)
                {
                    strSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["SN"].Value).TrimEnd();
                    // A null color ID becomes 0. The serial row then gets no color columns.
                    if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value != DBNull.Value)
                    {
                        lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value);
                    }
                    else
                    {
                        lProductColorID = 0;
                    }
                    if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value != DBNull.Value)
                    {
                        strProductColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value).TrimEnd();
                    }
                    else
                    {
                        strProductColorName = "";
                    }

                    // The strict less-than lets serials through until bill plus batch reaches
                    // stock. With 5 in stock and 3 already billed, the first two selected pass
                    // (3+0<5, 3+1<5) and the third fails (3+2).
                    if (dNumSum + dCheckSN < dNum1) // Check Number to ensure that serialnumber not over stock
                    {
                        // Find Same Record
                        MyRows = SellSNDataSet.Tables["SellSN"].Select("PN=" + lPN.ToString() + " AND SN='" + strSN + "'");
                        // MyRows holds any SellSN row with this PN and SN anywhere on the bill,
                        // whichever line it belongs to.
                        bCanAdd = false;
                        if (MyRows.Length > 0)
                        {
                            bCanAdd = true;
                        }

                        if (bCanAdd == true)
                        {
                            MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากซ้ำกับที่มีอยู่ในรายการที่ขายแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MyProductRow = null;
                            // The serial row carries the line's Item so fPSell can link serials to
                            // that line. SItem is 0 for a plain line; set components use their own
                            // SItem.
                            MyProductRow = SellSNDataSet.Tables["SellSN"].NewRow();
                            MyProductRow["Item"] = iItem;
                            MyProductRow["SItem"] = 0; // Always 0
                            MyProductRow["PN"] = lPN;
                            MyProductRow["SN"] = strSN;
                            // Color columns are filled only when the serial has a color. Otherwise
                            // they stay DBNull.
                            if (lProductColorID != 0)
                            {
                                MyProductRow["ProductColorID"] = lProductColorID;
                                MyProductRow["ProductColorName"] = strProductColorName;
                            }
                            SellSNDataSet.Tables["SellSN"].Rows.Add(MyProductRow);

                            // dCheckSN counts only serials actually added. It becomes the line
                            // quantity, or the amount added to an existing line.
                            dCheckSN = dCheckSN + 1;
                        }
                    }
                    else
                    {
                        // dMaxNumSell is the quantity already taken, bill plus this batch, and it
                        // is shown in the warning. The remaining selected serials are still tried,
                        // and each fails the same way because neither sum changes.
                        dMaxNumSell = dNumSum + dCheckSN;

                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องสินค้าใน Stock มีเหลือ = " + dNum1.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + dMaxNumSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nถ้าหากเพิ่มจำนวนขายอีก 1 " + strLUnit + "\nจะทำให้สินค้ามีไม่พอขาย !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Insert Data
                if (dCheckSN > 0)
                {
                    // Runs only when at least one serial was accepted, so rejected or duplicate
                    // batches leave the bill lines unchanged.
                    if (iUpdateNumberRow == 0)
                    {
                        // Check Volume Price
                        if (myClass.GetVolumePrice(dCheckSN, dPrice1, dPrice2, dPrice3, dPrice4, dPrice5, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dVolumePrice))
                        {
                            // The volume price for the batch size can only lower the tier price,
                            // never raise it.
                            if (dVolumePrice < dPrice)
                            {
                                dPrice = dVolumePrice;
                            }
                        }

                        // Check use active min or nor
                        if (fPSell.iSellShowNumStock == 1) // 0 = Close / 1 = Show
                        {
                            // GetNumAlert returns -1 when the product has no alert level, and that
                            // case stores ActiveMin false and MinNumber 0. When the sell form does
                            // not show stock, both keep their defaults.
                            dMaxAlertNumber = myClass.GetNumAlert(lPN, myClass.BranchNumber);
                            if (dMaxAlertNumber == -1)
                            {
                                bActiveMin = false;
                                dMaxAlertNumber = 0;
                            }
                            else
                            {
                                bActiveMin = true;
                            }
                        }

                        // Use Customer Price
                        if (dCustomerPrice != -1)
                        {
                            // A customer price replaces the tier or volume price outright.
                            dPrice = dCustomerPrice;
                        }

                        // Cal Sum Price
                        dDiscountP = myClass.GetRealDiscountPercentFromString(DiscountPString);

                        // Always Use This Coding !!!!!!!!!!!!!!
                        dNetPrice = dPrice * ((100 - dDiscountP) / 100);
                        // Worked example, assuming two decimal places: 19.99 at 7% gives 18.5907.
                        // When rounding first, the unit price is 18.59 and 10 units sum to 185.90.
                        // Otherwise 18.5907 × 10 = 185.907, stored as 185.91, while Price is still
                        // stored as 18.59.
                        if (iCalculateAccurateSumPriceLine == 0) // With rounding
                        {
                            dNetPrice = Convert.ToDecimal(dNetPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        dSumPrice = dNetPrice * dCheckSN;
                        dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        dNetPrice = Convert.ToDecimal(dNetPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                        // dPrice1Real is the pre-discount price stored as PriceBD. dLastSellPrice
                        // holds a per-unit cash discount despite its name and is stored as
                        // DiscountCash.
                        dPrice1Real = dPrice;
                        dLastSellPrice = 0;

                        // Last-sell pricing applies only when it is enabled, the customer number
                        // is above 1 and no customer price exists. If GetLastSellDPrice finds
                        // nothing, the prices computed above stand.
                        if (iSellUseLastSellPrice == 1 && lCustomerNumber > 1 && dCustomerPrice == -1)
                        {
                            decimal dTempPrice;
                            decimal dTempDiscountCash;
                            decimal dTemDiscountP;
                            string strTempDiscountPString;
                            decimal dTempPriceLimit;
                            decimal dTempPriceLimitType;

                            strTempDiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                            if (myClass.GetLastSellDPrice(lPN, strLUnit, lCustomerNumber,out dTempPrice, out dTempDiscountCash, out strTempDiscountPString, out dTemDiscountP,out dTempPriceLimit,out dTempPriceLimitType))
                            {
                                dPrice1Real = Convert.ToDecimal(dTempPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                dLastSellPrice = Convert.ToDecimal(dTempDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                                dDiscountP = dTemDiscountP;
                                DiscountPString = strTempDiscountPString;

                                // Always Use This Coding !!!!!!!!!!!!!!
                                dNetPrice = dPrice1Real * ((100 - dDiscountP) / 100) - dLastSellPrice;
                                // Here the cash discount is taken off after the percent: base 100
                                // at 5% with 2 cash gives 93 per unit before rounding.
                                if (iCalculateAccurateSumPriceLine == 0) // With rounding
                                {
                                    dNetPrice = Convert.ToDecimal(dNetPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                dSumPrice = dNetPrice * dCheckSN;
                                dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                dNetPrice = Convert.ToDecimal(dNetPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                        }

                        // The last purchase costs go only into fPSell's Product row, not into
                        // SellD.
                        myClass.GetLastBuyPrice(lPN, out dLastBuyPriceBV, out dLastBuyPriceAV);

                        MyProductRow = null;
                        // SellD receives the line for saving. fPSell's Product table receives a
                        // wider copy with price tiers, thresholds, volume ID, customer price, last
                        // costs and picture. Both rows must share the same Item.
                        MyProductRow = SellDDataSet.Tables["SellD"].NewRow();
                        MyProductRow["Type"] = 0;
                        MyProductRow["Item"] = iItem;
                        MyProductRow["SItem"] = 0;
                        // Assigning null to a DataRow column stores DBNull.
                        MyProductRow["LineText"] = null; // DBNull
                        MyProductRow["PN"] = lPN;
                        MyProductRow["ProductCode"] = strProductCode;
                        MyProductRow["Barcode"] = strBarcode;
                        MyProductRow["Name"] = lbName.Text;
                        MyProductRow["ProductColorName"] = strColor;
                        MyProductRow["ProductSizeName"] = strSize;
                        // Number is the count of serials accepted in this call, which may be less
                        // than the number selected.
                        MyProductRow["Number"] = dCheckSN;
                        MyProductRow["LUnit"] = strLUnit;
                        MyProductRow["NumSPerLUnit"] = dNumPerLUnit;
                        MyProductRow["PriceBD"] = dPrice1Real;
                        MyProductRow["DiscountCash"] = dLastSellPrice;
                        MyProductRow["DiscountPString"] = DiscountPString;
                        MyProductRow["DiscountP"] = dDiscountP;
                        MyProductRow["Price"] = dNetPrice;
                        MyProductRow["SumPrice"] = dSumPrice;
                        MyProductRow["SellPrice"] = dPrice;
                        MyProductRow["NumStock"] = dNum1;
                        MyProductRow["NumStockNS"] = dNum1NS;
                        MyProductRow["NumStockS"] = dNum1S;
                        MyProductRow["AllowDecimal"] = bAllowDecimal;
                        MyProductRow["ProductGroupID"] = iGroupID;
                        MyProductRow["BrandID"] = iBrandID;
                        MyProductRow["ActiveMin"] = bActiveMin;
                        MyProductRow["MinNumber"] = dMaxAlertNumber;
                        MyProductRow["CanCollectPoint"] = bCanCollectPoint;
                        MyProductRow["PointPerSUnit"] = dPointPerSUnit;
                        MyProductRow["VatStatus"] = bVatStatus;

                        SellDDataSet.Tables["SellD"].Rows.Add(MyProductRow);

                        MyProductRow = null;
                        MyProductRow = fPSell.ProductDataSet.Tables["Product"].NewRow();
                        MyProductRow["Type"] = 0;
                        MyProductRow["Item"] = iItem;
                        MyProductRow["PN"] = lPN;
                        MyProductRow["ProductCode"] = strProductCode;
                        MyProductRow["Barcode"] = strBarcode;
                        MyProductRow["Name"] = lbName.Text;
                        MyProductRow["ProductColorName"] = strColor;
                        MyProductRow["ProductSizeName"] = strSize;
                        MyProductRow["Number"] = dCheckSN;
                        MyProductRow["LUnit"] = strLUnit;
                        MyProductRow["NumSPerLUnit"] = dNumPerLUnit;
                        MyProductRow["PriceBD"] = dPrice1Real;
                        MyProductRow["DiscountCash"] = dLastSellPrice;
                        MyProductRow["DiscountPString"] = DiscountPString;
                        MyProductRow["DiscountP"] = dDiscountP;
                        MyProductRow["Price"] = dNetPrice;
                        MyProductRow["SumPrice"] = dSumPrice;
                        MyProductRow["SellPrice"] = dPrice;
                        MyProductRow["NumStock"] = dNum1;
                        MyProductRow["NumStockNS"] = dNum1NS;
                        MyProductRow["NumStockS"] = dNum1S;
                        MyProductRow["AllowDecimal"] = bAllowDecimal;
                        MyProductRow["LastBuyPriceBV"] = dLastBuyPriceBV;
                        MyProductRow["LastBuyPriceAV"] = dLastBuyPriceAV;
                        MyProductRow["ActiveMin"] = bActiveMin;
                        MyProductRow["MinNumber"] = dMaxAlertNumber;
                        MyProductRow["CanCollectPoint"] = bCanCollectPoint;
                        MyProductRow["PointPerSUnit"] = dPointPerSUnit;
                        MyProductRow["Price1"] = dPrice1;
                        MyProductRow["Price2"] = dPrice2;
                        MyProductRow["Price3"] = dPrice3;
                        MyProductRow["Price4"] = dPrice4;
                        MyProductRow["Price5"] = dPrice5;
                        MyProductRow["MinPrice"] = dMinPrice;
                        MyProductRow["NumPrice2"] = dNumPrice2;
                        MyProductRow["NumPrice3"] = dNumPrice3;
                        MyProductRow["NumPrice4"] = dNumPrice4;
                        MyProductRow["NumPrice5"] = dNumPrice5;
                        MyProductRow["VolumeID"] = lVolumeID;
                        MyProductRow["CustomerPrice"] = dCustomerPrice;
                        MyProductRow["VatStatus"] = bVatStatus;
                        MyProductRow["PicName"] = strPicName;

                        fPSell.ProductDataSet.Tables["Product"].Rows.Add(MyProductRow);

                        fPSell.dtGProduct.AutoSizeColumns();
                        // Moving the sell grid to its last row makes the new line the current one
                        // there.
                        fPSell.dtGProduct.Row = fPSell.dtGProduct.RowCount - 1;
                        fPSell.lbNumberItems.Text = fPSell.dtGProduct.RowCount.ToString() + " รายการ";
                    }
                    else // iUpdateNumberRow = 1 (Update)
                    {
                        // The new quantity is the last line's Number plus the accepted serials;
                        // for example, 2 + 3 = 5. Volume pricing is then checked against the full
                        // 5.
                        dNumPerLUnit = dCheckSN + dNumPerLUnit;

                        // The base price, discount string and cash discount come from the existing
                        // line's grid row. Only the volume price and the customer price can change
                        // the base.
                        dPriceBD = Convert.ToDecimal(fPSell.dtGProduct.GetRow(iItem - 1).Cells["PriceBD"].Value);
                        DiscountPString = Convert.ToString(fPSell.dtGProduct.GetRow(iItem - 1).Cells["DiscountPString"].Value);
                        dDiscountP = myClass.GetRealDiscountPercentFromString(DiscountPString);
                        dCashDisCount = Convert.ToDecimal(fPSell.dtGProduct.GetRow(iItem - 1).Cells["DiscountCash"].Value);

                        // Check Volume Price
                        if (myClass.GetVolumePrice(dNumPerLUnit, dPrice1, dPrice2, dPrice3, dPrice4, dPrice5, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dVolumePrice))
                        {
                            // As on the new-line path, a volume price can only lower the base,
                            // never raise it.
                            if (dVolumePrice < dPriceBD)
                            {
                                dPriceBD = dVolumePrice;
                            }
                        }

                        // Use Customer Price
                        if (dCustomerPrice != -1)
                        {
                            dPriceBD = dCustomerPrice;
                        }

                        // For example, base 50 with 10% off and 1 cash gives 44 per unit, and 5
                        // units give a SumPrice of 220.
                        dPrice = dPriceBD * ((100 - dDiscountP) / 100) - dCashDisCount;
                        if (iCalculateAccurateSumPriceLine == 0) // With rounding
                        {
                            dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        dSumPrice = dPrice * dNumPerLUnit;
                        dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                        // The SellD row is found by Item. The Product row is reached through the
                        // grid row's RowIndex, which points into fPSell's Product table.
                        MyRows = SellDDataSet.Tables["SellD"].Select("Item=" + iItem.ToString());
                        if (MyRows.Length > 0)
                        {
                            MyRows[0]["Number"] = dNumPerLUnit;
                            MyRows[0]["Price"] = dPrice;
                            MyRows[0]["SumPrice"] = dSumPrice;
                        }

                        // Update In DataSet
                        fPSell.ProductDataSet.Tables["Product"].Rows[fPSell.dtGProduct.GetRow(iItem - 1).RowIndex]["Number"] = dNumPerLUnit;
                        fPSell.ProductDataSet.Tables["Product"].Rows[fPSell.dtGProduct.GetRow(iItem - 1).RowIndex]["Price"] = dPrice;
                        fPSell.ProductDataSet.Tables["Product"].Rows[fPSell.dtGProduct.GetRow(iItem - 1).RowIndex]["SumPrice"] = dSumPrice;

                    }

                    // Check And Change Product Price From Price Group
                    fPSell.CalculateVolumePrice(lPN, strLUnit, 0);

                    // CalculateVolumePrice runs after both paths so fPSell can reprice lines of
                    // this product and unit. The label reports only the serials added in this
                    // call.
                    fPSell.lbLastInputItem.Text = "เพิ่มสินค้า -> " + lbName.Text + " x " + dCheckSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;
                }
            }

            if (bCanAddRecord == false)
            {
                // Shown once after everything else, only for the decimal-quantity refusal.
                MessageBox.Show(strMessageNotCanAddRecord, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// In picking modes, a double-click confirms the selection just as the OK button does.
        /// </summary>
        private void lvStockSerial_DoubleClick(object sender, System.EventArgs e)
        {
            if (iMode > 0)
            {
                btOK_Click(sender, e);
            }
        }

        /// <summary>
        /// Mode 3 attaches the selected serials to the line currently selected in fPSell, up to
        /// fPSell.dMaxSerial serials. Each accepted serial is written twice: to SellSNDataSet for
        /// saving and to fPSell.SNShowDataSet for the visible serial grid.
        /// </summary>
        private void OKFromSellSN()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            DateTime CheckTime;
            int rowindex;
            decimal dMaxSerial;
            decimal dCountSerial;
            bool bCanAdd;
            string strSN="";
            long lProductColorID = 0;
            string strProductColorName ="";

            DataRow MyProductRow = null;
            DataRow[] MyRows = null;

            MyConnection.Open();
            
            CheckTime = DateTime.Now;

            // Initial Setting
            dMaxSerial = fPSell.dMaxSerial;
            // The running count starts from the rows in fPSell's serial grid and goes up by one
            // per accepted serial, so a batch cannot pass the maximum. With a maximum of 3 and 2
            // shown, only the first new serial is accepted.
            dCountSerial = (decimal)fPSell.dtGSN.RowCount;

            for (rowindex = 0; rowindex < dtGSN.SelectedItems.Count; rowindex++)
            {
                strSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["SN"].Value).TrimEnd();
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value != DBNull.Value)
                {
                    lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value);
                }
                else
                {
                    lProductColorID = 0;
                }
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value != DBNull.Value)
                {
                    strProductColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }

                // Every serial that fails this check gets its own warning, so an oversized batch
                // shows one message per extra serial.
                if (dCountSerial + 1 <= dMaxSerial)
                {
                    // Find Samg Record
                    bCanAdd = false;
                    // The duplicate filter uses the PN label text and the SN, across the whole
                    // bill.
                    MyRows = SellSNDataSet.Tables["SellSN"].Select("PN=" + lbPN.Text + " AND SN='" + strSN + "'");
                    if (MyRows.Length > 0)
                    {
                        bCanAdd = true;
                    }

                    // Insert Data
                    if (bCanAdd == true)
                    {
                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากซ้ำกับที่มีอยู่ในรายการที่ขายแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // An empty set name means the current line is a plain product, so SItem is
                        // 0. Otherwise SItem comes from the current row of fPSell's set grid,
                        // linking the serial to that component.
                        if (fPSell.lbSetName.Text == "")
                        {
                            MyProductRow = null;
                            MyProductRow = SellSNDataSet.Tables["SellSN"].NewRow();
                            MyProductRow["Item"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
                            MyProductRow["SItem"] = 0; // Always Zero
                            MyProductRow["PN"] = Convert.ToInt32(lbPN.Text);
                            MyProductRow["SN"] = strSN;
                            if (lProductColorID != 0)
                            {
                                MyProductRow["ProductColorID"] = lProductColorID;
                                MyProductRow["ProductColorName"] = strProductColorName;
                            }
                            SellSNDataSet.Tables["SellSN"].Rows.Add(MyProductRow);
                        }
                        else
                        {
                            MyProductRow = null;
                            MyProductRow = SellSNDataSet.Tables["SellSN"].NewRow();
                            MyProductRow["Item"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
                            MyProductRow["SItem"] = Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["SItem"].Value);
                            MyProductRow["PN"] = Convert.ToInt32(lbPN.Text);
                            MyProductRow["SN"] = strSN;
                            if (lProductColorID != 0)
                            {
                                MyProductRow["ProductColorID"] = lProductColorID;
                                MyProductRow["ProductColorName"] = strProductColorName;
                            }
                            SellSNDataSet.Tables["SellSN"].Rows.Add(MyProductRow);
                        }

                        // The display copy uses the same Item and SItem choice, so the saved row
                        // and the shown row always match.
                        if (fPSell.lbSetName.Text == "")
                        {
                            MyProductRow = null;
                            MyProductRow = fPSell.SNShowDataSet.Tables["SellSN"].NewRow();
                            MyProductRow["Item"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
                            MyProductRow["SItem"] = 0; // Always Zero
                            MyProductRow["PN"] = Convert.ToInt32(lbPN.Text);
                            MyProductRow["SN"] = strSN;
                            if (lProductColorID != 0)
                            {
                                MyProductRow["ProductColorID"] = lProductColorID;
                                MyProductRow["ProductColorName"] = strProductColorName;
                            }
                            fPSell.SNShowDataSet.Tables["SellSN"].Rows.Add(MyProductRow);
                        }
                        else
                        {
                            MyProductRow = null;
                            MyProductRow = fPSell.SNShowDataSet.Tables["SellSN"].NewRow();
                            MyProductRow["Item"] = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
                            MyProductRow["SItem"] = Convert.ToInt32(fPSell.dtGProductSet.GetRow(fPSell.dtGProductSet.Row).Cells["SItem"].Value);
                            MyProductRow["PN"] = Convert.ToInt32(lbPN.Text);
                            MyProductRow["SN"] = strSN;
                            if (lProductColorID != 0)
                            {
                                MyProductRow["ProductColorID"] = lProductColorID;
                                MyProductRow["ProductColorName"] = strProductColorName;
                            }
                            fPSell.SNShowDataSet.Tables["SellSN"].Rows.Add(MyProductRow);
                        }

                        fPSell.dtGSN.AutoSizeColumns();
                        fPSell.lbNumberItems3.Text = fPSell.dtGSN.RowCount.ToString() + " รายการ";
                        // Counted only after a successful add, so duplicates do not use up the
                        // line's allowance.
                        dCountSerial = dCountSerial + 1;
                    }
                }
                else
                {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากจำนวนที่จะขายในรายการนี้มีครบแล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            MyConnection.Close();
        }

        /// <summary>
        /// Mode 2 adds serials for a component of the set line currently selected in fPSell. The
        /// component's Number counts units per set, so it takes Number × sets from stock. It can
        /// hold Number × NumSPerLUnit × sets serials before its Number goes up by one.
        /// </summary>
        private void OKFromSellSet()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyReader;

            int rowindex = 0;
            decimal dPrice1 = 0;
            decimal dNum = 0;
            decimal dNumPerLUnit = 1;
            decimal dNumSum = 0;

            int iUpdateNumberRow = 0; // 0 = Add New Row, 1 = Update Row

            bool bCanAdd;
            string strBarcode = "";
            string strProductCode = "";
            string strSN = "";
            long lProductColorID = 0;
            string strSNColorName = "";

            int iSItem = 0;
            int iProductItem = 0;

            DataRow MyProductRow = null;
            DataRow[] MyRows = null;
            bool bCanAddRecord = true;

            // For Product can't allow decimal(Must Interger)
            string strMessageNotCanAddRecord = "";

            string strProductColorName = "";
            string strProductSizeName = "";
            string strLUnit;

            long lPN;
            decimal dNum1S, dNum1NS;
			decimal dNum1 = 0;
			decimal dProductSet;
            decimal dSellPrice;
            decimal dNumSet = 0;
            decimal dSetNumber = 0;
            decimal dNumUsed = 0;
            decimal dMaxSerial = 0;
            decimal dCountSerial = 0;
            decimal dNumTotal = 0;
            int iSetSItem = 0;
            long iGroupID = 0;
            long iBrandID = 0;
            decimal dMaxAlertNumber = 0;
            bool bActiveMin = false;
            bool bCanCollectPoint = false;
            decimal dPointPerSUnit = 0;
            bool bAllowDecimal = false;
            bool bVatStatus = true;

            lPN = Convert.ToInt32(lbPN.Text);
            strLUnit = lbSUnit1.Text;
            dNumPerLUnit = 1;
            dNum1 = Convert.ToDecimal(myClass.CutComma(lbNumber.Text));
            dNum1S = Convert.ToDecimal(myClass.CutComma(lbNumberS.Text));
            dNum1NS = dNum1 - dNum1S;

            // Use Only For Set Product
            iProductItem = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
            // dProductSet is the number of sets on the selected product line. Convert.ToInt32
            // rounds it, but the whole-number check below refuses fractional set counts before
            // anything is added.
            dProductSet = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Number"].Value);

            // For Input
            MyRows = SellDDataSet.Tables["SellD"].Select("Item=" + iProductItem.ToString(), "SItem DESC");
            // iSItem is the highest SItem among the SellD rows of this set line. A value of 0
            // means the set has no components yet.
            iSItem = 0;
            if (MyRows.Length > 0)
            {
                iSItem = Convert.ToInt32(MyRows[0]["SItem"]);
            }
            dNumSum = fPSell.GetNumSell(lPN);

            if (iSItem == 0)
            {
                iUpdateNumberRow = 0;
                iSItem = 1;
            }
            else if (Convert.ToInt32(fPSell.dtGProductSet.GetRow(iSItem - 1).Cells["PN"].Value) == lPN && Convert.ToString(fPSell.dtGProductSet.GetRow(iSItem - 1).Cells["LUnit"].Value).TrimEnd() == strLUnit)
            {
                // The last component, at set grid position iSItem - 1, is reused when it has the
                // same product and unit. Otherwise a new component follows; for example, SItem 2
                // is followed by 3.
                iUpdateNumberRow = 1;
                dNumPerLUnit = Convert.ToDecimal(fPSell.dtGProductSet.GetRow(iSItem - 1).Cells["Number"].Value);
            }
            else
            {
                iUpdateNumberRow = 0;
                iSItem = iSItem + 1;
            }

            this.Cursor = Cursors.WaitCursor;
            MyConnection.Open();

            // Get Product's Data
            MyCommand.CommandText = "SELECT Product.Price1 FROM Product " +
                " WHERE Product.PN = " + lPN.ToString();
            MyReader = MyCommand.ExecuteReader();
            if (MyReader.Read())
            {
                rowindex = MyReader.GetOrdinal("Price1");
                dPrice1 = MyReader.GetDecimal(rowindex);
            }
            // Only Price1 is read. The component rows store it as SellPrice and keep zero in their
            // price and discount columns.
            MyReader.Close();

            // Cal Sum Price
            dSellPrice = dPrice1;

            // Get Product Extra Data ProductCode and Barcode
            MyCommand.CommandText = "SELECT Product.ProductCode,Product.Barcode,RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',Product.GroupID,Product.BrandID,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = " + lPN.ToString();
            MyReader = MyCommand.ExecuteReader();
            if (MyReader.HasRows == true)
            {
                if (MyReader.Read())
                {
                    rowindex = MyReader.GetOrdinal("ProductCode");
                    strProductCode = "";
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strProductCode = MyReader.GetString(rowindex).TrimEnd();
                    }
                    rowindex = MyReader.GetOrdinal("Barcode");
                    strBarcode = "";
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strBarcode = MyReader.GetString(rowindex).TrimEnd();
                    }
                    rowindex = MyReader.GetOrdinal("ProductColorName");
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strProductColorName = MyReader.GetString(rowindex).TrimEnd();
                    }
                    else
                    {
                        strProductColorName = "";
                    }
                    rowindex = MyReader.GetOrdinal("ProductSizeName");
                    if (!MyReader.IsDBNull(rowindex))
                    {
                        strProductSizeName = MyReader.GetString(rowindex).TrimEnd();
                    }
                    else
                    {
                        strProductSizeName = "";
                    }

                    rowindex = MyReader.GetOrdinal("GroupID");
                    iGroupID = MyReader.GetInt32(rowindex);
                    rowindex = MyReader.GetOrdinal("BrandID");
                    iBrandID = MyReader.GetInt32(rowindex);
                    rowindex = MyReader.GetOrdinal("CanCollectPoint");
                    bCanCollectPoint = MyReader.GetBoolean(rowindex);
                    rowindex = MyReader.GetOrdinal("Point");
                    dPointPerSUnit = MyReader.GetDecimal(rowindex);
                    rowindex = MyReader.GetOrdinal("AllowDecimal");
                    bAllowDecimal = MyReader.GetBoolean(rowindex);
                }
            }
            MyReader.Close();

            MyConnection.Close();

            this.Cursor = Cursors.Default;

            // For Product can't allow decimal(Must Interger)
            if (bCanAddRecord == true)
            {
                // Serial-tracked products must not allow decimal quantities. Such a product is
                // refused before any serial is looked at.
                if (bAllowDecimal == true)
                {
                    bCanAddRecord = false;
                    strMessageNotCanAddRecord = "ไม่สามารถเพิ่มรายการได้ เนื่องจากสินค้าที่มี Serial Number\nต้องเป็นสินค้าที่ ไม่อนุญาติให้ขายเป็นจำนวนทศนิยม เท่านั้น\nแต่ สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + lbName.Text + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ได้\nดังนั้นจึงไม่สามารถเพิ่มรายการได้!";
                }
            }

            // Product Set, can't use Decimal Number (Must be Integer)
            if (bCanAddRecord == true)
            {
                // A fractional set count, such as 1.5, is refused with a message and no serial is
                // added.
                dNum = Convert.ToDecimal(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Number"].Value);
                if (myClass.IsInteger(dNum) == false)
                {
                    bCanAddRecord = false;
                    strMessageNotCanAddRecord = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + lbName.Text + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดที่ต้องการขาย = " + dNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
                }
            }

            // Add Record Code Here
            if (bCanAddRecord == true)
            {
                // dNum now counts the serials accepted in this call, for the last-input label.
                dNum = 0;
                for (rowindex = 0; rowindex < dtGSN.SelectedItems.Count; rowindex++)
                {
                    strSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["SN"].Value).TrimEnd();
                    if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value != DBNull.Value)
                    {
                        lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value);
                    }
                    else
                    {
                        lProductColorID = 0;
                    }
                    if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value != DBNull.Value)
                    {
                        strSNColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value).TrimEnd();
                    }
                    else
                    {
                        strSNColorName = "";
                    }

                    // Find Same Record
                    MyRows = SellSNDataSet.Tables["SellSN"].Select("PN=" + lPN.ToString() + " AND SN='" + strSN + "'");
                    bCanAdd = false;
                    if (MyRows.Length > 0)
                    {
                        bCanAdd = true;
                    }

                    if (bCanAdd == true)
                    {
                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากซ้ำกับที่มีอยู่ในรายการที่ขายแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Add New Row
                        if (iUpdateNumberRow == 0)
                        {
                            // Check use active min or nor
                            if (fPSell.iSellShowNumStock == 1) // 0 = Close / 1 = Show
                            {
                                dMaxAlertNumber = myClass.GetNumAlert(lPN, myClass.BranchNumber);
                                if (dMaxAlertNumber == -1)
                                {
                                    bActiveMin = false;
                                    dMaxAlertNumber = 0;
                                }
                                else
                                {
                                    bActiveMin = true;
                                }
                            }

                            // count Number in Stock
                            dNumSet = 1 * dProductSet;
                            dNumSet = Convert.ToDecimal(dNumSet.ToString(myClass.GetDecimalPlacesFormatString()));
                            // A new component starts at Number 1 and needs dProductSet units. With
                            // 3 sets, 2 already billed and 5 in stock, 2 + 3 ≤ 5 passes. The check
                            // is inclusive, unlike the one in OKFromSellD.
                            if (dNumSum + dNumSet <= dNum1)
                            {
                                MyProductRow = null;
                                MyProductRow = SellSNDataSet.Tables["SellSN"].NewRow();
                                MyProductRow["Item"] = iProductItem;
                                MyProductRow["SItem"] = iSItem;
                                MyProductRow["PN"] = lPN;
                                MyProductRow["SN"] = strSN;
                                if (lProductColorID != 0)
                                {
                                    MyProductRow["ProductColorID"] = lProductColorID;
                                    MyProductRow["ProductColorName"] = strSNColorName;
                                }
                                SellSNDataSet.Tables["SellSN"].Rows.Add(MyProductRow);

                                MyProductRow = null;
                                MyProductRow = SellDDataSet.Tables["SellD"].NewRow();
                                // Type 1 marks a set component row, while OKFromSellD writes 0 on
                                // plain lines.
                                MyProductRow["Type"] = 1;
                                MyProductRow["Item"] = iProductItem;
                                MyProductRow["SItem"] = iSItem;
                                MyProductRow["LineText"] = null; // dbnull
                                MyProductRow["PN"] = lPN;
                                MyProductRow["ProductCode"] = strProductCode;
                                MyProductRow["Barcode"] = strBarcode;
                                MyProductRow["Name"] = lbName.Text;
                                MyProductRow["ProductColorName"] = strProductColorName;
                                MyProductRow["ProductSizeName"] = strProductSizeName;
                                MyProductRow["Number"] = 1;
                                MyProductRow["LUnit"] = strLUnit;
                                MyProductRow["NumSPerLUnit"] = dNumPerLUnit;
                                MyProductRow["PriceBD"] = 0;
                                MyProductRow["DiscountCash"] = 0;
                                MyProductRow["DiscountPString"] = 0;
                                MyProductRow["DiscountP"] = 0;
                                MyProductRow["Price"] = 0;
                                MyProductRow["SellPrice"] = dSellPrice;
                                MyProductRow["NumStock"] = dNum1;
                                MyProductRow["NumStockNS"] = dNum1NS;
                                MyProductRow["NumStockS"] = dNum1S;
                                MyProductRow["AllowDecimal"] = bAllowDecimal;
                                MyProductRow["ProductGroupID"] = iGroupID;
                                MyProductRow["BrandID"] = iBrandID;
                                MyProductRow["ActiveMin"] = bActiveMin;
                                MyProductRow["MinNumber"] = dMaxAlertNumber;
                                MyProductRow["CanCollectPoint"] = bCanCollectPoint;
                                MyProductRow["PointPerSUnit"] = dPointPerSUnit;
                                MyProductRow["VatStatus"] = bVatStatus;

                                SellDDataSet.Tables["SellD"].Rows.Add(MyProductRow);

                                MyProductRow = null;
                                MyProductRow = fPSell.ProductSetDataSet.Tables["ProductSet"].NewRow();
                                MyProductRow["SItem"] = iSItem;
                                MyProductRow["PN"] = lPN;
                                MyProductRow["ProductCode"] = strProductCode;
                                MyProductRow["Barcode"] = strBarcode;
                                MyProductRow["Name"] = lbName.Text;
                                MyProductRow["ProductColorName"] = strProductColorName;
                                MyProductRow["ProductSizeName"] = strProductSizeName;
                                MyProductRow["Number"] = 1;
                                MyProductRow["LUnit"] = strLUnit;
                                MyProductRow["NumSPerLUnit"] = dNumPerLUnit;
                                MyProductRow["SellPrice"] = dSellPrice;
                                MyProductRow["NumStock"] = dNum1;
                                MyProductRow["NumStockNS"] = dNum1NS;
                                MyProductRow["NumStockS"] = dNum1S;
                                MyProductRow["AllowDecimal"] = bAllowDecimal;
                                MyProductRow["ActiveMin"] = bActiveMin;
                                MyProductRow["MinNumber"] = dMaxAlertNumber;
                                MyProductRow["CanCollectPoint"] = bCanCollectPoint;
                                MyProductRow["PointPerSUnit"] = dPointPerSUnit;

                                fPSell.ProductSetDataSet.Tables["ProductSet"].Rows.Add(MyProductRow);

                                fPSell.dtGProductSet.AutoSizeColumns();
                                fPSell.dtGProductSet.Row = fPSell.dtGProductSet.RowCount - 1;
                                fPSell.lbNumberItems2.Text = fPSell.dtGProductSet.RowCount.ToString() + " รายการ";

                                // Set Default, If Select Record before Insert Record ->1
                                iUpdateNumberRow = 1;

                                // Once the mode has switched to update, the next serial in the
                                // batch updates this new component, which is now the last set grid
                                // row.
                                dNum = dNum + 1;
                            }
                            else
                            {
                                bCanAddRecord = false;
                                strMessageNotCanAddRecord = "สินค้า " + lbName.Text + "\nใน Stock มีเหลือ = " + dNum1.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + dNumSum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก " + dNumSet.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                            }
                        }
                        else // iUpdateNumberRow = 1
                        {
                            // The current per-set Number and NumSPerLUnit are read back from the
                            // component's grid row for every serial.
                            dSetNumber = Convert.ToDecimal(fPSell.dtGProductSet.GetRow(iSItem - 1).Cells["Number"].Value);
                            dNumPerLUnit = Convert.ToDecimal(fPSell.dtGProductSet.GetRow(iSItem - 1).Cells["NumSPerLUnit"].Value);

                            // Number in stock used by this line
                            dNumUsed = dSetNumber * dProductSet;
                            // dNumUsed is what the component already takes from stock; for
                            // example, Number 1 × 3 sets = 3.
                            dNumUsed = Convert.ToDecimal(dNumUsed.ToString(myClass.GetDecimalPlacesFormatString()));

                            // Max Serial Number for this line
                            dMaxSerial = dSetNumber * dNumPerLUnit;
                            // Serial capacity is Number × NumSPerLUnit × sets, rounded at each
                            // step; for example, 1 × 1 × 3 = 3 serials.
                            dMaxSerial = Convert.ToDecimal(dMaxSerial.ToString(myClass.GetDecimalPlacesFormatString()));
                            dMaxSerial = dMaxSerial * dProductSet;
                            dMaxSerial = Convert.ToDecimal(dMaxSerial.ToString(myClass.GetDecimalPlacesFormatString()));

                            // Count SN Each Item in set
                            iSetSItem = Convert.ToInt32(fPSell.dtGProductSet.GetRow(iSItem - 1).Cells["SItem"].Value);
                            // Counts the SellSN rows already tied to this set line and this
                            // component's SItem.
                            MyRows = SellSNDataSet.Tables["SellSN"].Select("Item = " + iProductItem.ToString() + " AND SItem = " + iSetSItem.ToString());
                            dCountSerial = 0;
                            if (MyRows.Length > 0)
                            {
                                dCountSerial = (decimal)MyRows.Length;
                            }
                            // The count includes the serial being added. Once it passes capacity,
                            // the component's Number goes up by one; for example, a 4th serial
                            // with capacity 3 makes Number 2.
                            dCountSerial = dCountSerial + 1;

                            if (dCountSerial > dMaxSerial)
                            {
                                dSetNumber = dSetNumber + 1;
                            }

                            dNumSet = dSetNumber * dProductSet;
                            dNumSet = Convert.ToDecimal(dNumSet.ToString(myClass.GetDecimalPlacesFormatString()));
                            dNumSum = fPSell.GetNumSell(lPN);
                            // The stock check swaps the component's old usage for the new one.
                            // With 3 billed, 3 used, a new need of 2 × 3 = 6 and stock of 5, 3 − 3
                            // + 6 = 6 > 5, so the serial is refused. dNumSum is read again from
                            // fPSell for each serial.
                            if (dNumSum - dNumUsed + dNumSet <= dNum1)
                            {
                                MyProductRow = null;
                                MyProductRow = SellSNDataSet.Tables["SellSN"].NewRow();
                                MyProductRow["Item"] = iProductItem;
                                MyProductRow["SItem"] = iSItem;
                                MyProductRow["PN"] = lPN;
                                MyProductRow["SN"] = strSN;
                                if (lProductColorID != 0)
                                {
                                    MyProductRow["ProductColorID"] = lProductColorID;
                                    MyProductRow["ProductColorName"] = strSNColorName;
                                }
                                SellSNDataSet.Tables["SellSN"].Rows.Add(MyProductRow);

                                // Update Data
                                MyRows = SellDDataSet.Tables["SellD"].Select("Item=" + iProductItem.ToString() + " AND SItem=" + iSItem.ToString());
                                if (MyRows.Length > 0)
                                {
                                    // The raised Number is written to both the SellD row and the
                                    // set grid's ProductSet row, so the two stay in step.
                                    MyRows[0]["Number"] = dSetNumber;
                                }
                                fPSell.ProductSetDataSet.Tables["ProductSet"].Rows[fPSell.dtGProductSet.GetRow(iSItem - 1).RowIndex]["Number"] = dSetNumber;

                                dNum = dNum + 1;
                            }
                            else
                            {
                                // A refusal sets the flag, but the loop goes on with the remaining
                                // serials. Only the last failure message is shown after the loop,
                                // and the last-input label is not updated.
                                bCanAddRecord = false;
                                dNumTotal = dNumSum - dNumUsed + dNumSet;
                                strMessageNotCanAddRecord = "สินค้า " + lbName.Text + "\nใน Stock มีเหลือ = " + dNum1.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + dNumSum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการ Serial Number = " + strSN + " ได้ !\nเพราะถ้าหากเพิ่มจำนวน Serial Number อีก 1 จะส่งผลให้ต้องมีจำนวนขายทั้งหมด = " + dNumTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit + "\nสินค้ามีไม่พอขาย !";
                            }
                        }
                    }
                }
            }

            // Show Last Input Item
            if (bCanAddRecord == true)
            {
                // The label names the product and the number of serials accepted in this call.
                if (dNum > 0)
                {
                    fPSell.lbLastInputItem.Text = "เพิ่มสินค้า -> " + lbName.Text + " x " + dNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;
                }
            }

            if (bCanAddRecord == false)
            {
                MessageBox.Show(strMessageNotCanAddRecord, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Mode 5 attaches the selected serials to the current line of the stock-out form, up to
        /// fPStockOut.dMaxSerial. It checks duplicates in SOutSNDataSet and calls
        /// fPStockOut.ShowSerialNumber after each add to refresh that form.
        /// </summary>
        private void OKFromSOutSN()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            DateTime CheckTime;
            int rowindex;
            decimal dMaxSerial;
            decimal dCountSerial;
            bool bCanAdd;
            string strSN = "";
            long lProductColorID = 0;
            string strProductColorName = "";

            DataRow MyProductRow = null;
            DataRow[] MyRows = null;

            MyConnection.Open();

            CheckTime = DateTime.Now;

            dMaxSerial = fPStockOut.dMaxSerial;
            // The count starts from the stock-out serial grid and goes up by one per accepted
            // serial. With a maximum of 4 and 3 shown, only one more serial fits.
            dCountSerial = (decimal)fPStockOut.dtGSerial.RowCount;

            for (rowindex = 0; rowindex < dtGSN.SelectedItems.Count; rowindex++)
            {
                strSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["SN"].Value).TrimEnd();
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value != DBNull.Value)
                {
                    lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value);
                }
                else
                {
                    lProductColorID = 0;
                }
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value != DBNull.Value)
                {
                    strProductColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }
                if (dCountSerial + 1 <= dMaxSerial)
                {
                    // Find Samg Record
                    bCanAdd = false;
                    // The duplicate filter checks PN and SN across the whole stock-out document,
                    // not just the current line.
                    MyRows = SOutSNDataSet.Tables["SOutSN"].Select("PN=" + lbPN.Text + " AND SN='" + strSN + "'");
                    if (MyRows.Length > 0)
                    {
                        bCanAdd = true;
                    }

                    // Insert Data
                    if (bCanAdd == true)
                    {
                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากซ้ำกับที่มีอยู่ในรายการที่โอนออกแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MyProductRow = null;
                        MyProductRow = SOutSNDataSet.Tables["SOutSN"].NewRow();
                        // Item comes from the stock-out form's currently selected product row, so
                        // that row must be the one the serials are meant for.
                        MyProductRow["Item"] = Convert.ToInt32(fPStockOut.dtGProduct.GetRow(fPStockOut.dtGProduct.Row).Cells["Item"].Value);
                        MyProductRow["PN"] = Convert.ToInt32(lbPN.Text);
                        MyProductRow["SN"] = strSN;
                        if (lProductColorID != 0)
                        {
                            MyProductRow["ProductColorID"] = lProductColorID;
                            MyProductRow["ProductColorName"] = strProductColorName;
                        }
                        SOutSNDataSet.Tables["SOutSN"].Rows.Add(MyProductRow);

                        fPStockOut.ShowSerialNumber();
                        dCountSerial = dCountSerial + 1;
                    }
                }
                else
                {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากจำนวนที่จะโอนออกในรายการนี้มีครบแล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            MyConnection.Close();
        }

        /// <summary>
        /// Mode 6 works like the stock-out handler, but Item and PN come from the adjustment form's
        /// current product row. Each serial goes both to StockAdjustSNDataSet and to
        /// StockAdjustSNShowDataSet with Type 0.
        /// </summary>
        private void OKFromStockAdjustmentSN()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            DateTime CheckTime;
            int rowindex;
            decimal dMaxSerial;
            decimal dCountSerial;
            bool bCanAdd;
            long lItem;
            long lPN;
            string strSN;
            long lProductColorID = 0;
            string strProductColorName = "";

            DataRow MyProductRow = null;
            DataRow[] MyRows = null;

            MyConnection.Open();

            CheckTime = DateTime.Now;

            dMaxSerial = fPStockAdjustment.dMaxSerial;
            dCountSerial = (decimal)fPStockAdjustment.dtGSN.RowCount;

            lItem = Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["Item"].Value);
            // PN for the new rows is taken from the adjustment grid, while the duplicate filter
            // below uses lbPN instead.
            lPN = Convert.ToInt32(fPStockAdjustment.dtGProduct.GetRow(fPStockAdjustment.dtGProduct.Row).Cells["PN"].Value);
            for (rowindex = 0; rowindex < dtGSN.SelectedItems.Count; rowindex++)
            {
                strSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["SN"].Value).TrimEnd();
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value != DBNull.Value)
                {
                    lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value);
                }
                else
                {
                    lProductColorID = 0;
                }
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value != DBNull.Value)
                {
                    strProductColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }
                if (dCountSerial + 1 <= dMaxSerial)
                {
                    // Find Samg Record
                    bCanAdd = false;
                    MyRows = StockAdjustSNDataSet.Tables["SN"].Select("PN=" + lbPN.Text + " AND SN='" + strSN + "'");
                    if (MyRows.Length > 0)
                    {
                        bCanAdd = true;
                    }

                    // Insert Data
                    if (bCanAdd == true)
                    {
                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากซ้ำกับที่มีอยู่ในรายการที่ปรับออกแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MyProductRow = null;
                        MyProductRow = StockAdjustSNDataSet.Tables["SN"].NewRow();
                        // Type 0 is written on both copies of the row.
                        MyProductRow["Type"] = 0;
                        MyProductRow["Item"] = lItem;
                        MyProductRow["PN"] = lPN;
                        MyProductRow["SN"] = strSN;
                        if (lProductColorID != 0)
                        {
                            MyProductRow["ProductColorID"] = lProductColorID;
                            MyProductRow["ProductColorName"] = strProductColorName;
                        }
                        StockAdjustSNDataSet.Tables["SN"].Rows.Add(MyProductRow);

                        // Insert Data To ShowDataset
                        MyProductRow = null;
                        MyProductRow = StockAdjustSNShowDataSet.Tables["SN"].NewRow();
                        MyProductRow["Type"] = 0;
                        MyProductRow["Item"] = lItem;
                        MyProductRow["PN"] = lPN;
                        MyProductRow["SN"] = strSN;
                        if (lProductColorID != 0)
                        {
                            MyProductRow["ProductColorID"] = lProductColorID;
                            MyProductRow["ProductColorName"] = strProductColorName;
                        }
                        StockAdjustSNShowDataSet.Tables["SN"].Rows.Add(MyProductRow);

                        fPStockAdjustment.dtGSN.AutoSizeColumns();
                        // The count caption is refreshed after each accepted serial, formatted
                        // with the app's decimal pattern.
                        fPStockAdjustment.lbNumberItems2.Text = fPStockAdjustment.dtGSN.RowCount.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
                        dCountSerial = dCountSerial + 1;
                    }
                }
                else
                {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากจำนวนที่จะปรับออกในรายการนี้มีครบแล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            MyConnection.Close();
        }

        /// <summary>
        /// Mode 7 picks a single serial, so exactly one row must be selected. Its SN, color ID (0
        /// when null) and color name are left in the public fields for the opener, and the form
        /// closes with DialogResult.OK. Any other selection count shows a warning and keeps the
        /// form open.
        /// </summary>
        private void OKFromRepairReceiveReturn()
        {
            if (dtGSN.SelectedItems.Count == 1)
            {
                m_strSerialNumber = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[0].Position).Cells["SN"].Value).TrimEnd();
                if (dtGSN.GetRow(dtGSN.SelectedItems[0].Position).Cells["ProductColorID"].Value != DBNull.Value)
                {
                    m_lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[0].Position).Cells["ProductColorID"].Value);
                }
                else
                {
                    m_lProductColorID = 0;
                }

                if (dtGSN.GetRow(dtGSN.SelectedItems[0].Position).Cells["ProductColorName"].Value != DBNull.Value)
                {
                    m_strProductColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[0].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    m_strProductColorName = "";
                }

                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ Serial Number เพียง 1 รายการ\nก่อนกดปุ่ม OK !", "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs as each serial grid row is drawn. It replaces the BillType code with a text label
        /// for codes 0 to 8, leaving any other code as its number, and greys out zero cost, VAT and
        /// cost-with-VAT cells using ColorZeroFore.
        /// </summary>
        private void dtGSN_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            long lBillType;
            decimal dCost;
            decimal dPercentVat;
            decimal dPriceAmount;

            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                // BillType must hold a value: Convert.ToInt32 throws on DBNull rather than
                // returning 0.
                lBillType = Convert.ToInt32(e.Row.Cells["BillType"].Value);
                // fSell.DecOf turns the three cost cells into decimals. The cells exist even when
                // their columns are hidden from users without the cost right.
                dCost = fSell.DecOf(e.Row.Cells["BuyPriceBV"].Value);
                dPercentVat = fSell.DecOf(e.Row.Cells["PercentVAT"].Value);
                dPriceAmount = fSell.DecOf(e.Row.Cells["BuyPriceAV"].Value);

                if (lBillType == 0)
                {
                    e.Row.Cells["BillType"].Text = "ซื้อ";
                }
                else if (lBillType == 1)
                {
                    e.Row.Cells["BillType"].Text = "ฝากขาย";
                }
                else if (lBillType == 2)
                {
                    e.Row.Cells["BillType"].Text = "โอนต่างสาขา";
                }
                else if (lBillType == 3)
                {
                    e.Row.Cells["BillType"].Text = "รับคืนจากลูกค้า";
                }
                else if (lBillType == 4)
                {
                    e.Row.Cells["BillType"].Text = "รับคืนจากของเคลม";
                }
                else if (lBillType == 5)
                {
                    e.Row.Cells["BillType"].Text = "ขายแล้ว Stock ติดลบ";
                }
                else if (lBillType == 6)
                {
                    e.Row.Cells["BillType"].Text = "ปรับ Stock";
                }
                else if (lBillType == 7)
                {
                    e.Row.Cells["BillType"].Text = "รับจากลูกค้าที่เอามาเคลม";
                }
                else if (lBillType == 8)
                {
                    e.Row.Cells["BillType"].Text = "ผลิต";
                }

                // Both branches assign a new style, so nonzero values are explicitly set to black
                // rather than left to the grid default.
                if (dCost == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyZeroFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyZeroFormat.ForeColor = ColorZeroFore;
                    e.Row.Cells["BuyPriceBV"].FormatStyle = MyZeroFormat;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyZeroFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyZeroFormat.ForeColor = Color.Black;
                    e.Row.Cells["BuyPriceBV"].FormatStyle = MyZeroFormat;
                }
                if (dPercentVat == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyZeroFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyZeroFormat.ForeColor = ColorZeroFore;
                    e.Row.Cells["PercentVat"].FormatStyle = MyZeroFormat;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyZeroFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyZeroFormat.ForeColor = Color.Black;
                    e.Row.Cells["PercentVat"].FormatStyle = MyZeroFormat;
                }
                if (dPriceAmount == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyZeroFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyZeroFormat.ForeColor = ColorZeroFore;
                    e.Row.Cells["BuyPriceAV"].FormatStyle = MyZeroFormat;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle MyZeroFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
                    MyZeroFormat.ForeColor = Color.Black;
                    e.Row.Cells["BuyPriceAV"].FormatStyle = MyZeroFormat;
                }
            }

        }

        /// <summary>
        /// Focus starts in the serial grid, so in picking modes Enter or a double-click can confirm
        /// right away. Typing a serial first needs a click or tab into the search box.
        /// </summary>
        private void fStockSerial_Shown(object sender, System.EventArgs e)
        {
            dtGSN.Focus();
        }

        /// <summary>
        /// Serials with no color form a group whose ProductColorID is null. Their row shows a fixed
        /// placeholder text in place of an empty name.
        /// </summary>
        private void dtGNumColor_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                if (e.Row.Cells["ProductColorID"].Value == DBNull.Value)
                {
                    e.Row.Cells["ProductColorName"].Text = "- ไม่ระบุสี -";
                }
            }
        }

        /// <summary>
        /// Entering the box selects its text, so a newly typed or scanned serial replaces the
        /// previous one.
        /// </summary>
        private void tbSN_Enter(object sender, System.EventArgs e)
        {
            tbSN.SelectAll();
        }

        /// <summary>
        /// A double-click confirms in every mode. In mode 0 no branch of btOKClick matches, so
        /// nothing happens.
        /// </summary>
        private void dtGSN_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            btOKClick();
        }

        /// <summary>
        /// Mode 8 attaches the selected serials to the raw material row currently selected in the
        /// produce form, keyed by PNFinish and PN, up to m_dMaxSerialRawMaterial serials. Each
        /// serial goes to ProduceSNRawMaterialDataSet and to the produce form's display set.
        /// </summary>
        private void OKFromProduceSNRawMaterial()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            DateTime CheckTime;
            int rowindex;
            decimal dMaxSerial;
            decimal dCountSerial;
            bool bCanAdd;
            long lPNFinish;
            long lPN;
            string strSN;
            long lProductColorID = 0;
            string strProductColorName = "";

            DataRow MyProductRow = null;
            DataRow[] MyRows = null;

            MyConnection.Open();

            CheckTime = DateTime.Now;

            dMaxSerial = fPProduce.m_dMaxSerialRawMaterial;
            // The starting count is read once from the produce form's raw material serial grid and
            // then goes up by one per accepted serial.
            dCountSerial = (decimal)fPProduce.dtGSNRawMaterial.RowCount;

            lPNFinish = Convert.ToInt32(fPProduce.dtGRawMaterial.GetRow(fPProduce.dtGRawMaterial.Row).Cells["PNFinish"].Value);
            lPN = Convert.ToInt32(fPProduce.dtGRawMaterial.GetRow(fPProduce.dtGRawMaterial.Row).Cells["PN"].Value);
            for (rowindex = 0; rowindex < dtGSN.SelectedItems.Count; rowindex++)
            {
                strSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["SN"].Value).TrimEnd();
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value != DBNull.Value)
                {
                    lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value);
                }
                else
                {
                    lProductColorID = 0;
                }
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value != DBNull.Value)
                {
                    strProductColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }
                if (dCountSerial + 1 <= dMaxSerial)
                {
                    // Find Samg Record
                    bCanAdd = false;
                    // The duplicate filter uses the PN label and SN, across every finished product
                    // in the table.
                    MyRows = ProduceSNRawMaterialDataSet.Tables["SNRawMaterial"].Select("PN=" + lbPN.Text + " AND SN='" + strSN + "'");
                    if (MyRows.Length > 0)
                    {
                        bCanAdd = true;
                    }

                    // Insert Data
                    if (bCanAdd == true)
                    {
                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากซ้ำกับที่มีอยู่ในรายการวัตถุดิบแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MyProductRow = null;
                        MyProductRow = ProduceSNRawMaterialDataSet.Tables["SNRawMaterial"].NewRow();
                        MyProductRow["PNFinish"] = lPNFinish;
                        MyProductRow["PN"] = lPN;
                        MyProductRow["SN"] = strSN;
                        if (lProductColorID != 0)
                        {
                            MyProductRow["ProductColorID"] = lProductColorID;
                            MyProductRow["ProductColorName"] = strProductColorName;
                        }
                        ProduceSNRawMaterialDataSet.Tables["SNRawMaterial"].Rows.Add(MyProductRow);

                        // Insert Data To ShowDataset
                        MyProductRow = null;
                        MyProductRow = fPProduce.SNRawMaterialShowDataSet.Tables["SNRawMaterial"].NewRow();
                        MyProductRow["PNFinish"] = lPNFinish;
                        MyProductRow["PN"] = lPN;
                        MyProductRow["SN"] = strSN;
                        if (lProductColorID != 0)
                        {
                            MyProductRow["ProductColorID"] = lProductColorID;
                            MyProductRow["ProductColorName"] = strProductColorName;
                        }
                        fPProduce.SNRawMaterialShowDataSet.Tables["SNRawMaterial"].Rows.Add(MyProductRow);

                        fPProduce.dtGRawMaterial.AutoSizeColumns();
                        // The label shows the current serial rows over the maximum, for example "2
                        // / 5", with thousands separators.
                        fPProduce.lbNumItemsRawMaterialSN.Text = fPProduce.dtGSNRawMaterial.RowCount.ToString("#,##0") + " / " + dMaxSerial.ToString("#,##0") + " รายการ";
                        dCountSerial = dCountSerial + 1;
                    }
                }
                else
                {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากจำนวน Serial Number ที่ป้อนในรายการนี้มีครบแล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            MyConnection.Close();
        }

        /// <summary>
        /// Mode 9 attaches the selected serials to the current line of the supplier credit note
        /// form. It checks duplicates directly in that form's CNSNDataSet rather than in a set held
        /// here, and mirrors each added serial into that form's SNShowDataSet.
        /// </summary>
        private void OKFromCNSupplierSN()
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            DateTime CheckTime;
            int rowindex;
            decimal dMaxSerial;
            decimal dCountSerial;
            bool bCanAdd;
            string strSN = "";
            long lProductColorID = 0;
            string strProductColorName = "";

            DataRow MyProductRow = null;
            DataRow[] MyRows = null;

            MyConnection.Open();

            CheckTime = DateTime.Now;

            dMaxSerial = fPCNSupplier.dMaxSerial;
            // The count starts from the credit note's serial grid. With a maximum of 2 and 2
            // shown, every selected serial gets the "already complete" warning.
            dCountSerial = (decimal)fPCNSupplier.dtGSN.RowCount;

            for (rowindex = 0; rowindex < dtGSN.SelectedItems.Count; rowindex++)
            {
                strSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["SN"].Value).TrimEnd();
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value != DBNull.Value)
                {
                    lProductColorID = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorID"].Value);
                }
                else
                {
                    lProductColorID = 0;
                }
                if (dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value != DBNull.Value)
                {
                    strProductColorName = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[rowindex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }
                if (dCountSerial + 1 <= dMaxSerial)
                {
                    // Find Samg Record
                    bCanAdd = false;
                    MyRows = fPCNSupplier.CNSNDataSet.Tables["CNSN"].Select("PN=" + lbPN.Text + " AND SN='" + strSN + "'");
                    if (MyRows.Length > 0)
                    {
                        bCanAdd = true;
                    }

                    // Insert Data
                    if (bCanAdd == true)
                    {
                        MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากซ้ำกับที่มีอยู่ในรายการที่ลดหนี้แล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MyProductRow = null;
                        MyProductRow = fPCNSupplier.CNSNDataSet.Tables["CNSN"].NewRow();
                        // Item comes from the credit note form's selected product row at the
                        // moment of each add.
                        MyProductRow["Item"] = Convert.ToInt32(fPCNSupplier.dtGProduct.GetRow(fPCNSupplier.dtGProduct.Row).Cells["Item"].Value);
                        MyProductRow["PN"] = Convert.ToInt32(lbPN.Text);
                        MyProductRow["SN"] = strSN;
                        if (lProductColorID != 0)
                        {
                            MyProductRow["ProductColorID"] = lProductColorID;
                            MyProductRow["ProductColorName"] = strProductColorName;
                        }
                        fPCNSupplier.CNSNDataSet.Tables["CNSN"].Rows.Add(MyProductRow);

                        // Insert Data To ShowDataset
                        MyProductRow = null;
                        MyProductRow = fPCNSupplier.SNShowDataSet.Tables["CNSN"].NewRow();
                        MyProductRow["Item"] = Convert.ToInt32(fPCNSupplier.dtGProduct.GetRow(fPCNSupplier.dtGProduct.Row).Cells["Item"].Value);
                        MyProductRow["PN"] = Convert.ToInt32(lbPN.Text);
                        MyProductRow["SN"] = strSN;
                        if (lProductColorID != 0)
                        {
                            MyProductRow["ProductColorID"] = lProductColorID;
                            MyProductRow["ProductColorName"] = strProductColorName;
                        }
                        fPCNSupplier.SNShowDataSet.Tables["CNSN"].Rows.Add(MyProductRow);

                        fPCNSupplier.dtGSN.AutoSizeColumns();
                        fPCNSupplier.lbNumberItems3.Text = fPCNSupplier.dtGSN.RowCount.ToString() + " รายการ";
                        dCountSerial = dCountSerial + 1;
                    }
                }
                else
                {
                    MessageBox.Show("ไม่สามารถเพิ่ม Serial Number = '" + strSN + "' ได้\nเนื่องจากจำนวนที่จะลดหนี้ในรายการนี้มีครบแล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            MyConnection.Close();
        }

        /// <summary>
        /// Copies the grid's clip string, as GetClipString builds it, to the clipboard through the
        /// hidden text box.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            tbCopy.Text = dtGSN.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Clears the selection, then selects every row index, so OK afterwards processes all
        /// listed serials within each mode's limits.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            dtGSN.SelectedItems.Clear();
            for (int rowindex = 0; rowindex < dtGSN.RowCount; rowindex++)
            {
                dtGSN.SelectedItems.Add(rowindex);
            }
        }

        /// <summary>
        /// Copies the displayed text of the focused cell, such as the bill type label rather than
        /// its code. With no rows or no current column it shows an error instead.
        /// </summary>
        private void ctCopyCell_Click(object sender, EventArgs e)
        {
            if (dtGSN.RowCount > 0 && dtGSN.CurrentColumn != null)
            {
                tbCopy.Text = dtGSN.GetRow(dtGSN.Row).Cells[dtGSN.CurrentColumn.DataMember].Text.TrimEnd();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else
            {
                MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
