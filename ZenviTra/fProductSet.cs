/*
 * Lists product sets from SQL Server, shows the items and picture of the grid's current set, and
 * either manages sets (iMode 0) or passes the selected sets to another document screen (iMode 1 to
 * 7). Load reads rights and settings through myClass and binds both grids to emptied one-row
 * queries, so their columns exist before any search. Searches refill ProductSetDataSet, and each
 * selection change reloads ProductSetDetailDataSet and the picture for the current row. In pick
 * modes, OK checks each selected set's items, then appends item lines and one heading line under a
 * new Item number to the caller's detail DataSet and product table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;

namespace ZenviTra
{
    public class fProductSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Item count label for the detail grid. It is public like lbNumberItems, and both show the
        /// row count of their table followed by a Thai word for items.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems2;
        /// <summary>
        /// Parent screens for the pick modes. Only the one that matches iMode is read: fPBuy for
        /// modes 1 and 5, fPQuotation for 2, fPSell for 3 and 6, fPPrintBarcode for 4 and
        /// fPSalesOrder for 7. The OK handlers add heading rows to its ProductDataSet or
        /// BarcodeDataSet and update its grid and labels, so the matching field must be assigned
        /// before OK runs.
        /// </summary>
        public fBuy fPBuy;
        public fQuotation fPQuotation;
        public fSell fPSell;
        public fPrintBarcode fPPrintBarcode;
        public fSalesOrder fPSalesOrder;
        /// <summary>
        /// Holds the sets list in table "ProductSet". Load fills it with a single schema row and
        /// then empties it, and every search clears and refills it. FormattingRow, edit, retire and
        /// the OK handlers index its rows by the grid row's RowIndex, so it must stay the grid's
        /// data source.
        /// </summary>
        public System.Data.DataSet ProductSetDataSet = new System.Data.DataSet();
        /// <summary>
        /// Holds the items of the grid's current set in table "ProductSetDetail".
        /// ViewProductSetDetail empties and refills it on each selection change.
        /// </summary>
        public System.Data.DataSet ProductSetDetailDataSet = new System.Data.DataSet();
        /// <summary>
        /// Active product groups, plus a first row with ID 0 that Load inserts, bound to
        /// cbProductGroup.
        /// </summary>
        public System.Data.DataSet ProductGroupDataSet = new System.Data.DataSet();
        /// <summary>
        /// Detail tables of the receiving documents, named BuyD, SellD, QuotationD and SalesOrderD.
        /// They are read to find the next Item number and to check AllowDecimal clashes, and then
        /// item and heading rows are appended to them. Only the one matching iMode is used, and it
        /// must be assigned before OK runs.
        /// </summary>
        public System.Data.DataSet BuyDDataSet;
        public System.Data.DataSet SellDDataSet;
        public System.Data.DataSet QuotationDDataSet;
        public System.Data.DataSet SalesOrderDDataSet;
        /// <summary>
        /// 0 opens the screen for managing sets. Any other value opens it as a picker on the right
        /// of the screen. OKClick maps 1 to 7 to a target document, and modes 5 and 6 also search
        /// on load and close on Enter.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Shared object that supplies the connection string, access levels, settings, number
        /// formats, branch number, paths and colours. Load calls it at once, so it must be assigned
        /// before the form is shown.
        /// </summary>
        public MyClass myClass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btEdit;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Officer number written as UONumber when a set is retired. It is also passed on to the
        /// add and edit form.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Number of sets to add for each selected set in the pick modes. Each OK handler reads it
        /// once as the heading line's Number. It starts at 1.
        /// </summary>
        public decimal m_dNumInput = 1;
        public Janus.Windows.GridEX.GridEX dtGProductSet;
        public Janus.Windows.GridEX.GridEX dtGProductSetDetail;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.PictureBox pbPicture;
        public System.Windows.Forms.ComboBox cbProductGroup;
        /// <summary>
        /// Display text of the ID 0 row that Load puts first in the group list.
        /// </summary>
        public const string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btUploadPictures;
        public System.Windows.Forms.ProgressBar pbPercent;
        /// <summary>
        /// Rights read at load. The add, edit and retire flags are forced off in offline mode. The
        /// price flags hide the Price2 to Price5 columns, and the clipboard flag disables the copy
        /// menu item.
        /// </summary>
        private bool m_bCanAddProductSet = false;
        private bool m_bCanEditCancelProductSet = false;
        private bool m_bCanUseProductPrice2 = false;
        private bool m_bCanUseProductPrice3 = false;
        private bool m_bCanUseProductPrice4 = false;
        private bool m_bCanUseProductPrice5 = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// Set while ctSelectAllRows adds rows one by one, so that SelectionChanged does not reload
        /// details and pictures for every row added.
        /// </summary>
        private bool m_bOnSelectAllRows = false;
        /// <summary>
        /// Stays false for the whole of Load, so filling controls there cannot start a search.
        /// tbName_TextChanged acts only once it is true.
        /// </summary>
        private bool m_bDotbNameTextChanged = false;
        /// <summary>
        /// Faint foreground colour that FormattingRow uses for prices and discounts equal to zero.
        /// </summary>
        public System.Drawing.Color ColorZeroFore = System.Drawing.Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Value of the OTHER005 setting, or 0 when the setting cannot be read. With 0, the sell
        /// and sales-order handlers round the set unit price before multiplying by the quantity.
        /// Any other value multiplies first and rounds only the result.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Creates, lays out and wires the controls. Both grids share one context menu. btCancel is
        /// the form's CancelButton, but ProcessCmdKey closes the form on Escape before that takes
        /// effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btPrint = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtGProductSet = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGProductSetDetail = new Janus.Windows.GridEX.GridEX();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btUploadPictures = new System.Windows.Forms.Button();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSetDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(866, 263);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems2.TabIndex = 17;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(235, 263);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 23);
            this.label1.TabIndex = 18;
            this.label1.Text = "P&roduct Set Detail (รายการในสินค้าชุด)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(331, 228);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(171, 32);
            this.btDelete.TabIndex = 13;
            this.btDelete.Text = "Cance&l (ยกเลิกสินค้าชุด)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Lavender;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 228);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(156, 32);
            this.btAdd.TabIndex = 11;
            this.btAdd.Text = "&Add (เพิ่มสินค้าชุด)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(192, 23);
            this.label4.TabIndex = 9;
            this.label4.Text = "ProductSe&t (รายการสินค้าชุด)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(8, 32);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(248, 22);
            this.tbName.TabIndex = 1;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(8, 472);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(98, 32);
            this.btOK.TabIndex = 20;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Product Set &Name (ชื่อสินค้าชุด)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.Ivory;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(504, 228);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(117, 32);
            this.btPrint.TabIndex = 14;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(112, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 32);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Lavender;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(166, 228);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(163, 32);
            this.btEdit.TabIndex = 12;
            this.btEdit.Text = "&Edit (แก้ไขสินค้าชุด)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(866, 66);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems.TabIndex = 8;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(814, 228);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 16;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbBarcode.Location = new System.Drawing.Point(259, 32);
            this.tbBarcode.MaxLength = 49;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(208, 22);
            this.tbBarcode.TabIndex = 3;
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(259, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "Product Set &Barcode";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGProductSet
            // 
            this.dtGProductSet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductSet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProductSet.AutoEdit = true;
            this.dtGProductSet.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataCellsWithHeaders;
            this.dtGProductSet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProductSet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGProductSet.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProductSet.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSet.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSet.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSet.GroupByBoxVisible = false;
            this.dtGProductSet.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProductSet.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProductSet.Location = new System.Drawing.Point(8, 90);
            this.dtGProductSet.Name = "dtGProductSet";
            this.dtGProductSet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductSet.Size = new System.Drawing.Size(946, 137);
            this.dtGProductSet.TabIndex = 10;
            this.dtGProductSet.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP;
            this.dtGProductSet.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductSet_RowDoubleClick);
            this.dtGProductSet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductSet_FormattingRow);
            this.dtGProductSet.SelectionChanged += new System.EventHandler(this.dtGProductSet_SelectionChanged);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // dtGProductSetDetail
            // 
            this.dtGProductSetDetail.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductSetDetail.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductSetDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProductSetDetail.AutoEdit = true;
            this.dtGProductSetDetail.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSetDetail.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataCellsWithHeaders;
            this.dtGProductSetDetail.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProductSetDetail.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProductSetDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGProductSetDetail.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProductSetDetail.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSetDetail.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSetDetail.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSetDetail.GroupByBoxVisible = false;
            this.dtGProductSetDetail.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProductSetDetail.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSetDetail.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProductSetDetail.Location = new System.Drawing.Point(235, 289);
            this.dtGProductSetDetail.Name = "dtGProductSetDetail";
            this.dtGProductSetDetail.Size = new System.Drawing.Size(719, 182);
            this.dtGProductSetDetail.TabIndex = 19;
            this.dtGProductSetDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(916, 8);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 22;
            this.tbCopy.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(705, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(192, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(705, 32);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(192, 24);
            this.cbStatus.TabIndex = 7;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // pbPicture
            // 
            this.pbPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPicture.Location = new System.Drawing.Point(8, 289);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(224, 182);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 30;
            this.pbPicture.TabStop = false;
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.DropDownWidth = 104;
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.ForeColor = System.Drawing.Color.Brown;
            this.cbProductGroup.Location = new System.Drawing.Point(470, 32);
            this.cbProductGroup.MaxDropDownItems = 10;
            this.cbProductGroup.MaxLength = 9;
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(232, 24);
            this.cbProductGroup.TabIndex = 5;
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(470, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(232, 21);
            this.label6.TabIndex = 4;
            this.label6.Text = "Product &Group (กลุ่มสินค้า)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btUploadPictures
            // 
            this.btUploadPictures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUploadPictures.BackColor = System.Drawing.Color.SkyBlue;
            this.btUploadPictures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUploadPictures.Location = new System.Drawing.Point(623, 228);
            this.btUploadPictures.Name = "btUploadPictures";
            this.btUploadPictures.Size = new System.Drawing.Size(127, 32);
            this.btUploadPictures.TabIndex = 15;
            this.btUploadPictures.Text = "Upload Pictures";
            this.btUploadPictures.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btUploadPictures.UseVisualStyleBackColor = false;
            this.btUploadPictures.Click += new System.EventHandler(this.btUploadPictures_Click);
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(235, 472);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(719, 32);
            this.pbPercent.TabIndex = 43;
            this.pbPercent.Visible = false;
            // 
            // fProductSet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(963, 516);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btUploadPictures);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGProductSetDetail);
            this.Controls.Add(this.dtGProductSet);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Name = "fProductSet";
            this.ShowInTaskbar = false;
            this.Text = "Product Set ( สินค้าชุด )";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fProductSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSetDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Only builds the controls. Data loading waits for the Load event, which needs myClass and
        /// iMode set first.
        /// </summary>
        public fProductSet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Disposing the designer container also disposes the components registered in it, such as
        /// the context menu. The base call handles the controls in the Controls collection.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Left edge, width and height of the picture box as the designer placed it, saved at load.
        /// ShowPicture reshapes the box for each image, and ClearPicture restores it from these
        /// values.
        /// </summary>
        private int iFX;
        private int iFW;
        private int iFH;
        /// <summary>
        /// Width divided by height of that frame. It is compared with each image's own ratio to
        /// decide whether the width or the height is kept at the frame size.
        /// </summary>
        private double iFRatio;

        /// <summary>
        /// Loads the group list and empty structures for both grids, applies rights to the buttons
        /// and, in pick modes, places the form on the right part of the screen. Each data step runs
        /// only while bCanOpenForm is still true, so the first failure skips the later steps and
        /// its message is shown before the form closes.
        /// </summary>
        private void fProductSet_Load(object sender, System.EventArgs e)
        {
            // One connection serves all load steps. It is opened once and closed after the detail
            // step.
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyAdapter;

            bool bCanOpenForm = true;
            string sError = "";
            DataRow nRow;

            long lTemp = 0;
            decimal dTemp;
            dTemp = 0;
            string sTemp = "";

            cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");        //   0 
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");        //   1 
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");        //   2 
            // Index 0 shows all sets, index 1 only active ones (Status null) and index 2 only
            // retired ones (Status 1). Search depends on this order.
            cbStatus.SelectedIndex = 1;

            iFX = pbPicture.Location.X;
            iFW = pbPicture.Width;
            iFH = pbPicture.Height;
            // The picture frame's size and position from the designer are saved here. ShowPicture
            // and ClearPicture always fit images inside this frame and restore it. For example,
            // 224 / 182 ≈ 1.23.
            iFRatio = ((double)iFW) / ((double)iFH);

            // The wait cursor covers the database work and is reset before the result is acted on,
            // including the error box.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // A failed open is recorded instead of thrown. Every data step below is then
                // skipped, and the message is shown at the end.
                MyConnection.Open();
            }
            catch (Exception Ex)
            {
                bCanOpenForm = false;
                sError = Ex.Message;
            }


            // Access levels and settings are read through myClass whether or not the open above
            // succeeded.
            m_bCanAddProductSet = myClass.GetAccessLevelAllow("AddProductSet");
            m_bCanEditCancelProductSet = myClass.GetAccessLevelAllow("EditCancelProductSet");

            m_bCanUseProductPrice2 = myClass.GetAccessLevelAllow("UseProductPrice2");
            m_bCanUseProductPrice3 = myClass.GetAccessLevelAllow("UseProductPrice3");
            m_bCanUseProductPrice4 = myClass.GetAccessLevelAllow("UseProductPrice4");
            m_bCanUseProductPrice5 = myClass.GetAccessLevelAllow("UseProductPrice5");

            // Without the clipboard right, the Copy item stays visible in the shared context menu
            // but is disabled for both grids.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            // In offline mode adding, editing and retiring are turned off whatever the access
            // levels allow.
            if (myClass.m_bOffLineMode)
            {
                m_bCanAddProductSet = false;
                m_bCanEditCancelProductSet = false;
            }

            // Picture upload is offered only when the restaurant feature is on.
            // HideGridColumnProductSet uses the same flag for the PrinterID column.
            if (!myClass.bCanUseRestaurant)
            {
                btUploadPictures.Visible = false;
            }

            // OTHER005 is read into iCalculateAccurateSumPriceLine. It decides whether set unit
            // prices are rounded before line totals are computed.
            if (myClass.GetDefaultProperty("OTHER005", out lTemp, out dTemp, out sTemp))
            {
                iCalculateAccurateSumPriceLine = (int)lTemp;
            }

            //--------------- Load Product Group ---------------
            if (bCanOpenForm)
            {
                try
                {
                    // Only groups whose Status is null are offered, sorted by name with trailing
                    // spaces trimmed in SQL.
                    MyCommand.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' "
                        + "FROM ProductGroup "
                        + "WHERE ProductGroup.Status IS NULL "
                        + "ORDER BY ProductGroup.Name ASC ";
                    MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                    MyAdapter.SelectCommand = MyCommand;
                    // Clear empties every table in the DataSet before Fill adds the group rows.
                    ProductGroupDataSet.Clear();
                    MyAdapter.Fill(ProductGroupDataSet, "ProductGroup");
                    MyAdapter.Dispose();

                    // A row with ID 0 is inserted at the top as the "no group" choice. Search
                    // treats index 0 as no group filter.
                    nRow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    nRow["ID"] = 0;
                    nRow["Name"] = tProductGroupName;
                    ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(nRow, 0);

                    // ValueMember makes SelectedValue the group ID, and btSearchClick puts that ID
                    // into its filter.
                    cbProductGroup.ValueMember = "ID";
                    cbProductGroup.DisplayMember = "Name";
                    cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                    // Starting on index 0, the ID 0 row, means there is no group filter until the
                    // user picks a group.
                    cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception Ex)
                {
                    bCanOpenForm = false;
                    sError = Ex.Message;
                }
            }
            //--------------- End Load Product Group ---------------

            //--------------- Load Product Set ---------------
            if (bCanOpenForm)
            {
                // TOP 1 fetches only the column layout. The rows are cleared right after, so the
                // grid starts empty with all columns formatted. The column list is the same as in
                // the search query, so the same helpers fit both.
                MyCommand.CommandText = "SELECT TOP 1 ProductSet.PSN,RTRIM(ProductSet.Barcode) AS 'Barcode',"
                    + "RTRIM(ProductSet.Name) AS 'Name',ProductSet.Price1,ProductSet.Price2,ProductSet.Price3,ProductSet.Price4,ProductSet.Price5,RTRIM(ProductSet.Unit) AS 'Unit',"
                    + "ProductSet.MDiscountP1,ProductSet.MDiscountP2,ProductSet.MDiscountP3,"
                    + "ProductSet.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',CAST (ProductSet.HotProduct AS BIT) AS 'HotProduct',RTRIM(ProductSet.PicName) AS 'PicName',ProductSet.PrinterID,RTRIM(ProductSet.Comment) AS 'Comment',ProductSet.Status,"
                    + "RTRIM(COff.Name) AS 'COName',ProductSet.CTime,RTRIM(UOff.Name) AS 'UOName',ProductSet.UTime "
                    + "FROM ProductSet LEFT OUTER JOIN ProductGroup ON ProductSet.GroupID = ProductGroup.ID"
                    + " LEFT OUTER JOIN Officer COff ON ProductSet.CONumber = COff.OfficerNumber"
                    + " LEFT OUTER JOIN Officer UOff ON ProductSet.UONumber = UOff.OfficerNumber "
                    ;
                try
                {
                    MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                    MyAdapter.SelectCommand = MyCommand;
                    ProductSetDataSet.Clear();
                    MyAdapter.Fill(ProductSetDataSet, "ProductSet");
                    MyAdapter.Dispose();
                    //   แสดงหน้าตาของ Grid เบื้องต้น
                    ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
                    // Binding to the empty table and calling RetrieveStructure creates grid
                    // columns named after the table columns. The four helpers that follow look
                    // columns up by those names, so they must run after it.
                    dtGProductSet.SetDataBinding(ProductSetDataSet, "ProductSet");
                    dtGProductSet.RetrieveStructure();
                    //   จัดรูปแบบของแต่ละคอลัมน์ใน Grid
                    ChangeGridFormatProductSet();
                    SetColumnColorProductSet();
                    HideGridColumnProductSet();
                    ChangeColumnCaptionProductSet();
                    dtGProductSet.AutoSizeColumns();
                    // The table was just emptied, so this label always reads 0 here.
                    lbNumberItems.Text = ProductSetDataSet.Tables["ProductSet"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    bCanOpenForm = false;
                    sError = Ex.Message;
                }
            }
            //--------------- End Load Product Set ---------------

            //--------------- Load Product Set Detail ---------------
            if (bCanOpenForm)
            {
                // Like the sets step, this fetches one row only for its column layout and clears
                // it, so the detail grid starts empty with formatted columns.
                MyCommand.CommandText = "SELECT TOP 1 ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.ProductCode) AS 'ProductCode',"
                    + "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
                    + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',"
                    + "ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,"
                    + "RTRIM(COff.Name) AS 'COName',ProductSetDetail.CTime,RTRIM(UOff.Name) AS 'UOName',ProductSetDetail.UTime "
                    + "FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN"
                    + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                    + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID"
                    + " LEFT OUTER JOIN Officer COff ON ProductSetDetail.CONumber = COff.OfficerNumber"
                    + " LEFT OUTER JOIN Officer UOff ON ProductSetDetail.UONumber = UOff.OfficerNumber "
                    ;
                try
                {
                    MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                    MyAdapter.SelectCommand = MyCommand;
                    ProductSetDetailDataSet.Clear();
                    MyAdapter.Fill(ProductSetDetailDataSet, "ProductSetDetail");
                    MyAdapter.Dispose();
                    //   แสดงหน้าตาของ Grid เบื้องต้น
                    ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Clear();
                    dtGProductSetDetail.SetDataBinding(ProductSetDetailDataSet, "ProductSetDetail");
                    dtGProductSetDetail.RetrieveStructure();
                    //   จัดรูปแบบของแต่ละคอลัมน์ใน Grid
                    ChangeGridFormatProductSetDetail();
                    SetColumnColorProductSetDetail();
                    HideGridColumnProductSetDetail();
                    ChangeColumnCaptionProductSetDetail();
                    dtGProductSetDetail.AutoSizeColumns();
                    // Also always 0 here, because the rows were cleared above.
                    lbNumberItems2.Text = ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    // A failure loading the details structure is only reported. Unlike the earlier
                    // steps, it does not stop the screen from opening.
                    System.Windows.Forms.MessageBox.Show(Ex.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            //--------------- End Load Product Set Detail ---------------

            MyConnection.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Buttons follow the rights only when loading succeeded. On failure the error is shown
            // and the form closes.
            if (bCanOpenForm)
            {
                // Add is shown and enabled only with the add right. In offline mode that right is
                // already forced off.
                if (m_bCanAddProductSet)
                {
                    btAdd.Enabled = true;
                    btAdd.Visible = true;
                }
                else
                {
                    btAdd.Enabled = false;
                    btAdd.Visible = false;
                }
                // Edit and retire share one right, so the two buttons appear or hide together.
                if (m_bCanEditCancelProductSet)
                {
                    btEdit.Enabled = true;
                    btEdit.Visible = true;
                    btDelete.Enabled = true;
                    btDelete.Visible = true;
                }
                else
                {
                    btEdit.Enabled = false;
                    btEdit.Visible = false;
                    btDelete.Enabled = false;
                    btDelete.Visible = false;
                }
                //   ถ้าเปิดมาเพื่อเลือกสินค้าชุด ให้แสดงหน้าจอทางด้านขวาของจอภาพ
                if (iMode != 0)
                {
                    // Uses the primary screen's working area, which leaves out the taskbar. The
                    // form starts at 40 percent of the width and fills the rest. For example, on a
                    // 1920-pixel-wide area it starts at x = 768 and is 1152 pixels wide, at full
                    // height from y = 1.
                    int iScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    int iScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                    this.Text = "Select Product Set ( เลือกสินค้าชุด )";
                    this.SetBounds((int)(iScreenWidth * 0.4), 1, iScreenWidth - (int)(iScreenWidth * 0.4), iScreenHeight);
                    // OK appears only in pick modes. Print is hidden and disabled there.
                    btOK.Visible = true;
                    btPrint.Visible = false;
                    btPrint.Enabled = false;
                    // Modes 5 and 6 list sets at once, so a choice can be made without typing.
                    if (iMode == 5 || iMode == 6)
                    {
                        btSearchClick();
                    }
                }
            }
            else
            {
                // The message is the one from the first step that failed. Close then ends the
                // form.
                System.Windows.Forms.MessageBox.Show(sError, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Close();
            }

            // Only management mode sets WindowState here. Pick modes keep the bounds set above.
            if (iMode == 0)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }

            // This flag is set last so that text changes made during loading do not start a
            // search.
            m_bDotbNameTextChanged = true;
        }
        #region Hot Key Command
        /// <summary>
        /// Handles Escape and Enter before the focused control sees them. Only the virtual key in
        /// msg.WParam is compared, so modifier keys do not change which branch runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape always closes the form, whatever control has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                //   ถ้าลำดับอยู่ใน dtGProductSet
                if (dtGProductSet.Focused)
                {
                    //   ถ้ายังไม่ได้เข้าในส่วนเป็นการ List รายการสินค้าชุดขึ้นมาเลือก
                    if (iMode == 0)
                    {
                        //   ให้เรียก Process แก้ไขสินค้าชุด
                        btEditClick();
                    }
                    else
                    {
                        OKClick();
                        //  ถ้า iMode = 5 หรือ 6 ให้ปิดหน้าจอ ไม่เช่นนั้นให้กลับไปที่ tbName เพื่อค้นหารายการต่อ
                        if (iMode == 5 || iMode == 6)
                        {
                            this.Close();
                        }
                        else
                        {
                            tbName.Focus();
                            tbName.SelectAll();
                        }
                    }
                    // Returning true marks Enter as handled, so the grid does not also act on it.
                    return true;
                }
            }
            // Keys not handled above take the normal path, which includes mnemonics such as the
            // button accelerators.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        /// <summary>
        /// Formats the sets grid columns by their DataTable types. Whole numbers use N0 and are
        /// right-aligned, so 1234567 shows as 1,234,567 under comma grouping. Decimals use
        /// myClass's decimal-places format and are right-aligned. Dates show day, month name, year
        /// and time, centred. Other types keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatProductSet()
        {
            System.Type oColumnDataType;
            foreach (System.Data.DataColumn tColumn in ProductSetDataSet.Tables["ProductSet"].Columns)
            {
                oColumnDataType = tColumn.DataType;
                // Type.GetType with these full names returns the same types as typeof(short),
                // typeof(int) and typeof(long).
                if (oColumnDataType == System.Type.GetType("System.Int16") || oColumnDataType == System.Type.GetType("System.Int32") || oColumnDataType == System.Type.GetType("System.Int64"))
                {
                    dtGProductSet.RootTable.Columns[tColumn.ColumnName].FormatString = "N0";
                    dtGProductSet.RootTable.Columns[tColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (oColumnDataType == System.Type.GetType("System.Decimal"))
                {
                    dtGProductSet.RootTable.Columns[tColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProductSet.RootTable.Columns[tColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (oColumnDataType == System.Type.GetType("System.DateTime"))
                {
                    dtGProductSet.RootTable.Columns[tColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProductSet.RootTable.Columns[tColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }

        }

        /// <summary>
        /// Each price column gets its own style object, all with a pink background.
        /// </summary>
        private void SetColumnColorProductSet()
        {
            //   ทำสีพื้นชมพู ให้กับคอลัมน์ที่เป็น ราคาขาย
            Janus.Windows.GridEX.GridEXFormatStyle oStyle01 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle oStyle02 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle oStyle03 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle oStyle04 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle oStyle05 = new Janus.Windows.GridEX.GridEXFormatStyle();

            oStyle01.BackColor = Color.Pink;
            oStyle02.BackColor = Color.Pink;
            oStyle03.BackColor = Color.Pink;
            oStyle04.BackColor = Color.Pink;
            oStyle05.BackColor = Color.Pink;

            dtGProductSet.RootTable.Columns["Price1"].CellStyle = oStyle01;
            dtGProductSet.RootTable.Columns["Price2"].CellStyle = oStyle02;
            dtGProductSet.RootTable.Columns["Price3"].CellStyle = oStyle03;
            dtGProductSet.RootTable.Columns["Price4"].CellStyle = oStyle04;
            dtGProductSet.RootTable.Columns["Price5"].CellStyle = oStyle05;
        }

        /// <summary>
        /// GroupID and PicName are always hidden. Edit, the sell handler and the picture code still
        /// read them from the grid row.
        /// </summary>
        private void HideGridColumnProductSet()
        {
            dtGProductSet.RootTable.Columns["GroupID"].Visible = false;
            dtGProductSet.RootTable.Columns["PicName"].Visible = false;

            // Price1 is always visible. Price2 to Price5 each need their own right.
            if (!m_bCanUseProductPrice2)
            {
                dtGProductSet.RootTable.Columns["Price2"].Visible = false;
            }
            if (!m_bCanUseProductPrice3)
            {
                dtGProductSet.RootTable.Columns["Price3"].Visible = false;
            }
            if (!m_bCanUseProductPrice4)
            {
                dtGProductSet.RootTable.Columns["Price4"].Visible = false;
            }
            if (!m_bCanUseProductPrice5)
            {
                dtGProductSet.RootTable.Columns["Price5"].Visible = false;
            }

            // PrinterID is shown only with the restaurant feature, the same flag that shows the
            // upload button.
            if (!myClass.bCanUseRestaurant)
            {
                dtGProductSet.RootTable.Columns["PrinterID"].Visible = false;
            }
            else
            {
                dtGProductSet.RootTable.Columns["PrinterID"].Visible = true;
            }
        }

        /// <summary>
        /// Gives captions to most columns. GroupID, HotProduct, PicName and Status keep their field
        /// names.
        /// </summary>
        private void ChangeColumnCaptionProductSet()
        {
            dtGProductSet.RootTable.Columns["PSN"].Caption = "ID";
            dtGProductSet.RootTable.Columns["Barcode"].Caption = "Barcode";
            dtGProductSet.RootTable.Columns["Name"].Caption = "ชื่อสินค้าชุด";
            dtGProductSet.RootTable.Columns["Price1"].Caption = "ราคาขาย 1";
            dtGProductSet.RootTable.Columns["Price2"].Caption = "ราคาขาย 2";
            dtGProductSet.RootTable.Columns["Price3"].Caption = "ราคาขาย 3";
            dtGProductSet.RootTable.Columns["Price4"].Caption = "ราคาขาย 4";
            dtGProductSet.RootTable.Columns["Price5"].Caption = "ราคาขาย 5";
            dtGProductSet.RootTable.Columns["Unit"].Caption = "หน่วย";
            dtGProductSet.RootTable.Columns["MDiscountP1"].Caption = "ส่วนลดสมาชิก 1(%)";
            dtGProductSet.RootTable.Columns["MDiscountP2"].Caption = "ส่วนลดสมาชิก 2(%)";
            dtGProductSet.RootTable.Columns["MDiscountP3"].Caption = "ส่วนลดสมาชิก 3(%)";
            dtGProductSet.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้า";
            dtGProductSet.RootTable.Columns["PrinterID"].Caption = "Printer ID";
            dtGProductSet.RootTable.Columns["Comment"].Caption = "หมายเหตุ (Comment)";
            dtGProductSet.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGProductSet.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGProductSet.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGProductSet.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>
        /// Applies the same type-based formats as the sets grid to the detail grid. It runs after
        /// each RetrieveStructure of that grid.
        /// </summary>
        private void ChangeGridFormatProductSetDetail()
        {
            System.Type oColumnDataType;
            foreach (System.Data.DataColumn tColumn in ProductSetDetailDataSet.Tables["ProductSetDetail"].Columns)
            {
                oColumnDataType = tColumn.DataType;
                if (oColumnDataType == System.Type.GetType("System.Int16") || oColumnDataType == System.Type.GetType("System.Int32") || oColumnDataType == System.Type.GetType("System.Int64"))
                {
                    dtGProductSetDetail.RootTable.Columns[tColumn.ColumnName].FormatString = "N0";
                    dtGProductSetDetail.RootTable.Columns[tColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (oColumnDataType == System.Type.GetType("System.Decimal"))
                {
                    dtGProductSetDetail.RootTable.Columns[tColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProductSetDetail.RootTable.Columns[tColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (oColumnDataType == System.Type.GetType("System.DateTime"))
                {
                    dtGProductSetDetail.RootTable.Columns[tColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProductSetDetail.RootTable.Columns[tColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorProductSetDetail()
        {
        }

        /// <summary>
        /// Colour and size names are hidden when myClass turns the colour-and-size feature off.
        /// </summary>
        private void HideGridColumnProductSetDetail()
        {
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGProductSetDetail.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProductSetDetail.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Captions for the detail columns. Their names match the columns selected by both detail
        /// queries.
        /// </summary>
        private void ChangeColumnCaptionProductSetDetail()
        {
            dtGProductSetDetail.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGProductSetDetail.RootTable.Columns["PN"].Caption = "ID";
            dtGProductSetDetail.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProductSetDetail.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGProductSetDetail.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGProductSetDetail.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProductSetDetail.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProductSetDetail.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGProductSetDetail.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtGProductSetDetail.RootTable.Columns["NumSPerLUnit"].Caption = "จน.หน่วยเล็ก/หน่วยใหญ่";
            dtGProductSetDetail.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGProductSetDetail.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGProductSetDetail.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGProductSetDetail.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>
        /// Selecting all text on entry lets a new search term replace the old one as soon as the
        /// user types.
        /// </summary>
        private void tbName_Enter(object sender, System.EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters rejected by CheckString are swallowed. Enter moves on to the barcode box
            // in management mode, and to the grid in pick modes when it has rows.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                // In management mode, Enter simply moves to the next search field.
                if (iMode == 0)
                {
                    tbBarcode.Focus();
                }
                else
                {
                    // The grid only takes focus when it has rows, so Enter on an empty result
                    // stays in the name box.
                    if (dtGProductSet.RowCount > 0)
                    {
                        dtGProductSet.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// As with the name box, the whole barcode is selected on entry so that typing replaces it.
        /// </summary>
        private void tbBarcode_Enter(object sender, System.EventArgs e)
        {
            tbBarcode.SelectAll();
        }

        /// <summary>
        /// Characters rejected by myClass.CheckString are swallowed, as in the name box.
        /// </summary>
        private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                // Enter moves through the search fields in order: name, barcode, group, status,
                // and back to name.
                cbProductGroup.Focus();
            }
        }

        /// <summary>
        /// Close triggers the normal close path. Nothing is returned to a caller from here.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the add form modally in mode 0 with this form as fParent, the login officer and
        /// myClass. This is the same link that the edit path passes with mode 1.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            fProductSetAddEdit oForm = new fProductSetAddEdit();
            oForm.fParent = this;
            oForm.iMode = 0;
            oForm.lLoginONumber = lLoginONumber;
            oForm.myClass = myClass;
            oForm.ShowDialog();
        }

        private void MakeTrueValue()
        {
            // Trailing spaces are cut from the barcode so that a copied code still matches the
            // trimmed database values.
            tbBarcode.Text = tbBarcode.Text.TrimEnd();
        }

        /// <summary>
        /// The button and the auto-search in tbName_TextChanged both come through here. Load in
        /// modes 5 and 6 calls btSearchClick directly.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            btSearchClick();
        }
        /// <summary>
        /// Builds a WHERE clause from the four search controls, refills ProductSetDataSet, rebuilds
        /// the grid's columns and formatting, and then refreshes the picture. With empty boxes,
        /// group index 0 and status index 0, every set is listed, sorted by name.
        /// </summary>
        private void btSearchClick()
        {
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyAdapter;
            // sWhere collects the conditions. Each one adds " AND " first when sWhere already
            // holds text.
            string sWhere = "";

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Only the barcode is trimmed. The name box is searched exactly as typed.
            MakeTrueValue();

            sWhere = "";
            // The name and barcode are passed as parameters and matched anywhere in the text. All
            // given conditions are joined with AND.
            if (tbName.Text != "")
            {
                if (sWhere != "")
                {
                    sWhere = sWhere + " AND ";
                }
                // The % wildcards are joined to the parameter in SQL, so the typed text is matched
                // anywhere in the name. Any % or _ typed by the user still acts as a LIKE
                // wildcard.
                sWhere = sWhere + "ProductSet.Name LIKE N'%' + @Name + N'%'";
                MyCommand.Parameters.AddWithValue("@Name", tbName.Text);
            }
            if (tbBarcode.Text != "")
            {
                if (sWhere != "")
                {
                    sWhere = sWhere + " AND ";
                }
                sWhere = sWhere + "ProductSet.Barcode LIKE N'%' + @Barcode + N'%'";
                MyCommand.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
            }
            if (cbProductGroup.SelectedIndex > 0)
            {
                if (sWhere != "")
                {
                    sWhere = sWhere + " AND ";
                }
                // The group filter applies only when a real group is chosen. Index 0 is the "no
                // group" row with ID 0.
                sWhere = sWhere + "ProductSet.GroupID = " + cbProductGroup.SelectedValue.ToString();
            }

            // Index 1 keeps only sets whose Status is null, and index 2 those with Status 1. Index
            // 0 adds no status condition.
            if (cbStatus.SelectedIndex == 1)
            {
                if (sWhere != "")
                {
                    sWhere = sWhere + " AND ";
                }
                sWhere = sWhere + "ProductSet.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                if (sWhere != "")
                {
                    sWhere = sWhere + " AND ";
                }
                sWhere = sWhere + "ProductSet.Status = 1";
            }

            // Same columns as the load query but without TOP 1, so the formatting helpers find the
            // same names.
            MyCommand.CommandText = "SELECT ProductSet.PSN,RTRIM(ProductSet.Barcode) AS 'Barcode',"
                    + "RTRIM(ProductSet.Name) AS 'Name',ProductSet.Price1,ProductSet.Price2,ProductSet.Price3,ProductSet.Price4,ProductSet.Price5,RTRIM(ProductSet.Unit) AS 'Unit',"
                    + "ProductSet.MDiscountP1,ProductSet.MDiscountP2,ProductSet.MDiscountP3,"
                    + "ProductSet.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',CAST (ProductSet.HotProduct AS BIT) AS 'HotProduct',RTRIM(ProductSet.PicName) AS 'PicName',ProductSet.PrinterID,RTRIM(ProductSet.Comment) AS 'Comment',ProductSet.Status,"
                    + "RTRIM(COff.Name) AS 'COName',ProductSet.CTime,RTRIM(UOff.Name) AS 'UOName',ProductSet.UTime "
                    + "FROM ProductSet LEFT OUTER JOIN ProductGroup ON ProductSet.GroupID = ProductGroup.ID"
                    + " LEFT OUTER JOIN Officer COff ON ProductSet.CONumber = COff.OfficerNumber"
                    + " LEFT OUTER JOIN Officer UOff ON ProductSet.UONumber = UOff.OfficerNumber "
                    ;
            if (sWhere != "")
            {
                MyCommand.CommandText = MyCommand.CommandText + " WHERE " + sWhere;
            }
            // Results are always sorted by name, whether or not a WHERE clause was added.
            MyCommand.CommandText += " ORDER BY ProductSet.Name ASC";

            try
            {
                // The open is inside the try. If it fails, the Clear below is never reached, so
                // the previous list stays on screen and the error box is shown.
                MyConnection.Open();
                MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                MyAdapter.SelectCommand = MyCommand;
                ProductSetDataSet.Clear();
                MyAdapter.Fill(ProductSetDataSet, "ProductSet");
                MyAdapter.Dispose();
                // Rebinding and RetrieveStructure rebuild the columns, so formats, colours, hidden
                // columns and captions are applied again on every search.
                dtGProductSet.SetDataBinding(ProductSetDataSet, "ProductSet");
                dtGProductSet.RetrieveStructure();
                ChangeGridFormatProductSet();
                SetColumnColorProductSet();
                HideGridColumnProductSet();
                ChangeColumnCaptionProductSet();
                dtGProductSet.AutoSizeColumns();
                lbNumberItems.Text = ProductSetDataSet.Tables["ProductSet"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // The connection is closed and the cursor reset whether or not the query succeeded.
            MyConnection.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // The picture is cleared after every search and shown again only if the new list has
            // rows.
            ClearPicture();
            if (dtGProductSet.RowCount > 0)
            {
                ShowPicture();
            }
        }

        /// <summary>
        /// Retires every selected set after a confirmation whose default button is No. Rows are
        /// updated, not deleted. With nothing selected, only a guide message is shown.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            bool bCompleted = false;
            int ii = 0;
            if (dtGProductSet.SelectedItems.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("คุณต้องการ ยกเลิกรายการสินค้าชุด ที่ได้เลือกไว้\nเป็นสินค้าชุด ที่ไม่ใช้แล้ว ใช่หรือไม่?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bool bComplete;
                    SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                    SqlCommand MyCommand = MyConnection.CreateCommand();
                    long lSET = 0;
                    string sSETName = "";

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // The connection is opened once for all updates and closed after the loop. The
                    // open is not inside the per-set try.
                    MyConnection.Open();

                    for (ii = 0; ii < dtGProductSet.SelectedItems.Count; ii++)
                    {
                        // Each selected set is retired one at a time. A failure is reported by
                        // name and does not stop the remaining sets.
                        lSET = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PSN"].Value);
                        // The name is used only in the failure message for this set.
                        sSETName = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Name"].Value).TrimEnd();
                        // Retiring a set sets Status to 1 and stamps the updater and time. The row
                        // stays in the table, so retired sets still show under the "not in use"
                        // filter.
                        MyCommand.CommandText = "UPDATE ProductSet SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PSN = " + lSET.ToString();

                        // bComplete tracks this one set. bCompleted below records whether any set
                        // succeeded.
                        bComplete = true;
                        try
                        {
                            MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            bComplete = false;
                        }
                        if (!bComplete)
                        {
                            System.Windows.Forms.MessageBox.Show("ไม่สามารถยกเลิกรายการสินค้าชุด ชื่อ " + sSETName + "\nเป็นสินค้าชุด ที่ไม่ใช้แล้วได้ !", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // The grid row is updated locally, so the list shows the set as
                            // retired without a new search. UOName gets the officer number here,
                            // not the name.
                            ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex]["Status"] = 1;
                            ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex]["UOName"] = lLoginONumber.ToString();
                            ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex]["UTime"] = System.DateTime.Now;
                            // Set on every success. Only this flag decides whether the summary
                            // message appears.
                            bCompleted = true;
                        }
                    }
                    MyConnection.Close();

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    // The success message appears when at least one set was retired, even if
                    // others were reported as failures above. AutoSizeColumns refits the columns
                    // to the changed values.
                    if (bCompleted)
                    {
                        dtGProductSet.AutoSizeColumns();
                        System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล สินค้าชุด\nให้เป็นสินค้าชุด ที่ไม่ใช้แล้ว เสร็จเรียบร้อยแล้ว.", "Cancel message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    }
                }
            }
            else
            {
                // Reached only when no row is selected. No database work is done.
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการ ยกเลิก เป็นสินค้าที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            btEditClick();
        }

        /// <summary>
        /// Opens the edit form for the single selected set when the user has the edit right. Enter
        /// in the grid and double-click also come here, so the right is checked here and not only
        /// by hiding the button.
        /// </summary>
        private void btEditClick()
        {
            if (m_bCanEditCancelProductSet)
            {
                // Editing needs exactly one selected set. The edit form is filled from the current
                // row.
                if (dtGProductSet.SelectedItems.Count == 1)
                {
                    fProductSetAddEdit oForm = new fProductSetAddEdit();
                    bool bTemp = false;
                    // Values are read from the grid's current row, dtGProductSet.Row, not from
                    // SelectedItems.
                    oForm.lbPSN.Text = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PSN"].Value).ToString();
                    oForm.tbName.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
                    oForm.tbBarcode.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Barcode"].Value).TrimEnd();
                    // Prices and discounts are written with GetDecimalPlacesFormatString, not the
                    // WithComma variant that the grid columns use.
                    oForm.tbPrice1.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Price1"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.tbPrice2.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Price2"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.tbPrice3.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Price3"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.tbPrice4.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Price4"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.tbPrice5.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Price5"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.cbUnit.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Unit"].Value).TrimEnd();
                    oForm.tbMDiscountP1.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["MDiscountP1"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.tbMDiscountP2.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["MDiscountP2"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.tbMDiscountP3.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["MDiscountP3"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oForm.lbPicName.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PicName"].Value).TrimEnd();
                    // GroupID and PicName come from hidden columns. The edit form gets the group
                    // as an ID and the picture name as label text.
                    oForm.lGroupID = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["GroupID"].Value);
                    // HotProduct comes back as a bit because of the CAST in the query, so
                    // Convert.ToBoolean gives true or false.
                    bTemp = System.Convert.ToBoolean(dtGProductSet.GetRow(dtGProductSet.Row).Cells["HotProduct"].Value);
                    if (bTemp)
                    {
                        oForm.cbHotProduct.Checked = true;
                    }
                    else
                    {
                        oForm.cbHotProduct.Checked = false;
                    }
                    // PrinterID is only passed on when it is not null. Otherwise the edit form
                    // keeps its own default.
                    if (dtGProductSet.GetRow(dtGProductSet.Row).Cells["PrinterID"].Value != System.DBNull.Value)
                    {
                        oForm.lPrinterID = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PrinterID"].Value);
                    }
                    oForm.tbComment.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Comment"].Value).TrimEnd();
                    // Any non-null Status marks the set as retired in the edit form.
                    if (!ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.Row).RowIndex].IsNull("Status"))
                    {
                        oForm.cbStatus.Checked = true;
                    }
                    // Mode 1 on the same add/edit form tells it to edit the set whose PSN is in
                    // lbPSN.
                    oForm.fParent = this;
                    oForm.iMode = 1;
                    oForm.lLoginONumber = lLoginONumber;
                    oForm.myClass = myClass;
                    // After a confirmed edit, the details and picture of the current row are
                    // reloaded.
                    if (oForm.ShowDialog() == DialogResult.OK)
                    {
                        ViewProductSetDetail();
                        ShowPicture();
                    }
                }
                else
                {
                    // With no selection or with several rows selected, a guide message appears.
                    // Focus returns to the grid only if it has rows.
                    System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ สินค้าชุด ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (dtGProductSet.RowCount > 0)
                    {
                        dtGProductSet.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Both the OK button and Enter in a pick mode come through OKClick.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// With nothing selected, a guide message is shown and no handler runs. Otherwise one
        /// handler runs, chosen by iMode, and it processes all selected sets.
        /// </summary>
        private void OKClick()
        {
            // The mode number decides which document receives the selection: 1 and 5 purchase, 2
            // quotation, 3 and 6 sale, 4 barcode printing, 7 sales order. Mode 0 has no target.
            if (dtGProductSet.SelectedItems.Count > 0)
            {
                if (iMode == 1 || iMode == 5)
                {
                    OKFromBuyProduct();
                }
                else if (iMode == 2)
                {
                    OKFromQuotationD();
                }
                else if (iMode == 3 || iMode == 6)
                {
                    OKFromSellProduct();
                }
                else if (iMode == 4)
                {
                    OKFromPrintBarcodeProduct();
                }
                else if (iMode == 7)
                {
                    OKFromSalesOrderProduct();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ สินค้าชุด ที่ต้องการ ก่อนกดปุ่ม OK !", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void tbName_TextChanged(object sender, System.EventArgs e)
        {
            if (m_bDotbNameTextChanged)
            {
                // A search starts on its own only once three or more characters are typed, so that
                // single keystrokes do not query the whole table.
                if (tbName.Text.Length >= 3)
                {
                    // The search runs through the click handler, so each further character typed
                    // runs a new query.
                    btSearch_Click(sender, e);
                }
            }
        }

        private void btPrint_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("ขออภัย Function Print (พิมพ์) ยังไม่เปิดให้ใช้งาน", "Program message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // Copying goes through the hidden text box so that the grid's clip text reaches the
            // clipboard. It acts only on the grid that has focus.
            if (dtGProductSet.Focused)
            {
                tbCopy.Text = dtGProductSet.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGProductSetDetail.Focused)
            {
                tbCopy.Text = dtGProductSetDetail.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        /// <summary>
        /// Selects every row of whichever grid has focus. If neither grid has focus, nothing
        /// changes.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            //  ไม่ให้ Method SelectionChanged ทำงาน ระหว่างที่กำลัง Select ทุกรายการ
            m_bOnSelectAllRows = true;

            if (dtGProductSet.Focused)
            {
                // Clearing first and then adding positions 0 to RowCount − 1 leaves each row
                // selected once.
                dtGProductSet.SelectedItems.Clear();
                for (int ii = 0; ii < dtGProductSet.RowCount; ii++)
                {
                    dtGProductSet.SelectedItems.Add(ii);
                }
            }
            else if (dtGProductSetDetail.Focused)
            {
                dtGProductSetDetail.SelectedItems.Clear();
                for (int ii = 0; ii < dtGProductSetDetail.RowCount; ii++)
                {
                    dtGProductSetDetail.SelectedItems.Add(ii);
                }
            }

            // The flag is cleared once all rows are added, so later selection changes reload
            // details and pictures again.
            m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// Each selection change reloads the current set's items from the database and refits its
        /// picture, unless Select All Rows is adding rows.
        /// </summary>
        private void dtGProductSet_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bOnSelectAllRows)
            {
                //  แสดงรายการ ในสินค้าชุด
                ViewProductSetDetail();
                //  แสดงรูปของสินค้าชุดที่เลือก
                ShowPicture();
            }
        }

        /// <summary>
        /// Reloads the items of the grid's current set, joined with product, colour, size and
        /// officer names, and rebuilds the detail grid's columns.
        /// </summary>
        private void ViewProductSetDetail()
        {
            ProductSetDetailDataSet.Clear();
            // The details table is emptied first, so an empty sets list also leaves the details
            // empty.
            if (dtGProductSet.RowCount > 0)
            {
                SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                SqlCommand MyCommand = MyConnection.CreateCommand();
                SqlDataAdapter MyAdapter;
                long lPSN = 0;
                // The PSN comes from the current row even when several rows are selected.
                lPSN = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PSN"].Value);
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                MyConnection.Open();
                MyCommand.CommandText = "SELECT ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.ProductCode) AS 'ProductCode',"
                    + "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
                    + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',"
                    + "ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,"
                    + "RTRIM(COff.Name) AS 'COName',ProductSetDetail.CTime,RTRIM(UOff.Name) AS 'UOName',ProductSetDetail.UTime "
                    + "FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN"
                    + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                    + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID"
                    + " LEFT OUTER JOIN Officer COff ON ProductSetDetail.CONumber = COff.OfficerNumber"
                    + " LEFT OUTER JOIN Officer UOff ON ProductSetDetail.UONumber = UOff.OfficerNumber"
                    + " WHERE ProductSetDetail.PSN = " + lPSN.ToString()
                    ;
                try
                {
                    MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                    MyAdapter.SelectCommand = MyCommand;
                    // This second Clear empties the table again right before Fill, so new rows are
                    // never appended to old ones.
                    ProductSetDetailDataSet.Clear();
                    MyAdapter.Fill(ProductSetDetailDataSet, "ProductSetDetail");
                    MyAdapter.Dispose();
                    //   แสดงหน้าตาของ Grid เบื้องต้น
                    dtGProductSetDetail.SetDataBinding(ProductSetDetailDataSet, "ProductSetDetail");
                    dtGProductSetDetail.RetrieveStructure();
                    //   จัดรูปแบบของแต่ละคอลัมน์ใน Grid
                    ChangeGridFormatProductSetDetail();
                    SetColumnColorProductSetDetail();
                    HideGridColumnProductSetDetail();
                    ChangeColumnCaptionProductSetDetail();
                    dtGProductSetDetail.AutoSizeColumns();
                    lbNumberItems2.Text = ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                // The connection is closed and the cursor reset after both the success path and
                // the error box.
                MyConnection.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Colours each record row as the grid formats it. Zero prices and discounts are faint, and
        /// retired sets get the cancel colours on the whole row and a text in the Status cell. Rows
        /// that are not records, such as group rows, are left alone.
        /// </summary>
        private void dtGProductSet_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            //   ถ้าสถานะ Cancel ให้ Rows นั้น ให้เปลี่ยนสีของตัวอักษรเป็นสีแดง
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                long lCancel = 0;

                // Zero prices and discounts are drawn in the faint ColorZeroFore so that real
                // values stand out.
                if (System.Convert.ToDecimal(e.Row.Cells["Price1"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Price1"].FormatStyle = oStyle;
                }
                else
                {
                    // The non-zero branch also assigns a style, setting black explicitly, so each
                    // cell ends with one of the two colours whatever it had before.
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Price1"].FormatStyle = oStyle;
                }

                // The same test repeats for Price2 to Price5 and the three member discounts.
                // Convert.ToDecimal throws on DBNull, so formatting expects every one of these
                // columns to hold a value.
                if (System.Convert.ToDecimal(e.Row.Cells["Price2"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Price2"].FormatStyle = oStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Price2"].FormatStyle = oStyle;
                }

                if (System.Convert.ToDecimal(e.Row.Cells["Price3"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Price3"].FormatStyle = oStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Price3"].FormatStyle = oStyle;
                }

                if (System.Convert.ToDecimal(e.Row.Cells["Price4"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Price4"].FormatStyle = oStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Price4"].FormatStyle = oStyle;
                }

                if (System.Convert.ToDecimal(e.Row.Cells["Price5"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Price5"].FormatStyle = oStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["Price5"].FormatStyle = oStyle;
                }

                if (System.Convert.ToDecimal(e.Row.Cells["MDiscountP1"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["MDiscountP1"].FormatStyle = oStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["MDiscountP1"].FormatStyle = oStyle;
                }

                if (System.Convert.ToDecimal(e.Row.Cells["MDiscountP2"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["MDiscountP2"].FormatStyle = oStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["MDiscountP2"].FormatStyle = oStyle;
                }

                if (System.Convert.ToDecimal(e.Row.Cells["MDiscountP3"].Value) == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["MDiscountP3"].FormatStyle = oStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    oStyle.ForeColor = System.Drawing.Color.Black;
                    e.Row.Cells["MDiscountP3"].FormatStyle = oStyle;
                }

                // Any non-null Status is shown as "no longer used" and colours the whole row with
                // the cancel colours.
                if (ProductSetDataSet.Tables["ProductSet"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    // lCancel only carries the null test to the row-colour step below.
                    lCancel = 0;
                }
                else
                {
                    lCancel = 1;
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                }

                if (lCancel == 1)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle oStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    // The fore and back cancel colours come from myClass and replace the style of
                    // the whole row.
                    oStyle.ForeColor = myClass.ColorCancelFore;
                    oStyle.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = oStyle;
                }
            }
        }

        /// <summary>
        /// Enter on the status list returns to the name box, which closes the loop through the
        /// search fields.
        /// </summary>
        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbName.Focus();
            }
        }

        /// <summary>
        /// Adds every selected set to the purchase document. For each set it loads the items and
        /// checks them. If all pass, it appends one item line per product and then one heading line
        /// to BuyDDataSet under a new Item number, and a heading row to fPBuy.ProductDataSet.
        /// Purchase lines carry no cost: PriceBD, Price and discounts stay 0, and only the
        /// heading's Number carries the set count. A rejected set shows a warning, and the loop
        /// moves on to the next set.
        /// </summary>
        private void OKFromBuyProduct()
        {
            int ii = 0;
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyAdapter;
            // tempDataSet holds one set's items at a time. It is cleared before every fill.
            DataSet tempDataSet = new System.Data.DataSet();

            string sError = "";
            long lPSN_No = 0;
            long lPN_No = 0;
            string sPN_Name = "";
            decimal dPN_Number;
            dPN_Number = 0;
            string sLUnit;
            decimal dNumPerLUnit, dTempSellPrice;
            dTempSellPrice = 0;
            DateTime dCTime = System.DateTime.Now;

            long lItem = 1;
            DataRow[] oRow = null;
            long lN = 0;
            DataRow nRow = null;
            bool bAllowDecimal = false;
            bool bCanAdd = true;

            string sPN_ProductCode = "";
            string sPN_Barcode = "";

            string sPSN_Name = "";
            string sPSN_Barcode = "";

            decimal dProductSetDetailPriceBD;
            dProductSetDetailPriceBD = 0;
            // This string is built while the value is still 0, so the heading's DiscountPString is
            // always the zero value formatted to the configured decimal places.
            string sProductSetDetailPriceBD = dProductSetDetailPriceBD.ToString(myClass.GetDecimalPlacesFormatString());

            string sDoItemUnit = "";
            string sProductColorName = "";
            string sProductSizeName = "";

            // On the purchase screen the entered number of sets is carried in this variable. It
            // becomes the heading line's Number, while all of the heading's prices stay 0.
            dProductSetDetailPriceBD = m_dNumInput;

            // One connection serves the item query of every selected set. Fill leaves an already
            // open connection open, so it stays open until the end of the method.
            MyConnection.Open();
            //------------- เพิ่มสินค้า ID, รหัส, ชื่อ ทีละรายการอยู่ใน ProductSet ที่ต้องการ --------------
            for (ii = 0; ii < dtGProductSet.SelectedItems.Count; ii++)
            {
                // PSN is read with Convert.ToInt32 and widened to long.
                lPSN_No = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PSN"].Value);
                sPSN_Barcode = "";
                // The null check uses the DataTable row found through RowIndex. A null barcode
                // leaves the heading barcode empty.
                if (!(ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex].IsNull("Barcode")))
                {
                    sPSN_Barcode = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Barcode"].Value).TrimEnd();
                }
                sPSN_Name = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Name"].Value).TrimEnd();
                // The set's Unit becomes the heading line's LUnit.
                sDoItemUnit = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Unit"].Value).TrimEnd();
                // Reset for each set, so a rejection of one set does not carry over to the next.
                bCanAdd = true;

                // Items come in their order within the set, with each product's Price1 as
                // SellPrice and its AllowDecimal flag.
                MyCommand.CommandText =
                    "SELECT ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.Productcode) AS 'ProductCode',"
                    + "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
                    + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',"
                    + "ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,"
                    + "Product.Price1 AS 'SellPrice',Product.AllowDecimal "
                    + "FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN"
                    + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                    + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                    + "WHERE ProductSetDetail.PSN = " + lPSN_No.ToString() + " "
                    + "ORDER BY ProductSetDetail.ITEM ASC"
                    ;
                //--- สร้าง tempDataSet ให้เท่ากับขนาดของ DataSet ของ Grid Detail ที่ต้องการ เพื่อเตรียมใช่ในการ For loop เพิ่ม Detail ---
                MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                MyAdapter.SelectCommand = MyCommand;
                tempDataSet.Clear();
                MyAdapter.Fill(tempDataSet, "Temp");
                MyAdapter.Dispose();

                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                //     ดังนั้น Process นี้ ทำแค่การเพิ่มรายการสินค้าในหน้าจอเล็กน้อย ยังไม่ทำใน Data จริง
                for (lItem = 0; lItem < tempDataSet.Tables["Temp"].Rows.Count & bCanAdd; lItem++)
                {
                    // The same values are read again in the adding loop. Here they feed the checks
                    // and the error text.
                    lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Item"]);
                    lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["PN"]);
                    sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductCode"]).TrimEnd();
                    sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Barcode"]).TrimEnd();
                    sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Name"]).TrimEnd();
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"] == System.DBNull.Value))
                    {
                        sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"] == System.DBNull.Value))
                    {
                        sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Number"]);
                    sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["LUnit"]).TrimEnd();
                    dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["NumSPerLUnit"]);
                    dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["SellPrice"]);
                    // Any non-zero AllowDecimal value counts as allowing decimals.
                    if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["AllowDecimal"]) == 0)
                    {
                        bAllowDecimal = false;
                    }
                    else
                    {
                        bAllowDecimal = true;
                    }
                    // An item that does not allow decimals must have a whole quantity in the set
                    // and a whole small-units-per-large-unit count. For example, 1.5 pieces, or
                    // 2.5 per box, rejects the whole set.
                    if (!bAllowDecimal)
                    {
                        if (myClass.IsInteger(dPN_Number) == false)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่อยู่ในชุดสินค้า = " + dPN_Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนมีทศนิยม"
                                + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                        // The per-unit check runs only if the quantity check passed, so sError
                        // always describes the first failure found.
                        if (bCanAdd)
                        {
                            if (myClass.IsInteger(dNumPerLUnit) == false)
                            {
                                bCanAdd = false;
                                sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name;
                                sError = sError + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของสินค้า = " + sLUnit + " (จำนวนต่อหน่วยเล็ก = " + dNumPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")\nซึ่งเป็นจำนวนมีทศนิยม";
                                sError = sError + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                            }
                        }
                    }
                    if (bCanAdd)
                    {
                        // A product may appear only with one AllowDecimal setting in the document.
                        // The query looks for existing lines with the opposite flag, and any match
                        // rejects the set.
                        if (bAllowDecimal)
                        {
                            // The filter is a DataTable expression over the document's existing
                            // lines. Lines added for earlier sets in this same call are included,
                            // because they are already in the table.
                            oRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = false");
                        }
                        else
                        {
                            oRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = true");
                        }
                        // One clashing line is enough to reject the whole set, and the loop then
                        // stops on its condition.
                        if (oRow.Length > 0)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nจึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                    }
                }
                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                if (bCanAdd)
                {
                    // The new set takes the next item number after the highest Item already in the
                    // document. For example, if the highest is 7, the set becomes item 8. All of
                    // its product lines and its heading line share that number.
                    oRow = BuyDDataSet.Tables["BuyD"].Select("", "Item DESC");
                    // With no lines in the document yet, the set becomes item 1.
                    lItem = 1;
                    if (oRow.Length != 0)
                    {
                        lItem = 1 + System.Convert.ToInt32(oRow[0]["Item"]);
                    }
                    // The item rows are read again from tempDataSet, which still holds this set's
                    // items.
                    for (long zIndex = 0; zIndex < tempDataSet.Tables["Temp"].Rows.Count; zIndex++)
                    {
                        lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Item"]);
                        lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["PN"]);
                        sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductCode"]).TrimEnd();
                        sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Barcode"]).TrimEnd();
                        sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Name"]).TrimEnd();
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"] == System.DBNull.Value))
                        {
                            sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sProductColorName = "";
                        }
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"] == System.DBNull.Value))
                        {
                            sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sProductSizeName = "";
                        }
                        dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Number"]);
                        sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["LUnit"]).TrimEnd();
                        dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["NumSPerLUnit"]);
                        dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["SellPrice"]);
                        if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["AllowDecimal"]) == 0)
                        {
                            bAllowDecimal = false;
                        }
                        else
                        {
                            bAllowDecimal = true;
                        }
                        // Type 1 is written on the item lines and on the heading line added by
                        // this handler.
                        nRow = BuyDDataSet.Tables["BuyD"].NewRow();
                        nRow["Type"] = 1;
                        nRow["Item"] = lItem;
                        // SItem keeps the item's order inside the set. The heading line uses SItem
                        // 0, which tells it apart from the item lines under the same Item.
                        nRow["SItem"] = lN;
                        // Item lines carry no LineText. Only the set heading line carries the set
                        // name in LineText.
                        nRow["LineText"] = null;
                        nRow["PN"] = lPN_No;
                        nRow["ProductCode"] = sPN_ProductCode;
                        nRow["Barcode"] = sPN_Barcode;
                        nRow["Name"] = sPN_Name;
                        nRow["ProductColorName"] = sProductColorName;
                        nRow["ProductSizeName"] = sProductSizeName;
                        nRow["Number"] = dPN_Number;
                        nRow["LUnit"] = sLUnit;
                        nRow["NumSPerLUnit"] = dNumPerLUnit;
                        // Item lines keep their cost fields at 0, and the product's Price1 goes
                        // only into SellPrice. SumPrice is not assigned on item lines.
                        nRow["PriceBD"] = 0;
                        nRow["DiscountCash"] = 0;
                        // DiscountPString is zero formatted to the configured decimal places,
                        // matching DiscountP = 0.
                        nRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                        nRow["DiscountP"] = 0;
                        nRow["Price"] = 0;
                        nRow["SellPrice"] = dTempSellPrice;
                        // Each item line keeps its product's own AllowDecimal flag, which later
                        // sets are checked against.
                        nRow["AllowDecimal"] = bAllowDecimal;
                        BuyDDataSet.Tables["BuyD"].Rows.Add(nRow);
                    }
                    // The set heading row is added after its item rows, with PN 0. The same
                    // heading is also added to the purchase screen's visible product table, which
                    // shows only headings.
                    nRow = BuyDDataSet.Tables["BuyD"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["SItem"] = 0;
                    nRow["LineText"] = sPSN_Name;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Number"] = dProductSetDetailPriceBD;
                    nRow["LUnit"] = sDoItemUnit;
                    // The heading counts whole sets, so NumSPerLUnit is 1 and AllowDecimal is
                    // false.
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = 0;
                    nRow["DiscountCash"] = 0;
                    nRow["DiscountPString"] = sProductSetDetailPriceBD;
                    nRow["DiscountP"] = 0;
                    nRow["Price"] = 0;
                    nRow["SumPrice"] = 0;
                    nRow["SellPrice"] = 0;
                    nRow["AllowDecimal"] = false;
                    BuyDDataSet.Tables["BuyD"].Rows.Add(nRow);

                    // Only the heading row goes to fPBuy.ProductDataSet. Its fields mirror the
                    // BuyD heading, with the set name in Name instead of LineText.
                    nRow = fPBuy.ProductDataSet.Tables["Product"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Name"] = sPSN_Name;
                    nRow["ProductColorName"] = "";
                    nRow["ProductSizeName"] = "";
                    nRow["Number"] = dProductSetDetailPriceBD;
                    nRow["LUnit"] = sDoItemUnit;
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = 0;
                    nRow["DiscountCash"] = 0;
                    nRow["DiscountPString"] = sProductSetDetailPriceBD;
                    nRow["DiscountP"] = 0;
                    nRow["Price"] = 0;
                    nRow["SumPrice"] = 0;
                    nRow["SellPrice"] = 0;
                    nRow["AllowDecimal"] = false;
                    fPBuy.ProductDataSet.Tables["Product"].Rows.Add(nRow);

                    // Column widths are recalculated after each added heading row.
                    fPBuy.dtGProduct.AutoSizeColumns();
                    //ปรับ cursor ของ Grid ให้อยู่ในรายการสุดท้ายที่เพิ่มเสมอ
                    fPBuy.dtGProduct.Row = fPBuy.dtGProduct.RowCount - 1;
                    // The count label reads the row count of fPBuy.dtGProductSet.
                    fPBuy.lbNumberItems.Text = fPBuy.dtGProductSet.RowCount.ToString() + " รายการ";
                    // The last-input label shows the set name and the set count in the grouped
                    // format, for example x 2.00 at two decimal places.
                    fPBuy.lbLastInputItem.Text = "เพิ่มสินค้าชุด -> " + sPSN_Name + " x " + dProductSetDetailPriceBD.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ชุด";
                } //--- end เพิ่มรายการสินค้าลงหน้าจอ (ปิด)
                else
                {
                    // The warning names the set, the product and the reason built into sError for
                    // the first failing item.
                    System.Windows.Forms.MessageBox.Show(sError, "Warning message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            // Closed once, after every selected set has been handled.
            MyConnection.Close();
        }

        /// <summary>
        /// Adds the selected sets to the quotation the same way as the purchase handler. The
        /// difference is that the heading carries the set price chosen by fPQuotation.cbPriceType,
        /// and its Number is m_dNumInput. Item lines still carry no price, and the same decimal
        /// checks and Item numbering apply.
        /// </summary>
        private void OKFromQuotationD()
        {
            int ii = 0;
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyAdapter;
            DataSet tempDataSet = new System.Data.DataSet();

            string sError = "";
            long lPSN_No = 0;
            long lPN_No = 0;
            string sPN_Name = "";
            decimal dPN_Number;
            dPN_Number = 0;
            string sLUnit;
            decimal dNumPerLUnit, dTempSellPrice;
            dTempSellPrice = 0;
            DateTime dCTime = System.DateTime.Now;

            long lItem = 1;
            DataRow[] oRow = null;
            long lN = 0;
            DataRow nRow = null;
            bool bAllowDecimal = false;
            bool bCanAdd = true;

            string sPN_ProductCode = "";
            string sPN_Barcode = "";

            string sPSN_Name = "";
            string sPSN_Barcode = "";

            decimal dProductSetDetailPrice1;
            dProductSetDetailPrice1 = 0;
            decimal dProductSetDetailPrice2;
            dProductSetDetailPrice2 = 0;
            decimal dProductSetDetailPrice3;
            dProductSetDetailPrice3 = 0;
            decimal dProductSetDetailPrice4;
            dProductSetDetailPrice4 = 0;
            decimal dProductSetDetailPrice5;
            dProductSetDetailPrice5 = 0;

            string sProductSetDetailPrice1 = dProductSetDetailPrice1.ToString(myClass.GetDecimalPlacesFormatString());

            decimal dProductSetDetailPriceBD;
            dProductSetDetailPriceBD = 0;
            decimal dProductSetNumber;
            dProductSetNumber = 0;

            string sDoItemUnit = "";
            string sProductColorName = "";
            string sProductSizeName = "";

            // The set count is read once and used for every selected set.
            dProductSetNumber = m_dNumInput;

            MyConnection.Open();
            //------------- เพิ่มสินค้า ID, รหัส, ชื่อ ทีละรายการอยู่ใน ProductSet ที่ต้องการ --------------
            for (ii = 0; ii < dtGProductSet.SelectedItems.Count; ii++)
            {
                lPSN_No = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PSN"].Value);
                sPSN_Barcode = "";
                if (!(ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex].IsNull("Barcode")))
                {
                    sPSN_Barcode = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Barcode"].Value).TrimEnd();
                }
                sPSN_Name = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Name"].Value).TrimEnd();
                // All five set prices are read so that the price type can choose one below.
                dProductSetDetailPrice1 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price1"].Value);
                dProductSetDetailPrice2 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price2"].Value);
                dProductSetDetailPrice3 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price3"].Value);
                dProductSetDetailPrice4 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price4"].Value);
                dProductSetDetailPrice5 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price5"].Value);

                sDoItemUnit = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Unit"].Value).TrimEnd();

                // The price type index on the quotation screen chooses Price1 to Price5 (index 0
                // to 4). Any other index leaves the value chosen for the previous selected set, or
                // 0 for the first set.
                if (fPQuotation.cbPriceType.SelectedIndex == 0)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice1;
                }
                else if (fPQuotation.cbPriceType.SelectedIndex == 1)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice2;
                }
                else if (fPQuotation.cbPriceType.SelectedIndex == 2)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice3;
                }
                else if (fPQuotation.cbPriceType.SelectedIndex == 3)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice4;
                }
                else if (fPQuotation.cbPriceType.SelectedIndex == 4)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice5;
                }

                // Reset for each set so that one rejection does not carry over.
                bCanAdd = true;

                // Same item query as the purchase handler, ordered by the item's place in the set.
                MyCommand.CommandText =
                    "SELECT ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.Productcode) AS 'ProductCode',"
                    + "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
                    + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',"
                    + "ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,"
                    + "Product.Price1 AS 'SellPrice',Product.AllowDecimal "
                    + "FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN"
                    + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                    + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                    + "WHERE ProductSetDetail.PSN = " + lPSN_No.ToString() + " "
                    + "ORDER BY ProductSetDetail.ITEM ASC"
                    ;
                //--- สร้าง tempDataSet ให้เท่ากับขนาดของ DataSet ของ Grid Detail ที่ต้องการ เพื่อเตรียมใช่ในการ For loop เพิ่ม Detail ---
                MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                MyAdapter.SelectCommand = MyCommand;
                tempDataSet.Clear();
                MyAdapter.Fill(tempDataSet, "Temp");
                MyAdapter.Dispose();

                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                //     ดังนั้น Process นี้ ทำแค่การเพิ่มรายการสินค้าในหน้าจอเล็กน้อย ยังไม่ทำใน Data จริง
                for (lItem = 0; lItem < tempDataSet.Tables["Temp"].Rows.Count & bCanAdd; lItem++)
                {
                    lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Item"]);
                    lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["PN"]);
                    sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductCode"]).TrimEnd();
                    sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Barcode"]).TrimEnd();
                    sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Name"]).TrimEnd();
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"] == System.DBNull.Value))
                    {
                        sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"] == System.DBNull.Value))
                    {
                        sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Number"]);
                    sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["LUnit"]).TrimEnd();
                    dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["NumSPerLUnit"]);
                    dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["SellPrice"]);
                    if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["AllowDecimal"]) == 0)
                    {
                        bAllowDecimal = false;
                    }
                    else
                    {
                        bAllowDecimal = true;
                    }
                    if (!bAllowDecimal)
                    {
                        if (myClass.IsInteger(dPN_Number) == false)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่อยู่ในชุดสินค้า = " + dPN_Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนมีทศนิยม"
                                + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                        if (bCanAdd)
                        {
                            if (myClass.IsInteger(dNumPerLUnit) == false)
                            {
                                bCanAdd = false;
                                sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name;
                                sError = sError + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของสินค้า = " + sLUnit + " (จำนวนต่อหน่วยเล็ก = " + dNumPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")\nซึ่งเป็นจำนวนมีทศนิยม";
                                sError = sError + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                            }
                        }
                    }
                    if (bCanAdd)
                    {
                        if (bAllowDecimal)
                        {
                            // Only lines already in QuotationD are checked, including lines added
                            // for earlier sets in this call.
                            oRow = QuotationDDataSet.Tables["QuotationD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = false");
                        }
                        else
                        {
                            oRow = QuotationDDataSet.Tables["QuotationD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = true");
                        }
                        if (oRow.Length > 0)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nจึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                    }
                }
                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                if (bCanAdd)
                {
                    // The next Item number is one above the highest one in the quotation, or 1
                    // when it is empty.
                    oRow = QuotationDDataSet.Tables["QuotationD"].Select("", "Item DESC");
                    lItem = 1;
                    if (oRow.Length != 0)
                    {
                        lItem = 1 + System.Convert.ToInt32(oRow[0]["Item"]);
                    }
                    // Item lines are written with PriceBD, Price and discounts at 0 and the
                    // product's Price1 as SellPrice.
                    for (long zIndex = 0; zIndex < tempDataSet.Tables["Temp"].Rows.Count; zIndex++)
                    {
                        lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Item"]);
                        lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["PN"]);
                        sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductCode"]).TrimEnd();
                        sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Barcode"]).TrimEnd();
                        sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Name"]).TrimEnd();
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"] == System.DBNull.Value))
                        {
                            sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sProductColorName = "";
                        }
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"] == System.DBNull.Value))
                        {
                            sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sProductSizeName = "";
                        }
                        dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Number"]);
                        sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["LUnit"]).TrimEnd();
                        dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["NumSPerLUnit"]);
                        dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["SellPrice"]);
                        if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["AllowDecimal"]) == 0)
                        {
                            bAllowDecimal = false;
                        }
                        else
                        {
                            bAllowDecimal = true;
                        }
                        // Like the purchase item lines, these rows share the set's Item and keep
                        // the item's set order in SItem.
                        nRow = QuotationDDataSet.Tables["QuotationD"].NewRow();
                        nRow["Type"] = 1;
                        nRow["Item"] = lItem;
                        nRow["SItem"] = lN;
                        nRow["LineText"] = null;
                        nRow["PN"] = lPN_No;
                        nRow["ProductCode"] = sPN_ProductCode;
                        nRow["Barcode"] = sPN_Barcode;
                        nRow["Name"] = sPN_Name;
                        nRow["ProductColorName"] = sProductColorName;
                        nRow["ProductSizeName"] = sProductSizeName;
                        nRow["Number"] = dPN_Number;
                        nRow["LUnit"] = sLUnit;
                        nRow["NumSPerLUnit"] = dNumPerLUnit;
                        nRow["PriceBD"] = 0;
                        nRow["DiscountCash"] = 0;
                        nRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                        nRow["DiscountP"] = 0;
                        nRow["Price"] = 0;
                        nRow["SellPrice"] = dTempSellPrice;
                        nRow["AllowDecimal"] = bAllowDecimal;
                        QuotationDDataSet.Tables["QuotationD"].Rows.Add(nRow);
                    }
                    nRow = QuotationDDataSet.Tables["QuotationD"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["SItem"] = 0;
                    nRow["LineText"] = sPSN_Name;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    // In a quotation the heading line carries the chosen set price as PriceBD,
                    // Price and SumPrice. Its Number is the entered set count, and its item lines
                    // stay at price 0.
                    nRow["Number"] = dProductSetNumber;
                    nRow["LUnit"] = sDoItemUnit;
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = dProductSetDetailPriceBD;
                    nRow["DiscountCash"] = 0;
                    nRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    nRow["DiscountP"] = 0;
                    nRow["Price"] = dProductSetDetailPriceBD;
                    nRow["SumPrice"] = dProductSetDetailPriceBD;
                    nRow["SellPrice"] = 0;
                    nRow["AllowDecimal"] = false;
                    QuotationDDataSet.Tables["QuotationD"].Rows.Add(nRow);

                    // The visible row sets Price1 to Price5, MinPrice and the NumPrice columns to
                    // 0. The sell and sales-order handlers copy the five set prices instead.
                    nRow = fPQuotation.ProductDataSet.Tables["Product"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Name"] = sPSN_Name;
                    nRow["ProductColorName"] = "";
                    nRow["ProductSizeName"] = "";
                    nRow["Number"] = dProductSetNumber;
                    nRow["LUnit"] = sDoItemUnit;
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = dProductSetDetailPriceBD;
                    nRow["DiscountCash"] = 0;
                    nRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    nRow["DiscountP"] = 0;
                    nRow["Price"] = dProductSetDetailPriceBD;
                    nRow["SumPrice"] = dProductSetDetailPriceBD;
                    nRow["SellPrice"] = 0;
                    nRow["AllowDecimal"] = false;
                    nRow["Price1"] = 0;
                    nRow["Price2"] = 0;
                    nRow["Price3"] = 0;
                    nRow["Price4"] = 0;
                    nRow["Price5"] = 0;
                    nRow["MinPrice"] = 0;
                    nRow["NumPrice2"] = 0;
                    nRow["NumPrice3"] = 0;
                    nRow["NumPrice4"] = 0;
                    nRow["NumPrice5"] = 0;
                    // A CustomerPrice of −1 is written on every set heading added to the
                    // quotation, sell and sales-order screens.
                    nRow["CustomerPrice"] = -1;
                    fPQuotation.ProductDataSet.Tables["Product"].Rows.Add(nRow);

                    // Widths are refitted, and the cursor then moves to the new last row.
                    fPQuotation.dtGProduct.AutoSizeColumns();
                    //ปรับ cursor ของ Grid ให้อยู่ในรายการสุดท้ายที่เพิ่มเสมอ
                    fPQuotation.dtGProduct.Row = fPQuotation.dtGProduct.RowCount - 1;
                    // The count label reads the row count of fPQuotation.dtGProductSet.
                    fPQuotation.lbNumberItems.Text = fPQuotation.dtGProductSet.RowCount.ToString() + " รายการ";
                } //--- end เพิ่มรายการสินค้าลงหน้าจอ (ปิด)
                else
                {
                    System.Windows.Forms.MessageBox.Show(sError, "Warning message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            // Closed once, after every selected set has been handled.
            MyConnection.Close();
        }

        /// <summary>
        /// Double-click edits in management mode when the right allows it, and picks the set in the
        /// other modes.
        /// </summary>
        private void dtGProductSet_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (iMode == 0)
            {
                if (m_bCanEditCancelProductSet)
                {
                    btEditClick();
                }
            }
            else
            {
                // Picking by double-click always returns to the name box, even in modes 5 and 6.
                // Pressing Enter closes the form in those modes instead.
                OKClick();
                tbName.Focus();
                tbName.SelectAll();
            }
        }

        /// <summary>
        /// Adds each selected set as one label row to fPPrintBarcode.BarcodeDataSet. The set's ID
        /// goes into PN, the set unit text into LUnit, and Price1 to Price3 and the comment are
        /// copied from the grid. No item lines are added, and the set's items are not read.
        /// </summary>
        private void OKFromPrintBarcodeProduct()
        {
            int ii = 0;
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            DateTime dCTime = System.DateTime.Now;

            DataRow[] oRow = null;
            decimal dPrice1;
            dPrice1 = 0;
            decimal dPrice2;
            dPrice2 = 0;
            decimal dPrice3;
            dPrice3 = 0;
            long lPSN_No = 0;
            string sPSN_Name = "";
            string sPSN_Barcode = "";
            string sPSN_Comment = "";

            MyConnection.Open();
            //------------- เพิ่มสินค้า ID, รหัส, ชื่อ ทีละรายการอยู่ใน ProductSet ที่ต้องการ --------------
            for (ii = 0; ii < dtGProductSet.SelectedItems.Count; ii++)
            {
                // Only PSN and name are read before the duplicate check. The other values are read
                // only for sets that pass it.
                lPSN_No = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PSN"].Value);
                sPSN_Name = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Name"].Value).TrimEnd();

                // A set is added to the barcode list only once. An existing row with the same PN
                // and the set unit text blocks a second copy. New rows always start with a
                // quantity of 1.
                oRow = fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].Select("PN = " + lPSN_No.ToString() + " AND LUnit = 'ชุด'");
                if (oRow.Length == 0)
                {
                    // Convert.ToString turns DBNull into an empty string, so a set with no barcode
                    // gets an empty Barcode here.
                    sPSN_Barcode = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Barcode"].Value).TrimEnd();
                    dPrice1 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price1"].Value);
                    dPrice2 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price2"].Value);
                    dPrice3 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price3"].Value);
                    sPSN_Comment = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Comment"].Value).TrimEnd();

                    DataRow nRow = null;
                    nRow = fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].NewRow();
                    // PN holds the set's PSN. Together with the set unit text in LUnit, this is
                    // how the duplicate check finds set rows.
                    nRow["PN"] = lPSN_No;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Name"] = sPSN_Name;
                    nRow["SN"] = "";
                    nRow["Number"] = 1;
                    nRow["LUnit"] = "ชุด";
                    nRow["NumSPerLUnit"] = 1;
                    nRow["Price1"] = dPrice1;
                    nRow["Price2"] = dPrice2;
                    nRow["Price3"] = dPrice3;
                    nRow["Comment"] = sPSN_Comment;
                    fPPrintBarcode.BarcodeDataSet.Tables["Barcode"].Rows.Add(nRow);
                    // The barcode grid is resized after each row it receives. Its count label is
                    // updated once, after all selected sets are processed.
                    fPPrintBarcode.dtG01.AutoSizeColumns();
                }
            } //--- end เพิ่มรายการสินค้าลงหน้าจอ (ปิด)
            MyConnection.Close();
            // The label is updated once, from the barcode grid's row count after all rows are
            // added.
            fPPrintBarcode.lbNumberItems.Text = fPPrintBarcode.dtG01.RowCount.ToString() + " รายการ";
        }
        /// <summary>
        /// Adds the selected sets to the sale. For each set it picks the list price from
        /// fPSell.cbPriceType and checks the items as the purchase handler does. It then appends
        /// one item line per product with stock, alert, group, brand and point data, a priced
        /// heading line with the member discount, and a heading row on fPSell.ProductDataSet. Item
        /// lines carry no price, so the heading's Price and SumPrice carry the set's amount.
        /// </summary>
        private void OKFromSellProduct()
        {
            int ii = 0;
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyReader;
            SqlDataAdapter MyAdapter;
            DataSet tempDataSet = new System.Data.DataSet();

            string sError = "";
            long lPSN_No = 0;
            long lPN_No = 0;
            string sPN_Name = "";
            decimal dPN_Number;
            dPN_Number = 0;
            string sLUnit;
            decimal dNumPerLUnit, dTempSellPrice;
            dTempSellPrice = 0;
            DateTime dCTime = System.DateTime.Now;

            long lItem = 1;
            DataRow[] oRow = null;
            long lN = 0;
            DataRow nRow = null;
            bool bAllowDecimal = false;
            bool bCanAdd = true;

            string sPN_ProductCode = "";
            string sPN_Barcode = "";

            string sPSN_Name = "";
            string sPSN_Barcode = "";
            // Picture name of the current set, copied to the visible heading row below.
            string sPSN_PicName = "";

            decimal dProductSetDetailPrice1;
            dProductSetDetailPrice1 = 0;
            decimal dProductSetDetailPrice2;
            dProductSetDetailPrice2 = 0;
            decimal dProductSetDetailPrice3;
            dProductSetDetailPrice3 = 0;
            decimal dProductSetDetailPrice4;
            dProductSetDetailPrice4 = 0;
            decimal dProductSetDetailPrice5;
            dProductSetDetailPrice5 = 0;
            decimal dProductSetDetailPriceBD;
            dProductSetDetailPriceBD = 0;
            decimal dProductSetNumber;
            dProductSetNumber = 0;
            string sDoItemUnit = "";

            long lProductGroupID = 0;
            long lBrandID = 0;
            decimal dNumStock;
            dNumStock = 0;
            bool bActiveMin = false;
            decimal dMinNumber;
            dMinNumber = 0;
            bool bCanCollectPoint = false;
            decimal dPointPerSUnit;
            dPointPerSUnit = 0;
            string sProductColorName = "";
            string sProductSizeName = "";
            // VatStatus is true on every line this handler adds.
            bool bVatStatus = true;

            // The set count is read once and used for every selected set.
            dProductSetNumber = m_dNumInput;

            MyConnection.Open();
            //------------- เพิ่มสินค้า ID, รหัส, ชื่อ ทีละรายการอยู่ใน ProductSet ที่ต้องการ --------------
            for (ii = 0; ii < dtGProductSet.SelectedItems.Count; ii++)
            {
                lPSN_No = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PSN"].Value);
                sPSN_Barcode = "";
                if (!(ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex].IsNull("Barcode")))
                {
                    sPSN_Barcode = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Barcode"].Value).TrimEnd();
                }
                sPSN_Name = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Name"].Value).TrimEnd();
                dProductSetDetailPrice1 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price1"].Value);
                dProductSetDetailPrice2 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price2"].Value);
                dProductSetDetailPrice3 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price3"].Value);
                dProductSetDetailPrice4 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price4"].Value);
                dProductSetDetailPrice5 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price5"].Value);

                sDoItemUnit = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Unit"].Value).TrimEnd();

                // The sell screen's price type index chooses Price1 to Price5 in the same way as
                // the quotation screen.
                if (fPSell.cbPriceType.SelectedIndex == 0)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice1;
                }
                else if (fPSell.cbPriceType.SelectedIndex == 1)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice2;
                }
                else if (fPSell.cbPriceType.SelectedIndex == 2)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice3;
                }
                else if (fPSell.cbPriceType.SelectedIndex == 3)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice4;
                }
                else if (fPSell.cbPriceType.SelectedIndex == 4)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice5;
                }

                // PicName is carried to the sell screen's heading row, or an empty string when the
                // column is null.
                if (!(ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex].IsNull("PicName")))
                {
                    sPSN_PicName = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PicName"].Value).TrimEnd();
                }
                else
                {
                    sPSN_PicName = "";
                }

                bCanAdd = true;

                // This query also returns each product's group, brand, point flag and points,
                // which go onto the item lines.
                MyCommand.CommandText =
                    "SELECT ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.Productcode) AS 'ProductCode',"
                    + "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
                    + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',"
                    + "ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,"
                    + "Product.Price1 AS 'SellPrice',Product.AllowDecimal,Product.GroupID,Product.BrandID,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point "
                    + "FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN"
                    + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                    + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                    + "WHERE ProductSetDetail.PSN = " + lPSN_No.ToString() + " "
                    + "ORDER BY ProductSetDetail.ITEM ASC"
                    ;
                //--- สร้าง tempDataSet ให้เท่ากับขนาดของ DataSet ของ Grid Detail ที่ต้องการ เพื่อเตรียมใช่ในการ For loop เพิ่ม Detail ---
                MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                MyAdapter.SelectCommand = MyCommand;
                tempDataSet.Clear();
                MyAdapter.Fill(tempDataSet, "Temp");
                MyAdapter.Dispose();

                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                //     ดังนั้น Process นี้ ทำแค่การเพิ่มรายการสินค้าในหน้าจอเล็กน้อย ยังไม่ทำใน Data จริง
                for (lItem = 0; lItem < tempDataSet.Tables["Temp"].Rows.Count & bCanAdd; lItem++)
                {
                    lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Item"]);
                    lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["PN"]);
                    sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductCode"]).TrimEnd();
                    sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Barcode"]).TrimEnd();
                    sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Name"]).TrimEnd();
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"] == System.DBNull.Value))
                    {
                        sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"] == System.DBNull.Value))
                    {
                        sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Number"]);
                    sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["LUnit"]).TrimEnd();
                    dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["NumSPerLUnit"]);
                    dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["SellPrice"]);
                    if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["AllowDecimal"]) == 0)
                    {
                        bAllowDecimal = false;
                    }
                    else
                    {
                        bAllowDecimal = true;
                    }
                    if (!bAllowDecimal)
                    {
                        if (myClass.IsInteger(dPN_Number) == false)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่อยู่ในชุดสินค้า = " + dPN_Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนมีทศนิยม"
                                + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                        if (bCanAdd)
                        {
                            if (myClass.IsInteger(dNumPerLUnit) == false)
                            {
                                bCanAdd = false;
                                sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name;
                                sError = sError + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของสินค้า = " + sLUnit + " (จำนวนต่อหน่วยเล็ก = " + dNumPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")\nซึ่งเป็นจำนวนมีทศนิยม";
                                sError = sError + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                            }
                        }
                    }
                    if (bCanAdd)
                    {
                        if (bAllowDecimal)
                        {
                            oRow = SellDDataSet.Tables["SellD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = false");
                        }
                        else
                        {
                            oRow = SellDDataSet.Tables["SellD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = true");
                        }
                        if (oRow.Length > 0)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nจึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                    }
                }
                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                if (bCanAdd)
                {
                    // The new Item number is one above the highest in SellD, or 1 when the sale is
                    // empty.
                    oRow = SellDDataSet.Tables["SellD"].Select("", "Item DESC");
                    lItem = 1;
                    if (oRow.Length != 0)
                    {
                        lItem = 1 + System.Convert.ToInt32(oRow[0]["Item"]);
                    }
                    for (long zIndex = 0; zIndex < tempDataSet.Tables["Temp"].Rows.Count; zIndex++)
                    {
                        lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Item"]);
                        lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["PN"]);
                        sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductCode"]).TrimEnd();
                        sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Barcode"]).TrimEnd();
                        sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Name"]).TrimEnd();
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"] == System.DBNull.Value))
                        {
                            sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sProductColorName = "";
                        }
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"] == System.DBNull.Value))
                        {
                            sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sProductSizeName = "";
                        }
                        dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Number"]);
                        sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["LUnit"]).TrimEnd();
                        dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["NumSPerLUnit"]);
                        dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["SellPrice"]);
                        lProductGroupID = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["GroupID"]);
                        lBrandID = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["BrandID"]);
                        if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["AllowDecimal"]) == 0)
                        {
                            bAllowDecimal = false;
                        }
                        else
                        {
                            bAllowDecimal = true;
                        }
                        // CanCollectPoint comes back as a bit because of the CAST in the query.
                        bCanCollectPoint = System.Convert.ToBoolean(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["CanCollectPoint"]);
                        dPointPerSUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Point"]);
                        // dNumStock, dNS and dS start at 0 for every item.
                        dNumStock = 0;
                        decimal dNS = 0;
                        decimal dS = 0;
                        // Stock is read from the database only when negative stock is not allowed
                        // or the sell screen shows stock. Otherwise the three stock values stay 0.
                        if (!myClass.bCanUseStockNegative || fPSell.iSellShowNumStock == 1)
                        {
                            // Counts stock rows of this branch and product whose CanUseTime is no
                            // later than the end of the sell screen's date, written as
                            // month-day-year followed by 23:59:59.99.
                            MyCommand.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN="
                                + lPN_No.ToString() + " AND CanUseTime<='" + (fPSell.dpDate.Value.Month) + "-" + fPSell.dpDate.Value.Day + "-" + fPSell.dpDate.Value.Year + " 23:59:59.99'";
                            MyReader = MyCommand.ExecuteReader();
                            if (MyReader.Read())
                            {
                                if (!MyReader.IsDBNull(0))
                                {
                                    // The three sums are rounded to the configured decimal places
                                    // through a text round trip. If the total is null, all three
                                    // stay 0.
                                    dNumStock = System.Convert.ToDecimal((MyReader.GetDecimal(0)).ToString(myClass.GetDecimalPlacesFormatString()));
                                    dNS = System.Convert.ToDecimal((MyReader.GetDecimal(1)).ToString(myClass.GetDecimalPlacesFormatString()));
                                    dS = System.Convert.ToDecimal((MyReader.GetDecimal(2)).ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }
                            // The reader shares the connection with the next Fill, so it is closed
                            // before any other command runs on it.
                            MyReader.Close();
                        }

                        // When the screen does not show stock, bActiveMin and dMinNumber are not
                        // recomputed, so they keep the values from the previous item, starting at
                        // false and 0.
                        if (fPSell.iSellShowNumStock == 1)
                        {
                            dMinNumber = myClass.GetNumAlert(lPN_No, myClass.BranchNumber);
                            // A result of −1 from GetNumAlert means the product has no minimum
                            // alert. The line is then marked inactive with a minimum of 0.
                            if (dMinNumber == -1)
                            {
                                bActiveMin = false;
                                dMinNumber = 0;
                            }
                            else
                            {
                                bActiveMin = true;
                            }
                        }

                        nRow = SellDDataSet.Tables["SellD"].NewRow();
                        nRow["Type"] = 1;
                        nRow["Item"] = lItem;
                        nRow["SItem"] = lN;
                        nRow["LineText"] = null;
                        nRow["PN"] = lPN_No;
                        nRow["ProductCode"] = sPN_ProductCode;
                        nRow["Barcode"] = sPN_Barcode;
                        nRow["Name"] = sPN_Name;
                        nRow["ProductColorName"] = sProductColorName;
                        nRow["ProductSizeName"] = sProductSizeName;
                        nRow["Number"] = dPN_Number;
                        nRow["LUnit"] = sLUnit;
                        nRow["NumSPerLUnit"] = dNumPerLUnit;
                        nRow["PriceBD"] = 0;
                        nRow["DiscountCash"] = 0;
                        nRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                        nRow["DiscountP"] = 0;
                        nRow["Price"] = 0;
                        nRow["SellPrice"] = dTempSellPrice;
                        // Each item line carries its own stock totals and alert values. The
                        // heading line below keeps these at 0.
                        nRow["NumStock"] = dNumStock;
                        nRow["NumStockNS"] = dNS;
                        nRow["NumStockS"] = dS;
                        nRow["AllowDecimal"] = bAllowDecimal;
                        nRow["ProductGroupID"] = lProductGroupID;
                        nRow["BrandID"] = lBrandID;
                        nRow["ActiveMin"] = bActiveMin;
                        nRow["MinNumber"] = dMinNumber;
                        nRow["CanCollectPoint"] = bCanCollectPoint;
                        nRow["PointPerSUnit"] = dPointPerSUnit;
                        nRow["VatStatus"] = bVatStatus;
                        SellDDataSet.Tables["SellD"].Rows.Add(nRow);
                    }

                    decimal dDiscountP;
                    dDiscountP = 0;
                    // Only member levels 1 to 3 get a discount, taken from MDiscountP1 to
                    // MDiscountP3 of the selected set. Any other level leaves it at 0.
                    if (fPSell.m_lMemberLevel == 1)
                    {
                        if (System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP1"].Value) > dDiscountP)
                        {
                            dDiscountP = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP1"].Value);
                        }
                    }
                    else if (fPSell.m_lMemberLevel == 2)
                    {
                        if (System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP2"].Value) > dDiscountP)
                        {
                            dDiscountP = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP2"].Value);
                        }
                    }
                    else if (fPSell.m_lMemberLevel == 3)
                    {
                        if (System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP3"].Value) > dDiscountP)
                        {
                            dDiscountP = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP3"].Value);
                        }
                    }
                    // The set line's unit price is the chosen list price minus the member discount
                    // percent. For example, a price of 250.00 with a 10 percent discount gives 250
                    // × (100 − 10) / 100 = 225.00. The discount is always zero or more, because it
                    // only replaces the starting 0 when the column value is larger.
                    dTempSellPrice = dProductSetDetailPriceBD * ((100 - dDiscountP) / 100);
                    // When OTHER005 is 0, the unit price is rounded to the configured decimal
                    // places before it is multiplied by the quantity. Otherwise the unrounded
                    // price is used. For example, 99.995 rounds to 100.00 at two places, and 3
                    // sets then give 300.00 instead of 299.985 → 299.99. The unit price is rounded
                    // again afterwards in either case, so only SumPrice differs between the two
                    // settings.
                    if (iCalculateAccurateSumPriceLine == 0)
                    {
                        dTempSellPrice = System.Convert.ToDecimal(dTempSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                    decimal dSumPrice;
                    dSumPrice = dTempSellPrice * dProductSetNumber;
                    // The text round trip rounds the line total to the configured decimal places,
                    // so the stored SumPrice matches what the grid shows.
                    dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    dTempSellPrice = System.Convert.ToDecimal(dTempSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                    // The heading line is added after its item lines and shares their Item, with
                    // SItem 0 and PN 0.
                    nRow = SellDDataSet.Tables["SellD"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["SItem"] = 0;
                    nRow["LineText"] = sPSN_Name;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Number"] = dProductSetNumber;
                    nRow["LUnit"] = sDoItemUnit;
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = dProductSetDetailPriceBD;
                    nRow["DiscountCash"] = 0;
                    // DiscountPString shows the discount percent formatted to the configured
                    // decimal places.
                    nRow["DiscountPString"] = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    nRow["DiscountP"] = dDiscountP;
                    nRow["Price"] = dTempSellPrice;
                    nRow["SumPrice"] = dSumPrice;
                    nRow["SellPrice"] = 0;
                    nRow["NumStock"] = 0;
                    nRow["NumStockNS"] = 0;
                    nRow["NumStockS"] = 0;
                    nRow["AllowDecimal"] = false;
                    nRow["ProductGroupID"] = 0;
                    nRow["BrandID"] = 0;
                    nRow["ActiveMin"] = false;
                    nRow["MinNumber"] = 0;
                    // The heading is marked as able to collect points, with 0 points per unit.
                    nRow["CanCollectPoint"] = true;
                    nRow["PointPerSUnit"] = 0;
                    // The sell heading line records its PSN so that the set can be traced from the
                    // line. Its own stock and points fields stay 0.
                    nRow["PSN"] = lPSN_No;
                    nRow["VatStatus"] = bVatStatus;
                    SellDDataSet.Tables["SellD"].Rows.Add(nRow);

                    // The visible heading row copies the five set prices and PicName along with
                    // the computed price and total.
                    nRow = fPSell.ProductDataSet.Tables["Product"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Name"] = sPSN_Name;
                    nRow["ProductColorName"] = "";
                    nRow["ProductSizeName"] = "";
                    nRow["Number"] = dProductSetNumber;
                    nRow["LUnit"] = sDoItemUnit;
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = dProductSetDetailPriceBD;
                    nRow["DiscountCash"] = 0;
                    nRow["DiscountPString"] = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    nRow["DiscountP"] = dDiscountP;
                    nRow["Price"] = dTempSellPrice;
                    nRow["SumPrice"] = dSumPrice;
                    nRow["SellPrice"] = 0;
                    nRow["NumStock"] = 0;
                    nRow["NumStockNS"] = 0;
                    nRow["NumStockS"] = 0;
                    nRow["AllowDecimal"] = false;
                    nRow["ActiveMin"] = false;
                    nRow["MinNumber"] = 0;
                    nRow["CanCollectPoint"] = true;
                    nRow["PointPerSUnit"] = 0;
                    nRow["Price1"] = dProductSetDetailPrice1;
                    nRow["Price2"] = dProductSetDetailPrice2;
                    nRow["Price3"] = dProductSetDetailPrice3;
                    nRow["Price4"] = dProductSetDetailPrice4;
                    nRow["Price5"] = dProductSetDetailPrice5;
                    nRow["MinPrice"] = 0;
                    nRow["NumPrice2"] = 0;
                    nRow["NumPrice3"] = 0;
                    nRow["NumPrice4"] = 0;
                    nRow["NumPrice5"] = 0;
                    nRow["CustomerPrice"] = -1;
                    nRow["VatStatus"] = bVatStatus;
                    nRow["PicName"] = sPSN_PicName;
                    fPSell.ProductDataSet.Tables["Product"].Rows.Add(nRow);

                    fPSell.dtGProduct.AutoSizeColumns();
                    //ปรับ cursor ของ Grid ให้อยู่ในรายการสุดท้ายที่เพิ่มเสมอ
                    fPSell.dtGProduct.Row = fPSell.dtGProduct.RowCount - 1;
                    // This count label reads the calling screen's dtGProductSet, not the product
                    // grid whose cursor was just moved.
                    fPSell.lbNumberItems.Text = fPSell.dtGProductSet.RowCount.ToString() + " รายการ";
                    // The last-input label shows the set name and set count, for example x 2.00 at
                    // two decimal places.
                    fPSell.lbLastInputItem.Text = "เพิ่มสินค้าชุด -> " + sPSN_Name + " x " + dProductSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ชุด";
                } //--- end เพิ่มรายการสินค้าลงหน้าจอ (ปิด)
                else
                {
                    System.Windows.Forms.MessageBox.Show(sError, "Warning message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            // Closed once, after every selected set has been handled.
            MyConnection.Close();
        }
        /// <summary>
        /// Works like the sell handler, but for fPSalesOrder and SalesOrderDDataSet. It uses the
        /// same checks, stock and alert reads, member discount and OTHER005 rounding. The
        /// differences are that item lines carry only NumStock and that the visible heading row
        /// gets no PicName.
        /// </summary>
        private void OKFromSalesOrderProduct()
        {
            int ii = 0;
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyReader;
            SqlDataAdapter MyAdapter;
            DataSet tempDataSet = new System.Data.DataSet();

            string sError = "";
            long lPSN_No = 0;
            long lPN_No = 0;
            string sPN_Name = "";
            decimal dPN_Number;
            dPN_Number = 0;
            string sLUnit;
            decimal dNumPerLUnit, dTempSellPrice;
            dTempSellPrice = 0;
            DateTime dCTime = System.DateTime.Now;

            long lItem = 1;
            DataRow[] oRow = null;
            long lN = 0;
            DataRow nRow = null;
            bool bAllowDecimal = false;
            bool bCanAdd = true;

            string sPN_ProductCode = "";
            string sPN_Barcode = "";

            string sPSN_Name = "";
            string sPSN_Barcode = "";

            decimal dProductSetDetailPrice1;
            dProductSetDetailPrice1 = 0;
            decimal dProductSetDetailPrice2;
            dProductSetDetailPrice2 = 0;
            decimal dProductSetDetailPrice3;
            dProductSetDetailPrice3 = 0;
            decimal dProductSetDetailPrice4;
            dProductSetDetailPrice4 = 0;
            decimal dProductSetDetailPrice5;
            dProductSetDetailPrice5 = 0;
            decimal dProductSetDetailPriceBD;
            dProductSetDetailPriceBD = 0;
            decimal dProductSetNumber;
            dProductSetNumber = 0;
            string sDoItemUnit = "";

            long lProductGroupID = 0;
            long lBrandID = 0;
            decimal dNumStock;
            dNumStock = 0;
            bool bActiveMin = false;
            decimal dMinNumber;
            dMinNumber = 0;
            bool bCanCollectPoint = false;
            decimal dPointPerSUnit;
            dPointPerSUnit = 0;
            string sProductColorName = "";
            string sProductSizeName = "";
            bool bVatStatus = true;

            // The set count is read once and used for every selected set.
            dProductSetNumber = m_dNumInput;

            MyConnection.Open();
            //------------- เพิ่มสินค้า ID, รหัส, ชื่อ ทีละรายการอยู่ใน ProductSet ที่ต้องการ --------------
            for (ii = 0; ii < dtGProductSet.SelectedItems.Count; ii++)
            {
                lPSN_No = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PSN"].Value);
                sPSN_Barcode = "";
                if (!(ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).RowIndex].IsNull("Barcode")))
                {
                    sPSN_Barcode = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Barcode"].Value).TrimEnd();
                }
                sPSN_Name = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Name"].Value).TrimEnd();
                dProductSetDetailPrice1 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price1"].Value);
                dProductSetDetailPrice2 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price2"].Value);
                dProductSetDetailPrice3 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price3"].Value);
                dProductSetDetailPrice4 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price4"].Value);
                dProductSetDetailPrice5 = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Price5"].Value);

                sDoItemUnit = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["Unit"].Value).TrimEnd();

                // fPSalesOrder.cbPriceType chooses Price1 to Price5 by index 0 to 4. Any other
                // index keeps the price of the previous set, or 0 for the first set.
                if (fPSalesOrder.cbPriceType.SelectedIndex == 0)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice1;
                }
                else if (fPSalesOrder.cbPriceType.SelectedIndex == 1)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice2;
                }
                else if (fPSalesOrder.cbPriceType.SelectedIndex == 2)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice3;
                }
                else if (fPSalesOrder.cbPriceType.SelectedIndex == 3)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice4;
                }
                else if (fPSalesOrder.cbPriceType.SelectedIndex == 4)
                {
                    dProductSetDetailPriceBD = dProductSetDetailPrice5;
                }

                bCanAdd = true;

                // Same item query as the sell handler, including group, brand and point columns.
                MyCommand.CommandText =
                    "SELECT ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.Productcode) AS 'ProductCode',"
                    + "RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
                    + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',"
                    + "ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,"
                    + "Product.Price1 AS 'SellPrice',Product.AllowDecimal,Product.GroupID,Product.BrandID,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point "
                    + "FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN"
                    + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                    + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                    + "WHERE ProductSetDetail.PSN = " + lPSN_No.ToString() + " "
                    + "ORDER BY ProductSetDetail.ITEM ASC"
                    ;
                //--- สร้าง tempDataSet ให้เท่ากับขนาดของ DataSet ของ Grid Detail ที่ต้องการ เพื่อเตรียมใช่ในการ For loop เพิ่ม Detail ---
                MyAdapter = new System.Data.SqlClient.SqlDataAdapter();
                MyAdapter.SelectCommand = MyCommand;
                tempDataSet.Clear();
                MyAdapter.Fill(tempDataSet, "Temp");
                MyAdapter.Dispose();

                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                //     ดังนั้น Process นี้ ทำแค่การเพิ่มรายการสินค้าในหน้าจอเล็กน้อย ยังไม่ทำใน Data จริง
                for (lItem = 0; lItem < tempDataSet.Tables["Temp"].Rows.Count & bCanAdd; lItem++)
                {
                    lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Item"]);
                    lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["PN"]);
                    sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductCode"]).TrimEnd();
                    sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Barcode"]).TrimEnd();
                    sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Name"]).TrimEnd();
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"] == System.DBNull.Value))
                    {
                        sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"] == System.DBNull.Value))
                    {
                        sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["Number"]);
                    sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["LUnit"]).TrimEnd();
                    dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["NumSPerLUnit"]);
                    dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["SellPrice"]);
                    if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(lItem)]["AllowDecimal"]) == 0)
                    {
                        bAllowDecimal = false;
                    }
                    else
                    {
                        bAllowDecimal = true;
                    }
                    if (!bAllowDecimal)
                    {
                        if (myClass.IsInteger(dPN_Number) == false)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่อยู่ในชุดสินค้า = " + dPN_Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนมีทศนิยม"
                                + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                        if (bCanAdd)
                        {
                            if (myClass.IsInteger(dNumPerLUnit) == false)
                            {
                                bCanAdd = false;
                                sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name;
                                sError = sError + "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของสินค้า = " + sLUnit + " (จำนวนต่อหน่วยเล็ก = " + dNumPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")\nซึ่งเป็นจำนวนมีทศนิยม";
                                sError = sError + "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                            }
                        }
                    }
                    if (bCanAdd)
                    {
                        if (bAllowDecimal)
                        {
                            oRow = SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = false");
                        }
                        else
                        {
                            oRow = SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN = " + lPN_No.ToString() + " AND AllowDecimal = true");
                        }
                        if (oRow.Length > 0)
                        {
                            bCanAdd = false;
                            sError = "สินค้าชุด ID = " + lPSN_No.ToString() + "\nชื่อสินค้าชุด = " + sPSN_Name + "\n\nในชุดนี้มีสินค้า ID = " + lPN_No.ToString() + "\nชื่อสินค้า = " + sPN_Name
                                + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nจึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";
                        }
                    }
                }
                //------------ ตรวจสอบ และ เพิ่มรายการสินค้าในหน้าจอเล็กน้อย ---------------
                if (bCanAdd)
                {
                    // The new Item number is one above the highest in SalesOrderD, or 1 when the
                    // order is empty.
                    oRow = SalesOrderDDataSet.Tables["SalesOrderD"].Select("", "Item DESC");
                    lItem = 1;
                    if (oRow.Length != 0)
                    {
                        lItem = 1 + System.Convert.ToInt32(oRow[0]["Item"]);
                    }
                    for (long zIndex = 0; zIndex < tempDataSet.Tables["Temp"].Rows.Count; zIndex++)
                    {
                        lN = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Item"]);
                        lPN_No = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["PN"]);
                        sPN_ProductCode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductCode"]).TrimEnd();
                        sPN_Barcode = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Barcode"]).TrimEnd();
                        sPN_Name = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Name"]).TrimEnd();
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"] == System.DBNull.Value))
                        {
                            sProductColorName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sProductColorName = "";
                        }
                        if (!(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"] == System.DBNull.Value))
                        {
                            sProductSizeName = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sProductSizeName = "";
                        }
                        dPN_Number = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Number"]);
                        sLUnit = System.Convert.ToString(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["LUnit"]).TrimEnd();
                        dNumPerLUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["NumSPerLUnit"]);
                        dTempSellPrice = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["SellPrice"]);
                        lProductGroupID = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["GroupID"]);
                        lBrandID = System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["BrandID"]);
                        if (System.Convert.ToInt32(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["AllowDecimal"]) == 0)
                        {
                            bAllowDecimal = false;
                        }
                        else
                        {
                            bAllowDecimal = true;
                        }
                        bCanCollectPoint = System.Convert.ToBoolean(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["CanCollectPoint"]);
                        dPointPerSUnit = System.Convert.ToDecimal(tempDataSet.Tables["Temp"].Rows[Convert.ToInt32(zIndex)]["Point"]);
                        dNumStock = 0;
                        // Only the total Number is taken here. Unlike the sell screen, the sales
                        // order lines carry no NS and S stock columns.
                        if (!myClass.bCanUseStockNegative || fPSalesOrder.iSellShowNumStock == 1)
                        {
                            // Uses the same branch, product and end-of-day date rule as the sell
                            // handler, with the sales order's own date.
                            MyCommand.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN="
                                + lPN_No.ToString() + " AND CanUseTime<='" + (fPSalesOrder.dpDate.Value.Month) + "-" + fPSalesOrder.dpDate.Value.Day + "-" + fPSalesOrder.dpDate.Value.Year + " 23:59:59.99'";
                            MyReader = MyCommand.ExecuteReader();
                            if (MyReader.Read())
                            {
                                if (!MyReader.IsDBNull(0))
                                {
                                    dNumStock = System.Convert.ToDecimal((MyReader.GetDecimal(0)).ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }
                            // The reader is closed before the next command runs on this
                            // connection.
                            MyReader.Close();
                        }

                        // As on the sell screen, the alert values are recomputed only when the
                        // order screen shows stock.
                        if (fPSalesOrder.iSellShowNumStock == 1)
                        {
                            dMinNumber = myClass.GetNumAlert(lPN_No, myClass.BranchNumber);
                            if (dMinNumber == -1)
                            {
                                bActiveMin = false;
                                dMinNumber = 0;
                            }
                            else
                            {
                                bActiveMin = true;
                            }
                        }

                        nRow = SalesOrderDDataSet.Tables["SalesOrderD"].NewRow();
                        nRow["Type"] = 1;
                        nRow["Item"] = lItem;
                        nRow["SItem"] = lN;
                        nRow["LineText"] = null;
                        nRow["PN"] = lPN_No;
                        nRow["ProductCode"] = sPN_ProductCode;
                        nRow["Barcode"] = sPN_Barcode;
                        nRow["Name"] = sPN_Name;
                        nRow["ProductColorName"] = sProductColorName;
                        nRow["ProductSizeName"] = sProductSizeName;
                        nRow["Number"] = dPN_Number;
                        nRow["LUnit"] = sLUnit;
                        nRow["NumSPerLUnit"] = dNumPerLUnit;
                        nRow["PriceBD"] = 0;
                        nRow["DiscountCash"] = 0;
                        nRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                        nRow["DiscountP"] = 0;
                        nRow["Price"] = 0;
                        nRow["SellPrice"] = dTempSellPrice;
                        nRow["NumStock"] = dNumStock;
                        nRow["AllowDecimal"] = bAllowDecimal;
                        nRow["ProductGroupID"] = lProductGroupID;
                        nRow["BrandID"] = lBrandID;
                        nRow["ActiveMin"] = bActiveMin;
                        nRow["MinNumber"] = dMinNumber;
                        nRow["CanCollectPoint"] = bCanCollectPoint;
                        nRow["PointPerSUnit"] = dPointPerSUnit;
                        nRow["VatStatus"] = bVatStatus;
                        // Item lines are written with price fields at 0 and their own stock, alert
                        // and point data.
                        SalesOrderDDataSet.Tables["SalesOrderD"].Rows.Add(nRow);
                    }

                    decimal dDiscountP;
                    dDiscountP = 0;
                    // Member levels 1 to 3 choose MDiscountP1 to MDiscountP3. Any other level
                    // means no discount.
                    if (fPSalesOrder.m_lMemberLevel == 1)
                    {
                        if (System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP1"].Value) > dDiscountP)
                        {
                            dDiscountP = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP1"].Value);
                        }
                    }
                    else if (fPSalesOrder.m_lMemberLevel == 2)
                    {
                        if (System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP2"].Value) > dDiscountP)
                        {
                            dDiscountP = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP2"].Value);
                        }
                    }
                    else if (fPSalesOrder.m_lMemberLevel == 3)
                    {
                        if (System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP3"].Value) > dDiscountP)
                        {
                            dDiscountP = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["MDiscountP3"].Value);
                        }
                    }
                    // This uses the same member-discount formula as the sell screen. For example,
                    // 250.00 at 10 percent gives 225.00 per set.
                    dTempSellPrice = dProductSetDetailPriceBD * ((100 - dDiscountP) / 100);
                    // OTHER005 decides whether the unit price is rounded before the line total is
                    // computed. This is the same rule as on the sell screen, so a sales order and
                    // a sale of the same sets give the same totals.
                    if (iCalculateAccurateSumPriceLine == 0)
                    {
                        dTempSellPrice = System.Convert.ToDecimal(dTempSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                    decimal dSumPrice;
                    dSumPrice = dTempSellPrice * dProductSetNumber;
                    dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    dTempSellPrice = System.Convert.ToDecimal(dTempSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                    // The heading carries the list price, discount, unit price and rounded total
                    // for the whole set count.
                    nRow = SalesOrderDDataSet.Tables["SalesOrderD"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["SItem"] = 0;
                    nRow["LineText"] = sPSN_Name;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Number"] = dProductSetNumber;
                    nRow["LUnit"] = sDoItemUnit;
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = dProductSetDetailPriceBD;
                    nRow["DiscountCash"] = 0;
                    nRow["DiscountPString"] = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    nRow["DiscountP"] = dDiscountP;
                    nRow["Price"] = dTempSellPrice;
                    nRow["SumPrice"] = dSumPrice;
                    nRow["SellPrice"] = 0;
                    nRow["NumStock"] = 0;
                    nRow["AllowDecimal"] = false;
                    nRow["ProductGroupID"] = 0;
                    nRow["BrandID"] = 0;
                    nRow["ActiveMin"] = false;
                    nRow["MinNumber"] = 0;
                    nRow["CanCollectPoint"] = true;
                    nRow["PointPerSUnit"] = 0;
                    // The sales order heading keeps the PSN of its set, as the sell heading does.
                    nRow["PSN"] = lPSN_No;
                    nRow["VatStatus"] = bVatStatus;
                    SalesOrderDDataSet.Tables["SalesOrderD"].Rows.Add(nRow);

                    // The visible heading row copies the five set prices along with the computed
                    // price and total.
                    nRow = fPSalesOrder.ProductDataSet.Tables["Product"].NewRow();
                    nRow["Type"] = 1;
                    nRow["Item"] = lItem;
                    nRow["PN"] = 0;
                    nRow["ProductCode"] = "";
                    nRow["Barcode"] = sPSN_Barcode;
                    nRow["Name"] = sPSN_Name;
                    nRow["ProductColorName"] = "";
                    nRow["ProductSizeName"] = "";
                    nRow["Number"] = dProductSetNumber;
                    nRow["LUnit"] = sDoItemUnit;
                    nRow["NumSPerLUnit"] = 1;
                    nRow["PriceBD"] = dProductSetDetailPriceBD;
                    nRow["DiscountCash"] = 0;
                    nRow["DiscountPString"] = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    nRow["DiscountP"] = dDiscountP;
                    nRow["Price"] = dTempSellPrice;
                    nRow["SumPrice"] = dSumPrice;
                    nRow["SellPrice"] = 0;
                    nRow["NumStock"] = 0;
                    nRow["AllowDecimal"] = false;
                    nRow["ActiveMin"] = false;
                    nRow["MinNumber"] = 0;
                    nRow["CanCollectPoint"] = true;
                    nRow["PointPerSUnit"] = 0;
                    nRow["Price1"] = dProductSetDetailPrice1;
                    nRow["Price2"] = dProductSetDetailPrice2;
                    nRow["Price3"] = dProductSetDetailPrice3;
                    nRow["Price4"] = dProductSetDetailPrice4;
                    nRow["Price5"] = dProductSetDetailPrice5;
                    nRow["MinPrice"] = 0;
                    nRow["NumPrice2"] = 0;
                    nRow["NumPrice3"] = 0;
                    nRow["NumPrice4"] = 0;
                    nRow["NumPrice5"] = 0;
                    nRow["CustomerPrice"] = -1;
                    nRow["VatStatus"] = bVatStatus;
                    fPSalesOrder.ProductDataSet.Tables["Product"].Rows.Add(nRow);

                    fPSalesOrder.dtGProduct.AutoSizeColumns();
                    //ปรับ cursor ของ Grid ให้อยู่ในรายการสุดท้ายที่เพิ่มเสมอ
                    fPSalesOrder.dtGProduct.Row = fPSalesOrder.dtGProduct.RowCount - 1;
                    // The count label reads the row count of fPSalesOrder.dtGProductSet.
                    fPSalesOrder.lbNumberItems.Text = fPSalesOrder.dtGProductSet.RowCount.ToString() + " รายการ";
                } //--- end เพิ่มรายการสินค้าลงหน้าจอ (ปิด)
                else
                {
                    System.Windows.Forms.MessageBox.Show(sError, "Warning message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            // Closed once, after every selected set has been handled.
            MyConnection.Close();
        }
        /// <summary>
        /// Loads the current row's picture and reshapes the picture box to fit it inside the saved
        /// frame. An empty PicName or an unreadable file clears the box.
        /// </summary>
        private void ShowPicture()
        {
            // A picture is shown only when exactly one set is selected. With several selected, the
            // previous picture stays.
            if (dtGProductSet.SelectedItems.Count == 1)
            {
                // Convert.ToString gives an empty string for a null PicName, which is then handled
                // like an empty name.
                string sProductImageFilePath = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PicName"].Value).TrimEnd();
                if (sProductImageFilePath != "")
                {
                    int lW, lH;
                    System.Drawing.Image oImage = null;
                    bool bNormalImage = true;
                    //--- ถ้า Path ขึ้นต้นด้วย '\' ให้อ่านไฟล์จากตำแหน่ง ZenviTraPath ---
                    if (sProductImageFilePath[0] == '\\')
                    {
                        try
                        {
                            // Substring(1) drops the leading backslash before the name is joined
                            // to myClass.ZenviTraPath. For example, \pic\a.jpg becomes
                            // ZenviTraPath followed by pic\a.jpg.
                            oImage = System.Drawing.Image.FromFile(myClass.ZenviTraPath + sProductImageFilePath.Substring(1));
                        }
                        catch (Exception)
                        {
                            bNormalImage = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Other names are passed as they are, so they may be absolute or
                            // relative to the current directory.
                            oImage = System.Drawing.Image.FromFile(sProductImageFilePath);
                        }
                        catch (Exception)
                        {
                            bNormalImage = false;
                        }
                    }

                    if (bNormalImage)
                    {
                        lW = oImage.Width;
                        lH = oImage.Height;
                        //--- max image size ---
                        double lCheckRatio = System.Convert.ToDouble(lW) / System.Convert.ToDouble(lH);
                        // The picture is fitted inside the frame saved at load time, keeping the
                        // image's own aspect ratio. If the image is relatively wider than the
                        // frame, the width is fixed to the frame width. For example, with a
                        // 224×182 frame (ratio ≈ 1.23), an 800×400 image becomes 224×112.
                        if (iFRatio <= lCheckRatio)
                        {
                            pbPicture.Width = iFW;
                            // The int cast truncates. For example, an 800×401 image in a 224-wide
                            // frame gets a height of 401 × 224 / 800 = 112.28, which becomes 112.
                            pbPicture.Height = (int)(((double)lH * (double)iFW) / (double)lW);
                            pbPicture.Location = new System.Drawing.Point(iFX, pbPicture.Location.Y);
                        }
                        else
                        {
                            // For an image taller than the frame, the height is fixed instead and
                            // the picture is centred horizontally. For example, a 300×600 image in
                            // a 224×182 frame becomes 91×182 and is shifted (224 − 91) / 2 = 66
                            // pixels right of the frame's left edge.
                            pbPicture.Width = (int)(((double)lW * (double)iFH) / (double)lH);
                            pbPicture.Height = iFH;
                            pbPicture.Location = new System.Drawing.Point(iFX + (int)((iFW - pbPicture.Width) / 2d), pbPicture.Location.Y);
                        }
                        // The image is set only after the box has its new size and position.
                        pbPicture.Image = oImage;
                    }
                    else
                    {
                        ClearPicture();
                    }
                }
                else
                {
                    ClearPicture();
                }
            }
        }

        /// <summary>
        /// This restores the frame to the size and position saved at load, so the next image is
        /// fitted from the same starting box.
        /// </summary>
        private void ClearPicture()
        {
            pbPicture.Image = null;
            pbPicture.Location = new System.Drawing.Point(iFX, pbPicture.Location.Y);
            pbPicture.Width = iFW;
            pbPicture.Height = iFH;
        }

        /// <summary>
        /// Enter on the group list moves to the status list, the next step in the chain of search
        /// fields.
        /// </summary>
        private void cbProductGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbStatus.Focus();
            }
        }

        /// <summary>
        /// Resizes the picture of each selected set and posts it as a JPEG to the configured
        /// website address, one set at a time. The checks run in order (address set, something
        /// selected, user confirms), and each runs only if the previous one passed. The final box
        /// shows success, or the error that stopped the process.
        /// </summary>
        private void btUploadPictures_Click(object sender, EventArgs e)
        {
            // One WebClient serves every upload in the loop.
            WebClient myWebClient = new WebClient();

            bool bCompleted = true;
            string sMsg = "";
            string sImageFilePath = "";

            // lMaxWidthHeight is the height cap for uploaded pictures, in pixels.
            long lPSN = 0, lMaxWidthHeight = 300;
            int lWidth = 0, lHeight = 0;

            byte[] retdata;
            string sOriginalTitle = "";

            if (bCompleted)
            {
                // An empty upload address stops the whole upload before anything is read or sent.
                if (myClass.m_strAddressForUploadPictureToRestaurantWebsite == "")
                {
                    bCompleted = false;
                    sMsg = "ไม่สามารถ Upload ได้\nเนื่องจากยังไม่ได้ระบุที่อยู่สำหรับ Upload รูปขึ้น WebSite ร้านอาหาร !";
                }
            }

            if (bCompleted)
            {
                if (dtGProductSet.SelectedItems.Count == 0)
                {
                    bCompleted = false;
                    sMsg = "กรุณาเลือกรายการที่ต้องการ Upload Picture ก่อนกดปุ่ม Upload Pictures !";
                }
            }

            if (bCompleted)
            {
                // The default button is No, so pressing Enter on this prompt cancels. In that case
                // sMsg is emptied so that no error box follows.
                if (System.Windows.Forms.MessageBox.Show("คุณต้องการ Upload Pictures ของรายการสินค้าชุดที่เลือก\nไปยัง Website ใช่หรือไม่ ?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    bCompleted = false;
                    sMsg = "";
                }
            }

            if (bCompleted)
            {
                pbPercent.Visible = true;
                // The bar runs from 0 to the number of selected sets.
                pbPercent.Maximum = dtGProductSet.SelectedItems.Count;
                pbPercent.Minimum = 0;
                pbPercent.Value = 0;
                // The title is saved here so that the loop can show progress in it and restore it
                // afterwards.
                sOriginalTitle = this.Text;
                // The loop stops at the first failed upload, and the remaining selected sets are
                // not uploaded. Sets with no PicName, or whose file cannot be read, are skipped
                // without changing bCompleted, so they still count toward the success message.
                for (int ii = 0; ii < dtGProductSet.SelectedItems.Count && bCompleted; ii++)
                {
                    // The bar's maximum is the selection count but the value goes up to count − 1
                    // here. DoEvents lets the bar and the title repaint during the synchronous
                    // uploads.
                    pbPercent.Value = ii;
                    System.Windows.Forms.Application.DoEvents();
                    System.Drawing.Image oImage = null;
                    // PSN names the remote file and appears in the progress title.
                    lPSN = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PSN"].Value);
                    // A null PicName gives an empty path, so the set is skipped.
                    if (!(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PicName"].Value == System.DBNull.Value))
                    {
                        sImageFilePath = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.SelectedItems[ii].Position).Cells["PicName"].Value).TrimEnd();
                    }
                    else
                    {
                        sImageFilePath = "";
                    }
                    // The counter in the title is zero-based, so the first set shows as [0/n]. The
                    // original title is restored after the loop.
                    this.Text = "Upload Pictures ID : " + lPSN.ToString() + " [" + ii.ToString() + "/" + dtGProductSet.SelectedItems.Count.ToString() + "]";
                    if (sImageFilePath != "")
                    {
                        // Relative and absolute picture paths are resolved as in ShowPicture. An
                        // unreadable file skips the set.
                        if (sImageFilePath[0] == '\\')
                        {
                            try
                            {
                                oImage = System.Drawing.Image.FromFile(myClass.ZenviTraPath + sImageFilePath.Substring(1));
                            }
                            catch
                            {
                                oImage = null;
                            }
                        }
                        else
                        {
                            try
                            {
                                oImage = System.Drawing.Image.FromFile(sImageFilePath);
                            }
                            catch
                            {
                                oImage = null;
                            }
                        }

                        // An unreadable file leaves oImage null, so nothing is written or sent for
                        // that set.
                        if (oImage != null)
                        {
                            lWidth = oImage.Size.Width;
                            lHeight = oImage.Size.Height;
                            // Only the height is capped at 300 pixels, and the width is scaled in
                            // proportion. For example, 600×900 becomes 200×300. A wide image such
                            // as 1200×200 keeps its full size, because its height is already under
                            // the cap.
                            if (oImage.Size.Height > lMaxWidthHeight)
                            {
                                // This is integer arithmetic on the long and int operands, so the
                                // width is truncated, not rounded. For example, 300 × 1001 / 1500
                                // = 200.
                                lWidth = System.Convert.ToInt32(lMaxWidthHeight * oImage.Size.Width / oImage.Size.Height);
                                lHeight = System.Convert.ToInt32(lMaxWidthHeight);
                            }
                            System.Drawing.Bitmap newBitmap;
                            // The new bitmap has exactly the target size, and DrawImage scales the
                            // whole source image into it.
                            newBitmap = new System.Drawing.Bitmap(lWidth, lHeight);
                            System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo;
                            System.Drawing.Imaging.Encoder myEncoder;
                            System.Drawing.Imaging.EncoderParameter myEncoderParameter;
                            System.Drawing.Imaging.EncoderParameters myEncoderParameters;

                            using (System.Drawing.Graphics gg = System.Drawing.Graphics.FromImage(newBitmap))
                            {
                                gg.DrawImage(oImage, 0, 0, lWidth, lHeight);
                            }
                            // Get an ImageCodecInfo object that represents the JPEG codec.
                            myImageCodecInfo = GetEncoderInfo("image/jpeg");

                            // Create an Encoder object for the Quality parameter category.
                            myEncoder = System.Drawing.Imaging.Encoder.Quality;

                            // Create an EncoderParameters object with one EncoderParameter.
                            myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);

                            // Save the bitmap as a JPEG file with quality level 80.
                            myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, 80L);
                            // The single parameter sets JPEG quality 80, as built in the steps
                            // above.
                            myEncoderParameters.Param[0] = myEncoderParameter;
                            // Every selected set is written to the same temp.jpg in the current
                            // working directory, overwriting the previous one. Each file must be
                            // uploaded before the next set is processed.
                            newBitmap.Save("temp.jpg", myImageCodecInfo, myEncoderParameters);

                            try
                            {
                                myWebClient.Headers.Add("Content-Type", "binary/octet-stream");
                                // The remote file name is "ps" plus the set's PSN, so uploading
                                // the same set again replaces its picture under the same name.
                                retdata = myWebClient.UploadFile(myClass.m_strAddressForUploadPictureToRestaurantWebsite + "?TargetFileName=ps" + lPSN.ToString() + ".jpg", "POST", "temp.jpg");
                            }
                            catch (Exception Ex)
                            {
                                bCompleted = false;
                                sMsg = Ex.Message;
                            }
                        }
                    }
                }
                // The bar is hidden and the title restored whether the loop ended normally or
                // stopped on a failure.
                pbPercent.Value = 0;
                pbPercent.Visible = false;
                this.Text = sOriginalTitle;
            }
            // bCompleted is still true only when every check passed and no upload failed.
            if (bCompleted)
            {
                System.Windows.Forms.MessageBox.Show("Upload Picture Success.", "Success.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                if (sMsg != "")
                {
                    System.Windows.Forms.MessageBox.Show(sMsg, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// This finds the installed GDI+ encoder with the given MIME type. It returns null when
        /// none matches.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // The MIME type is compared with ==, an exact and case-sensitive match, and the first
            // encoder that matches is returned.
            int j;
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
    }
}
