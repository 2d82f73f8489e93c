/*
 * Lets a user build or change a product set: one ProductSet header row (name, barcode, five
 * prices, unit, three member discounts, group, picture, printer, comment, status) and an ordered
 * list of ProductSetDetail item rows keyed by PSN. Load fills the group and printer lists first.
 * In Add mode it then fetches an empty detail table and a preview PSN. In Edit mode it relies on
 * the caller having filled the controls, lbPSN, lGroupID and lPrinterID, and loads the existing
 * items for that PSN. Items live in ProductSetDetailDataSet, which is handed to the product picker
 * and the quantity editor so their changes show in this grid. OK runs MakeTrueValue and the
 * checks, then InsertData or EditData; a picture path in lbPicName is shown scaled inside the
 * frame captured at load.
 */
namespace ZenviTra
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;

    using System.Data.SqlClient;

    #endregion using

    /// <summary>
    /// Dialog for adding or editing a product set and its items. It writes the header and detail
    /// rows in one transaction and mirrors the result into the parent's ProductSet table.
    /// </summary>
    public class fProductSetAddEdit : Form
    {
        #region สร้างตัวแปร

        #region Public Variables

        /// <summary>
        /// Read on OK to choose between InsertData and EditData, by Load to set titles and visible
        /// controls, and by the comment field's Enter key. Must be set before the form is shown.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Owner form whose ProductSetDataSet table and dtGProductSet grid are updated after a
        /// successful commit. EditData writes into the table row behind the parent grid's current
        /// row, so that row must still be the set being edited when OK is pressed.
        /// </summary>
        public fProductSet fParent;
        /// <summary>
        /// Public so the caller can fill it before showing the form in Edit mode; Load copies its
        /// text into sOldBarcode for the later duplicate check.
        /// </summary>
        public TextBox tbBarcode;
        /// <summary>
        /// Written as both creator and updater number into header and detail rows, copied into the
        /// parent's COName and UOName as text, and passed on to the child dialogs.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Supplies the connection string, number formats, key filters, feature flags and unit
        /// list. Load uses it at once, so it must be assigned before the form loads.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Used only in Edit mode, where Load uses it directly as the printer combo's list
        /// position.
        /// </summary>
        public long lPrinterID = 0;
        /// <summary>
        /// Created with the form so it exists before Load. Its "ProductSetDetail" table feeds the
        /// grid and the save loops, and the same object is shared with fProduct and
        /// fProductSetDetailEdit.
        /// </summary>
        public DataSet ProductSetDetailDataSet = new DataSet();

        /// <summary>
        /// Display text for the extra row with ID 0 that Load puts at the top of the group list.
        /// </summary>
        public const string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        /// <summary>
        /// Text of list position 0 in cbPrinterID; choosing it saves PrinterID as NULL.
        /// </summary>
        public const string tAllPrinterID = "- ไม่ระบุ -";
        /// <summary>
        /// Holds the "ProductGroup" table bound to cbProductGroup: active groups from the database
        /// plus the inserted ID 0 row.
        /// </summary>
        public DataSet ProductGroupDataSet = new DataSet();
        /// <summary>
        /// Group ID the caller sets in Edit mode; Load selects the list entry with this value after
        /// the list is bound.
        /// </summary>
        public long lGroupID = 0;

        #endregion Public Variables

        #region Private Variables

        /// <summary>
        /// Barcode text as it stood when the Edit form loaded; EditData compares it with the
        /// current text, ignoring case, before running a duplicate lookup.
        /// </summary>
        private string sOldBarcode = "";

        #endregion Private Variables

        #region Variables

        /// <summary>
        /// Designer left position, width and height of pbPicture, captured once in Load so each
        /// later fit starts from the same frame rather than from the last resized box.
        /// </summary>
        private int iFX, iFW, iFH;
        /// <summary>
        /// Width divided by height of that frame. ShowPicture compares it with the image's ratio to
        /// decide whether the image fills the width or the height.
        /// </summary>
        private double iFRatio;

        #endregion Variables

        #endregion สร้างตัวแปร

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls only; myClass, fParent, iMode and the other public fields must be
        /// assigned after construction and before ShowDialog, because Load reads them.
        /// </summary>
        public fProductSetAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer component container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Holds the set number as text. InsertData, EditData and LoadProductSetDetail put this
        /// text straight into their SQL, so in Edit mode the caller must write the PSN here before
        /// Load runs.
        /// </summary>
        public System.Windows.Forms.Label lbPSN;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbPrice3;
        private System.Windows.Forms.CheckBox cbAutoGenCode;
        public System.Windows.Forms.TextBox tbPrice2;
        public System.Windows.Forms.TextBox tbPrice1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbName;
        /// <summary>
        /// Bound to ProductSetDetail. AllowEdit is off, so quantities change only through the edit
        /// dialog; multiple selection is what lets Delete remove several rows at once.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGProductSetDetail;
        /// <summary>
        /// Shows the detail row count as it was when the table was loaded, followed by "รายการ".
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label lbStatus;
        /// <summary>
        /// Checked saves Status = 1 and unchecked saves NULL; it is used only by EditData and is
        /// hidden in Add mode.
        /// </summary>
        public System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Editable combo, so the user may type a unit not in the list; after a successful save the
        /// typed name is registered through AddUnitName.
        /// </summary>
        public System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbProductPrice;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.TextBox tbPrice4;
        public System.Windows.Forms.TextBox tbPrice5;
        /// <summary>
        /// Drop-down list bound to the group table; SelectedValue is the group ID that both save
        /// methods write into the SQL text.
        /// </summary>
        public System.Windows.Forms.ComboBox cbProductGroup;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden unless picture use is enabled; ShowPicture resizes and moves it inside the frame
        /// saved in iFX, iFW and iFH.
        /// </summary>
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.PictureBox pbHelpHotProduct;
        public System.Windows.Forms.CheckBox cbHotProduct;
        /// <summary>
        /// Holds the picture path. A leading "\" marks a path under the program folder, any other
        /// text is a full path, and empty means no picture.
        /// </summary>
        public System.Windows.Forms.Label lbPicName;
        private System.Windows.Forms.Button btPicName;
        private System.Windows.Forms.Label lbHelpHotProduct;
        /// <summary>
        /// Holds six entries in a fixed order, so positions 1 to 5 equal the printer numbers saved
        /// to PrinterID.
        /// </summary>
        public System.Windows.Forms.ComboBox cbPrinterID;
        private System.Windows.Forms.Label lbPrinterID;
        public System.Windows.Forms.TextBox tbMDiscountP2;
        public System.Windows.Forms.TextBox tbMDiscountP1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox tbMDiscountP3;
        private System.Windows.Forms.Label label9;


        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Creates and places every control and wires its event handlers, including Load at the
        /// end. The Enter-key focus order is set in the KeyPress handlers, not by these tab
        /// indices.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPSN = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPrice3 = new System.Windows.Forms.TextBox();
            this.cbAutoGenCode = new System.Windows.Forms.CheckBox();
            this.tbPrice2 = new System.Windows.Forms.TextBox();
            this.tbPrice1 = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.dtGProductSetDetail = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gbProductPrice = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbPrice4 = new System.Windows.Forms.TextBox();
            this.tbPrice5 = new System.Windows.Forms.TextBox();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.pbHelpHotProduct = new System.Windows.Forms.PictureBox();
            this.cbHotProduct = new System.Windows.Forms.CheckBox();
            this.lbPicName = new System.Windows.Forms.Label();
            this.btPicName = new System.Windows.Forms.Button();
            this.lbHelpHotProduct = new System.Windows.Forms.Label();
            this.cbPrinterID = new System.Windows.Forms.ComboBox();
            this.lbPrinterID = new System.Windows.Forms.Label();
            this.tbMDiscountP3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbMDiscountP2 = new System.Windows.Forms.TextBox();
            this.tbMDiscountP1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSetDetail)).BeginInit();
            this.gbProductPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpHotProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPSN
            // 
            this.lbPSN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPSN.ForeColor = System.Drawing.Color.Green;
            this.lbPSN.Location = new System.Drawing.Point(895, 3);
            this.lbPSN.Name = "lbPSN";
            this.lbPSN.Size = new System.Drawing.Size(104, 23);
            this.lbPSN.TabIndex = 1;
            this.lbPSN.Text = "1";
            this.lbPSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbBarcode.Location = new System.Drawing.Point(236, 27);
            this.tbBarcode.MaxLength = 49;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(225, 22);
            this.tbBarcode.TabIndex = 5;
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(47, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(183, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Barcode";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPrice3
            // 
            this.tbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice3.ForeColor = System.Drawing.Color.Red;
            this.tbPrice3.Location = new System.Drawing.Point(470, 36);
            this.tbPrice3.MaxLength = 12;
            this.tbPrice3.Name = "tbPrice3";
            this.tbPrice3.Size = new System.Drawing.Size(120, 22);
            this.tbPrice3.TabIndex = 6;
            this.tbPrice3.Text = "0.00";
            this.tbPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice3.Leave += new System.EventHandler(this.tbPrice3_Leave);
            this.tbPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice3_KeyPress);
            this.tbPrice3.Enter += new System.EventHandler(this.tbPrice3_Enter);
            // 
            // cbAutoGenCode
            // 
            this.cbAutoGenCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAutoGenCode.Location = new System.Drawing.Point(467, 27);
            this.cbAutoGenCode.Name = "cbAutoGenCode";
            this.cbAutoGenCode.Size = new System.Drawing.Size(189, 22);
            this.cbAutoGenCode.TabIndex = 6;
            this.cbAutoGenCode.Text = "Auto &Generate Code";
            this.cbAutoGenCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAutoGenCode_KeyPress);
            this.cbAutoGenCode.CheckedChanged += new System.EventHandler(this.cbAutoGenCode_CheckedChanged);
            // 
            // tbPrice2
            // 
            this.tbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice2.ForeColor = System.Drawing.Color.Red;
            this.tbPrice2.Location = new System.Drawing.Point(347, 36);
            this.tbPrice2.MaxLength = 12;
            this.tbPrice2.Name = "tbPrice2";
            this.tbPrice2.Size = new System.Drawing.Size(120, 22);
            this.tbPrice2.TabIndex = 4;
            this.tbPrice2.Text = "0.00";
            this.tbPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice2.Leave += new System.EventHandler(this.tbPrice2_Leave);
            this.tbPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice2_KeyPress);
            this.tbPrice2.Enter += new System.EventHandler(this.tbPrice2_Enter);
            // 
            // tbPrice1
            // 
            this.tbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice1.ForeColor = System.Drawing.Color.Red;
            this.tbPrice1.Location = new System.Drawing.Point(224, 36);
            this.tbPrice1.MaxLength = 12;
            this.tbPrice1.Name = "tbPrice1";
            this.tbPrice1.Size = new System.Drawing.Size(120, 22);
            this.tbPrice1.TabIndex = 2;
            this.tbPrice1.Text = "0.00";
            this.tbPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice1.Leave += new System.EventHandler(this.tbPrice1_Leave);
            this.tbPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice1_KeyPress);
            this.tbPrice1.Enter += new System.EventHandler(this.tbPrice1_Enter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(891, 520);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(108, 32);
            this.btCancel.TabIndex = 39;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(763, 520);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(122, 32);
            this.btOK.TabIndex = 38;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(5, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(225, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "* Product Set &Name (ชื่อสินค้าชุด)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(763, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Product Set ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(236, 4);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(524, 22);
            this.tbName.TabIndex = 3;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // dtGProductSetDetail
            // 
            this.dtGProductSetDetail.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductSetDetail.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductSetDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProductSetDetail.AutoEdit = true;
            this.dtGProductSetDetail.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSetDetail.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGProductSetDetail.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProductSetDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGProductSetDetail.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProductSetDetail.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSetDetail.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSetDetail.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSetDetail.GroupByBoxVisible = false;
            this.dtGProductSetDetail.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProductSetDetail.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSetDetail.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGProductSetDetail.Location = new System.Drawing.Point(12, 321);
            this.dtGProductSetDetail.Name = "dtGProductSetDetail";
            this.dtGProductSetDetail.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductSetDetail.Size = new System.Drawing.Size(748, 198);
            this.dtGProductSetDetail.TabIndex = 34;
            this.dtGProductSetDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProductSetDetail.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductSetDetail_RowDoubleClick);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(649, 295);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(111, 23);
            this.lbNumberItems.TabIndex = 32;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(12, 296);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(241, 23);
            this.label5.TabIndex = 33;
            this.label5.Text = "Product Set Detai&l (รายการในสินค้าชุด)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Lavender;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(12, 520);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(155, 32);
            this.btAdd.TabIndex = 35;
            this.btAdd.Text = "&Add (เพิ่มสินค้าในชุด)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(347, 520);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(186, 32);
            this.btDelete.TabIndex = 37;
            this.btDelete.Text = "&Delete (ลบสินค้าออกจากชุด)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Lavender;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(173, 520);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(168, 32);
            this.btEdit.TabIndex = 36;
            this.btEdit.Text = "&Edit (แก้ไขจำนวนในชุด)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(39, 232);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(192, 22);
            this.label6.TabIndex = 28;
            this.label6.Text = "Com&ment (หมายเหตุ)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(236, 232);
            this.tbComment.MaxLength = 299;
            this.tbComment.Name = "tbComment";
            this.tbComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComment.Size = new System.Drawing.Size(764, 22);
            this.tbComment.TabIndex = 29;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(26, 256);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(204, 23);
            this.lbStatus.TabIndex = 30;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(236, 257);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 23);
            this.cbStatus.TabIndex = 31;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(356, 155);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(197, 23);
            this.label18.TabIndex = 14;
            this.label18.Text = "<- ถ้าไม่มีให้เลือกสามารถพิมพ์เข้าไปได้";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownWidth = 104;
            this.cbUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUnit.ForeColor = System.Drawing.Color.Brown;
            this.cbUnit.Location = new System.Drawing.Point(236, 154);
            this.cbUnit.MaxDropDownItems = 10;
            this.cbUnit.MaxLength = 10;
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(117, 24);
            this.cbUnit.TabIndex = 13;
            this.cbUnit.Enter += new System.EventHandler(this.cbUnit_Enter);
            this.cbUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUnit_KeyPress);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(61, 155);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(169, 23);
            this.label10.TabIndex = 12;
            this.label10.Text = "&Unit (หน่วย)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbProductPrice
            // 
            this.gbProductPrice.BackColor = System.Drawing.Color.Bisque;
            this.gbProductPrice.Controls.Add(this.label13);
            this.gbProductPrice.Controls.Add(this.label15);
            this.gbProductPrice.Controls.Add(this.label16);
            this.gbProductPrice.Controls.Add(this.label26);
            this.gbProductPrice.Controls.Add(this.label25);
            this.gbProductPrice.Controls.Add(this.label27);
            this.gbProductPrice.Controls.Add(this.tbPrice4);
            this.gbProductPrice.Controls.Add(this.tbPrice5);
            this.gbProductPrice.Controls.Add(this.tbPrice1);
            this.gbProductPrice.Controls.Add(this.tbPrice2);
            this.gbProductPrice.Controls.Add(this.tbPrice3);
            this.gbProductPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbProductPrice.Location = new System.Drawing.Point(12, 79);
            this.gbProductPrice.Name = "gbProductPrice";
            this.gbProductPrice.Size = new System.Drawing.Size(987, 74);
            this.gbProductPrice.TabIndex = 11;
            this.gbProductPrice.TabStop = false;
            this.gbProductPrice.Text = " Product Unit Price (ราคาหน่วยสินค้า)";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(225, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 18);
            this.label13.TabIndex = 1;
            this.label13.Text = "ราคาขาย 1";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(25, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(193, 20);
            this.label15.TabIndex = 0;
            this.label15.Text = "Pr&ice (ราคาขาย)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Location = new System.Drawing.Point(347, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 18);
            this.label16.TabIndex = 3;
            this.label16.Text = "ราคาขาย 2";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.Location = new System.Drawing.Point(716, 18);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 18);
            this.label26.TabIndex = 9;
            this.label26.Text = "ราคาขาย 5";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.Location = new System.Drawing.Point(470, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(120, 18);
            this.label25.TabIndex = 5;
            this.label25.Text = "ราคาขาย 3";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label27.Location = new System.Drawing.Point(593, 17);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(120, 18);
            this.label27.TabIndex = 7;
            this.label27.Text = "ราคาขาย 4";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tbPrice4
            // 
            this.tbPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice4.ForeColor = System.Drawing.Color.Red;
            this.tbPrice4.Location = new System.Drawing.Point(593, 36);
            this.tbPrice4.MaxLength = 12;
            this.tbPrice4.Name = "tbPrice4";
            this.tbPrice4.Size = new System.Drawing.Size(120, 22);
            this.tbPrice4.TabIndex = 8;
            this.tbPrice4.Text = "0.00";
            this.tbPrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice4.Leave += new System.EventHandler(this.tbPrice4_Leave);
            this.tbPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice4_KeyPress);
            this.tbPrice4.Enter += new System.EventHandler(this.tbPrice4_Enter);
            // 
            // tbPrice5
            // 
            this.tbPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice5.ForeColor = System.Drawing.Color.Red;
            this.tbPrice5.Location = new System.Drawing.Point(716, 37);
            this.tbPrice5.MaxLength = 12;
            this.tbPrice5.Name = "tbPrice5";
            this.tbPrice5.Size = new System.Drawing.Size(120, 22);
            this.tbPrice5.TabIndex = 10;
            this.tbPrice5.Text = "0.00";
            this.tbPrice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice5.Leave += new System.EventHandler(this.tbPrice5_Leave);
            this.tbPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice5_KeyPress);
            this.tbPrice5.Enter += new System.EventHandler(this.tbPrice5_Enter);
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.DropDownWidth = 104;
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.ForeColor = System.Drawing.Color.Brown;
            this.cbProductGroup.Location = new System.Drawing.Point(236, 51);
            this.cbProductGroup.MaxDropDownItems = 10;
            this.cbProductGroup.MaxLength = 9;
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(340, 24);
            this.cbProductGroup.TabIndex = 8;
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(8, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(222, 23);
            this.label4.TabIndex = 7;
            this.label4.Text = "Product Grou&p (กลุ่มสินค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbPicture
            // 
            this.pbPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPicture.Location = new System.Drawing.Point(763, 321);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(236, 198);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 30;
            this.pbPicture.TabStop = false;
            this.pbPicture.Visible = false;
            // 
            // pbHelpHotProduct
            // 
            this.pbHelpHotProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHelpHotProduct.Image = ZenviTra.Properties.Resources.HelpSmall;
            this.pbHelpHotProduct.Location = new System.Drawing.Point(728, 45);
            this.pbHelpHotProduct.Name = "pbHelpHotProduct";
            this.pbHelpHotProduct.Size = new System.Drawing.Size(32, 32);
            this.pbHelpHotProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHelpHotProduct.TabIndex = 64;
            this.pbHelpHotProduct.TabStop = false;
            this.pbHelpHotProduct.MouseLeave += new System.EventHandler(this.pbHelpHotProduct_MouseLeave);
            this.pbHelpHotProduct.MouseEnter += new System.EventHandler(this.pbHelpHotProduct_MouseEnter);
            // 
            // cbHotProduct
            // 
            this.cbHotProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHotProduct.Location = new System.Drawing.Point(620, 53);
            this.cbHotProduct.Name = "cbHotProduct";
            this.cbHotProduct.Size = new System.Drawing.Size(102, 23);
            this.cbHotProduct.TabIndex = 9;
            this.cbHotProduct.Text = "&Hot Product";
            this.cbHotProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPicName
            // 
            this.lbPicName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPicName.BackColor = System.Drawing.Color.Transparent;
            this.lbPicName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPicName.ForeColor = System.Drawing.Color.Green;
            this.lbPicName.Location = new System.Drawing.Point(236, 204);
            this.lbPicName.Name = "lbPicName";
            this.lbPicName.Size = new System.Drawing.Size(764, 26);
            this.lbPicName.TabIndex = 27;
            this.lbPicName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPicName.Visible = false;
            // 
            // btPicName
            // 
            this.btPicName.BackColor = System.Drawing.Color.SandyBrown;
            this.btPicName.Enabled = false;
            this.btPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPicName.Location = new System.Drawing.Point(13, 204);
            this.btPicName.Name = "btPicName";
            this.btPicName.Size = new System.Drawing.Size(217, 25);
            this.btPicName.TabIndex = 26;
            this.btPicName.Text = "Pic&ture Name (ไฟล์รูปภาพ)";
            this.btPicName.UseVisualStyleBackColor = false;
            this.btPicName.Visible = false;
            this.btPicName.Click += new System.EventHandler(this.btPicName_Click);
            // 
            // lbHelpHotProduct
            // 
            this.lbHelpHotProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHelpHotProduct.BackColor = System.Drawing.Color.Khaki;
            this.lbHelpHotProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHelpHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHelpHotProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHelpHotProduct.Location = new System.Drawing.Point(763, 45);
            this.lbHelpHotProduct.Name = "lbHelpHotProduct";
            this.lbHelpHotProduct.Size = new System.Drawing.Size(236, 72);
            this.lbHelpHotProduct.TabIndex = 10;
            this.lbHelpHotProduct.Visible = false;
            // 
            // cbPrinterID
            // 
            this.cbPrinterID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinterID.DropDownWidth = 104;
            this.cbPrinterID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinterID.ForeColor = System.Drawing.Color.Brown;
            this.cbPrinterID.Location = new System.Drawing.Point(711, 155);
            this.cbPrinterID.MaxDropDownItems = 10;
            this.cbPrinterID.MaxLength = 9;
            this.cbPrinterID.Name = "cbPrinterID";
            this.cbPrinterID.Size = new System.Drawing.Size(72, 24);
            this.cbPrinterID.TabIndex = 16;
            this.cbPrinterID.Visible = false;
            // 
            // lbPrinterID
            // 
            this.lbPrinterID.BackColor = System.Drawing.Color.Transparent;
            this.lbPrinterID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrinterID.Location = new System.Drawing.Point(604, 156);
            this.lbPrinterID.Name = "lbPrinterID";
            this.lbPrinterID.Size = new System.Drawing.Size(104, 21);
            this.lbPrinterID.TabIndex = 15;
            this.lbPrinterID.Text = "P&rinter ID";
            this.lbPrinterID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPrinterID.Visible = false;
            // 
            // tbMDiscountP3
            // 
            this.tbMDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMDiscountP3.ForeColor = System.Drawing.Color.Red;
            this.tbMDiscountP3.Location = new System.Drawing.Point(619, 180);
            this.tbMDiscountP3.MaxLength = 7;
            this.tbMDiscountP3.Name = "tbMDiscountP3";
            this.tbMDiscountP3.Size = new System.Drawing.Size(70, 22);
            this.tbMDiscountP3.TabIndex = 24;
            this.tbMDiscountP3.Text = "0";
            this.tbMDiscountP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMDiscountP3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMDiscountP3_KeyDown);
            this.tbMDiscountP3.Leave += new System.EventHandler(this.tbMDiscountP3_Leave);
            this.tbMDiscountP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMDiscountP3_KeyPress);
            this.tbMDiscountP3.Enter += new System.EventHandler(this.tbMDiscountP3_Enter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(511, 180);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 23);
            this.label9.TabIndex = 23;
            this.label9.Text = "(ส่วนลดสมาชิก 3)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMDiscountP2
            // 
            this.tbMDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMDiscountP2.ForeColor = System.Drawing.Color.Red;
            this.tbMDiscountP2.Location = new System.Drawing.Point(426, 180);
            this.tbMDiscountP2.MaxLength = 7;
            this.tbMDiscountP2.Name = "tbMDiscountP2";
            this.tbMDiscountP2.Size = new System.Drawing.Size(70, 22);
            this.tbMDiscountP2.TabIndex = 21;
            this.tbMDiscountP2.Text = "0";
            this.tbMDiscountP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMDiscountP2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMDiscountP2_KeyDown);
            this.tbMDiscountP2.Leave += new System.EventHandler(this.tbMDiscountP2_Leave);
            this.tbMDiscountP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMDiscountP2_KeyPress);
            this.tbMDiscountP2.Enter += new System.EventHandler(this.tbMDiscountP2_Enter);
            // 
            // tbMDiscountP1
            // 
            this.tbMDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMDiscountP1.ForeColor = System.Drawing.Color.Red;
            this.tbMDiscountP1.Location = new System.Drawing.Point(236, 180);
            this.tbMDiscountP1.MaxLength = 7;
            this.tbMDiscountP1.Name = "tbMDiscountP1";
            this.tbMDiscountP1.Size = new System.Drawing.Size(70, 22);
            this.tbMDiscountP1.TabIndex = 18;
            this.tbMDiscountP1.Text = "0";
            this.tbMDiscountP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMDiscountP1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMDiscountP1_KeyDown);
            this.tbMDiscountP1.Leave += new System.EventHandler(this.tbMDiscountP1_Leave);
            this.tbMDiscountP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMDiscountP1_KeyPress);
            this.tbMDiscountP1.Enter += new System.EventHandler(this.tbMDiscountP1_Enter);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(-7, 179);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(237, 23);
            this.label12.TabIndex = 17;
            this.label12.Text = "Membe&r Discount (ส่วนลดสมาชิก 1)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(498, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 23);
            this.label7.TabIndex = 22;
            this.label7.Text = "%";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(308, 179);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 23);
            this.label8.TabIndex = 19;
            this.label8.Text = "%";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(691, 180);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 23);
            this.label11.TabIndex = 25;
            this.label11.Text = "%";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(315, 180);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(105, 23);
            this.label14.TabIndex = 20;
            this.label14.Text = "(ส่วนลดสมาชิก 2)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fProductSetAddEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightCyan;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.tbMDiscountP3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbMDiscountP2);
            this.Controls.Add(this.tbMDiscountP1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbPrinterID);
            this.Controls.Add(this.lbPrinterID);
            this.Controls.Add(this.lbHelpHotProduct);
            this.Controls.Add(this.lbPicName);
            this.Controls.Add(this.btPicName);
            this.Controls.Add(this.pbHelpHotProduct);
            this.Controls.Add(this.cbHotProduct);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gbProductPrice);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cbUnit);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.dtGProductSetDetail);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbPSN);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbAutoGenCode);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "fProductSetAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Set Edit ( แก้ไขรายการสินค้าชุด )";
            this.Load += new System.EventHandler(this.fProductSetAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSetDetail)).EndInit();
            this.gbProductPrice.ResumeLayout(false);
            this.gbProductPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpHotProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Runs once before the form is shown. The printer list is filled before the Edit branch
        /// sets its index, and the group list is bound before the Edit branch sets SelectedValue;
        /// reordering these steps would break the selections.
        /// </summary>
        private void fProductSetAddEdit_Load(object sender, EventArgs e)
        {
            #region สร้างตัวแปร

            // Each method here creates its own connection and opens and closes it around its own
            // queries; this one is reused for the group query and the Add-mode schema query.
            System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand Comm = Conn.CreateCommand();

           
            // Used only for the extra "no group" row added to the group table.
            DataRow dRow;
            // Zero formatted with the program's decimal format fills the price and discount boxes
            // in Add mode.
            decimal ZERODecimal = 0; //Zero

            #endregion สร้างตัวแปร

            #region รับค่าเริ่มต้น

            // The frame size and ratio are captured before ShowPicture can resize the box, so
            // every later fit starts from the designer size.
            iFX = pbPicture.Location.X;
            iFW = pbPicture.Width;
            iFH = pbPicture.Height;
            iFRatio = (Double)iFW / (Double)iFH;

            // The wait cursor is shown while the group query runs and reset after the connection
            // closes.
            this.Cursor = Cursors.WaitCursor;
            Conn.Open();

            // Help in Hot Product
            lbHelpHotProduct.Text = "- Hot Product คือ สินค้าที่เน้นใช้ขายบ่อย\n  และเอาไว้ใช้กับจอสัมผัส โดยจะแสดงรูปสินค้า\n  เพื่อให้เลือกสินค้าที่จะขายได้ง่าย ๆ";
                        
            // Picture controls start hidden and the picture button disabled in the designer; this
            // flag is the only thing that turns them on.
            if (myClass.bCanUseProductPicture)
            {
                btPicName.Enabled = true;
                btPicName.Visible = true;
                lbPicName.Visible = true;
                pbPicture.Visible = true;
            }
            // When this flag is off the printer combo stays hidden at position 0, so an added set
            // gets PrinterID NULL.
            if (myClass.bCanUseRestaurant)
            {
                lbPrinterID.Visible = true;
                cbPrinterID.Visible = true;
            }

            // ProductGroup
            Comm.CommandText = "SELECT ProductGroup.ID,ProductGroup.Name FROM ProductGroup WHERE ProductGroup.Status IS NULL ORDER BY ProductGroup.Name ASC ";
            // Only groups whose Status is NULL are listed, sorted by name, so a group marked with
            // a status is not offered.
            try
            {
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = Comm;

                // Clearing first keeps a second load from appending rows twice.
                ProductGroupDataSet.Clear();
                sda.Fill(ProductGroupDataSet, "ProductGroup");
                sda.Dispose();

                // Insert ไม่ระบุกลุ่มสินค้า ที่แถว 0
                dRow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                // The ID 0 row is inserted at position 0 after the fill, so it stays first even
                // though the query sorts by name.
                dRow["ID"] = 0;
                dRow["Name"] = tProductGroupName;
                // Row 0 stands for "no group" with ID 0. GroupID is saved as 0 when it is chosen,
                // and the parent's GroupName is left empty.
                ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(dRow, 0);

                // ValueMember and DisplayMember are set before DataSource so the binding takes the
                // ID and Name columns at once.
                cbProductGroup.ValueMember = "ID";
                cbProductGroup.DisplayMember = "Name";
                cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                // Defaults to the "no group" row; the Edit branch overrides this with lGroupID.
                cbProductGroup.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                // The error is only shown; Load goes on to fill the units and printers.
                MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Conn.Close();
            this.Cursor = Cursors.Default;
            // Fills the unit list; in Add mode the text is then set to "ชุด" as the default unit.
            myClass.LoadUnitToComboBox(cbUnit);

            // Printer ID
            cbPrinterID.Items.Add(tAllPrinterID); 
            // Adds "1" to "5" after the "- ไม่ระบุ -" entry, giving six items with position equal
            // to printer number.
            for (Int32 iPrinter = 1; iPrinter <= 5; iPrinter++)
            {
                cbPrinterID.Items.Add(Convert.ToString(iPrinter));
            }
            // Starts with no printer selected.
            cbPrinterID.SelectedIndex = 0;

            // Mode 0 is Add; any other value is Edit. In Edit mode the caller fills the fields and
            // sets lGroupID and lPrinterID before showing the form.
            if (iMode == 0)
            {
                #region ค่าเริ่มต้น Add
                // Window title and OK button text are switched to their Add wording here; the
                // designer text is the Edit wording.
                this.Text = "Product Set Add ( เพิ่มรายการสินค้าชุด )";
                btOK.Text = "&OK (เพิ่ม)";
                cbUnit.Text = "ชุด";
                // Shows the highest PSN plus one as a preview; InsertData asks for the number
                // again at save time and writes it back here.
                lbPSN.Text = Convert.ToString(GetThisPSN());
                // Each price and discount box starts as zero in the program's decimal format, the
                // same format the leave handlers produce.
                tbPrice1.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());
                tbPrice2.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());
                tbPrice3.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());
                tbPrice4.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());
                tbPrice5.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());
                tbMDiscountP1.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());
                tbMDiscountP2.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());
                tbMDiscountP3.Text = ZERODecimal.ToString(myClass.GetDecimalPlacesFormatString());

                // Status (not in use) can only be set on an existing set, so it is hidden when
                // adding.
                cbStatus.Visible = false;
                // Hidden together with the checkbox, so the status row does not appear in Add
                // mode.
                lbStatus.Visible = false;

                this.Cursor = Cursors.WaitCursor;
                Conn.Open();

                // รับโครงสร้างของ ProductSetDetail
                Comm.CommandText = "SELECT TOP 1 ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductSetDetail.Number,ProductSetDetail.LUnit,ProductSetDetail.NumSPerLUnit FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID ";
                // Fills the table once to get its columns and types even though no rows are kept.
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.SelectCommand = Comm;

                    ProductSetDetailDataSet.Clear();
                    // TOP 1 with no WHERE only fetches the column schema. The rows are cleared
                    // next, so a new set starts with an empty, correctly typed table.
                    sda.Fill(ProductSetDetailDataSet, "ProductSetDetail");
                    sda.Dispose();
                    // The grid and the InsertData loop read this same table, so it must be empty
                    // before the user adds items.
                    ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Clear();

                    // dtGProductSetDetail
                    dtGProductSetDetail.SetDataBinding(ProductSetDetailDataSet, "ProductSetDetail");
                    // RetrieveStructure creates the grid columns from the bound table; the format,
                    // hide and caption steps that follow look those columns up by name.
                    dtGProductSetDetail.RetrieveStructure();
                    ChangeGridFormatProductSetDetail();
                    SetColumnColorProductSetDetail();
                    HideGridColumnProductSetDetail();
                    ChangeColumnCaptionProductSetDetail();

                    // Sizes columns to the header text, since the table is empty here.
                    dtGProductSetDetail.AutoSizeColumns();

                    // Shows "0 รายการ" because the rows were just cleared.
                    lbNumberItems.Text = ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The connection opened for the schema query is closed here whether or not the
                // query failed.
                Conn.Close();
                this.Cursor = Cursors.Default;
                #endregion ค่าเริ่มต้น Add
            }
            else
            {
                #region ค่าเริ่มต้น Edit
                // Edit wording for the title and button, matching the designer default.
                this.Text = "Product Set Edit ( แก้ไขรายการสินค้าชุด )";
                btOK.Text = "&OK (แก้ไข)";

                // lGroupID is cast to int before being used as SelectedValue.
                cbProductGroup.SelectedValue = (int)lGroupID;
                // Shows the picture named in lbPicName as filled in by the caller; the frame
                // values are already captured at this point.
                ShowPicture();

                // The original barcode is kept so EditData can skip the duplicate check when the
                // barcode is unchanged.
                sOldBarcode = tbBarcode.Text;
                // Loads the items for the PSN in lbPSN and binds and formats the grid in the same
                // way as the Add branch.
                LoadProductSetDetail();
                // Relies on list positions matching printer numbers: 0 selects "- ไม่ระบุ -" and 1
                // to 5 select that printer. A value outside 0 to 5 makes the assignment throw.
                cbPrinterID.SelectedIndex = Convert.ToInt32(lPrinterID);
                #endregion ค่าเริ่มต้น Edit
            }

            #endregion รับค่าเริ่มต้น

            // The form opens at the left edge of the screen after it is laid out.
            this.Left = 1;
        }

        #region Form Function

        /// <summary>
        /// Checks the virtual-key code in msg.WParam rather than keyData, so modifier keys held
        /// with Escape or Enter do not change the result.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control. Enter on the detail grid opens the quantity
            // editor instead of moving focus or submitting.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // Closing through this path needs no button press; Escape is caught here before
                // the focused control sees it.
                this.Close();
                return true;
            }
            if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                // Enter on any other control falls through to the base handling and the KeyPress
                // focus chain.
                if (dtGProductSetDetail.Focused)
                {
                    btEditClick();
                    return true;
                }
            }
            // Keys not handled above get the normal form processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Must run after RetrieveStructure, because it indexes grid columns by each DataColumn
        /// name.
        /// </summary>
        private void ChangeGridFormatProductSetDetail()
        {
            #region dtGProductSetDetail

            // Grid columns are formatted from each DataColumn's type. Integers get no decimals,
            // decimals use the program's format with commas, and dates are centred.
            foreach (DataColumn dc in ProductSetDetailDataSet.Tables["ProductSetDetail"].Columns)
            {
                // int type
                if (dc.DataType == System.Type.GetType("System.Int16") ||
                    dc.DataType == System.Type.GetType("System.Int32") ||
                    dc.DataType == System.Type.GetType("System.Int64"))
                {
                    // "N0" shows integers with group separators and no decimals, for example 1234
                    // as 1,234.
                    dtGProductSetDetail.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGProductSetDetail.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                // Decimal
                else if (dc.DataType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns use the program's decimal place setting with group
                    // separators, the same precision as the entry boxes.
                    dtGProductSetDetail.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProductSetDetail.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                // DateTime
                else if (dc.DataType == System.Type.GetType("System.DateTime"))
                {
                    // Dates show day, full month name, year and a bracketed time.
                    dtGProductSetDetail.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProductSetDetail.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }

            #endregion
        }

        private void SetColumnColorProductSetDetail()
        {
        }

        /// <summary>
        /// Runs after the columns exist and before captions are set; hiding does not remove the
        /// columns, so later lookups by name still work.
        /// </summary>
        private void HideGridColumnProductSetDetail()
        {
            #region ซ่อน dtGProductSetDetail  Column

            // สี ขนาด
            if (!myClass.bCanUseProductColorAndSize)
            {
                // Both color and size columns are hidden together when that feature is off.
                dtGProductSetDetail.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProductSetDetail.RootTable.Columns["ProductSizeName"].Visible = false;
            }

            #endregion
        }

        private void ChangeColumnCaptionProductSetDetail()
        {
            #region เปลี่ยน Caption ของ  dtGProductSetDetail

            // These column names must match the aliases in the detail SELECT statements, or the
            // lookups throw.
            dtGProductSetDetail.RootTable.Columns["Item"].Caption = "ลำดับ";
            // PN is the product number that the save loops write to ProductSetDetail.PN.
            dtGProductSetDetail.RootTable.Columns["PN"].Caption = "ID";
            dtGProductSetDetail.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProductSetDetail.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGProductSetDetail.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGProductSetDetail.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProductSetDetail.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProductSetDetail.RootTable.Columns["Number"].Caption = "จำนวน";
            // NumSPerLUnit is saved with each detail row in the same decimal format as Number.
            dtGProductSetDetail.RootTable.Columns["NumSPerLUnit"].Caption = "จน.หน่วยเล็ก/หน่วยใหญ่";
            dtGProductSetDetail.RootTable.Columns["LUnit"].Caption = "หน่วย";

            #endregion
        }

        /// <summary>
        /// Get PSN ในจังหวะนั้น
        /// </summary>
        /// <returns>Integer</returns>
        private int GetThisPSN()
        {
            #region สร้างตัวแปร

            // Opens its own connection, so the MAX query runs outside any transaction opened by
            // the caller.
            System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand Comm = Conn.CreateCommand();

            // Starting value used when the table has no rows.
            int ThisNumber = 1;

            #endregion สร้างตัวแปร

            // Get รหัสสุดท้าย

            Conn.Open();
            // MAX returns NULL on an empty table, so the first set gets 1. For example, if the
            // highest PSN is 41, this returns 42.
            Comm.CommandText = "SELECT MAX(PSN) FROM ProductSet";
            // The aggregate query returns one row; the loop reads it once.
            SqlDataReader thisDataReader = Comm.ExecuteReader();
            while (thisDataReader.Read())
            {
                if (!thisDataReader.IsDBNull(0))
                {
                    // The PSN column is read as a 32-bit integer.
                    ThisNumber = 1 + thisDataReader.GetInt32(0);
                }
            }
            thisDataReader.Close();
            Conn.Close();

            return ThisNumber;
        }

        /// <summary>
        /// Characters rejected by CheckString are dropped through Handled. The Enter test is
        /// separate, so Enter moves focus whatever CheckString decided for it.
        /// </summary>
        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                // Enter moves from the name to the barcode and selects its text so the next typing
                // replaces it.
                tbBarcode.Focus();
                tbBarcode.SelectAll();
            }
        }

        /// <summary>
        /// Same filter as the name field; Enter goes on to the group list and skips the auto-code
        /// checkbox.
        /// </summary>
        private void tbBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                // The group list has no Enter handler that selects text, since it is a drop-down
                // list.
                cbProductGroup.Focus();
            }
        }

        /// <summary>
        /// Enter on the checkbox jumps to the first price.
        /// </summary>
        private void cbAutoGenCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbPrice1.Focus();
                tbPrice1.SelectAll();
            }
        }

        /// <summary>
        /// CheckMoney gets the current text, caret and selection so it can judge the text that
        /// would result from the keystroke, not just the character.
        /// </summary>
        private void tbPrice1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice1.Text, tbPrice1.SelectionStart, tbPrice1.SelectionLength))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                // The Enter chain runs price 1 to 5, unit, discounts 1 to 3, comment, then status
                // or name.
                tbPrice2.Focus();
                tbPrice2.SelectAll();
            }
        }

        private void tbPrice2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice2.Text, tbPrice2.SelectionStart, tbPrice2.SelectionLength))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                tbPrice3.Focus();
                tbPrice3.SelectAll();
            }
        }

        private void tbPrice3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice3.Text, tbPrice3.SelectionStart, tbPrice3.SelectionLength))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                // No SelectAll here because the price 4 Enter handler already selects its text.
                tbPrice4.Focus();
            }
        }

        /// <summary>
        /// Leaving a price box reformats its text at once, the same routine MakeTrueValue calls
        /// before saving.
        /// </summary>
        private void tbPrice1_Leave(object sender, EventArgs e)
        {
            tbPrice1Leave();
        }

        /// <summary>
        /// Unparseable or empty text becomes 0, then the value is rewritten in the program's
        /// decimal format so saving can convert it.
        /// </summary>
        private void tbPrice1Leave()
        {
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                // Parsing uses the current culture, so the accepted separators follow the
                // machine's number settings.
                ThisDecimal = Convert.ToDecimal(tbPrice1.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            // For example, with two decimal places, "12.5" becomes "12.50" and "abc" becomes
            // "0.00".
            tbPrice1.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbPrice2_Leave(object sender, EventArgs e)
        {
            tbPrice2Leave();
        }

        /// <summary>
        /// Same normalization as tbPrice1Leave, applied to price 2.
        /// </summary>
        private void tbPrice2Leave()
        {
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                ThisDecimal = Convert.ToDecimal(tbPrice2.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            tbPrice2.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbPrice3_Leave(object sender, EventArgs e)
        {
            tbPrice3Leave();
        }

        /// <summary>
        /// Same normalization as tbPrice1Leave, applied to price 3.
        /// </summary>
        private void tbPrice3Leave()
        {
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                ThisDecimal = Convert.ToDecimal(tbPrice3.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            tbPrice3.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void cbAutoGenCode_CheckedChanged(object sender, EventArgs e)
        {
            #region Gen Number

            // The time is read once, so all six fields of the code come from the same instant.
            DateTime ThisDateTime = DateTime.Now;

            // Runs on both check and uncheck; only the checked state writes a code.
            if (cbAutoGenCode.Checked)
            {
                // Builds a 12-digit code from the current time as yyMMddHHmmss, two digits per
                // field. Clicks within the same second give the same code. Unchecking the box
                // leaves the last code in place.
                tbBarcode.Text =
                    ThisDateTime.Year.ToString("#0000").Substring(2, 2) +
                    ThisDateTime.Month.ToString("#00") +
                    ThisDateTime.Day.ToString("#00") +
                    ThisDateTime.Hour.ToString("#00") +
                    ThisDateTime.Minute.ToString("#00") +
                    ThisDateTime.Second.ToString("#00");
            }

            #endregion Gen Number
        }

        /// <summary>
        /// Saves a new set. Checks run in the order name, unit, at least one item, barcode; each
        /// runs only if the previous one passed, so cMessage holds the first failure. The
        /// statements inside the try run whatever bComplete says; the commit below is what depends
        /// on it.
        /// </summary>
        private void InsertData()
        {
            #region สร้างตัวแปร

            System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand Comm = Conn.CreateCommand();
            // Stays null until BeginTransaction succeeds, which lets the failure branch tell
            // whether there is anything to undo.
            System.Data.SqlClient.SqlTransaction thisTransaction = null;

            DateTime ThisDate = System.DateTime.Now;
            Boolean bComplete = true;
            string cMessage = "";

            // ส่วน psd
            Int64 lItem = 0;
            // Hold each detail row's values while its INSERT is built.
            Int64 lPN = 0;

            decimal ThisNumber = 0;
            string ThisLUnit = "";
            // Default of one small unit per large unit until a row supplies its own value.
            decimal ThisNumSPerLUnit = 1;

            DataRow dRow = null;
            // Keeps the unit text across the combo reload after saving.
            string oldUnit = "";

            #endregion สร้างตัวแปร

            #region Make True Value

            // Normalizing the fields first turns any unparseable price or discount into 0 in the
            // current decimal format. The Convert.ToDecimal calls below depend on this.
            MakeTrueValue();

            #endregion Make True Value

            // ตรวจสอบก่อน Insert
            #region Check bComplete

            if (bComplete)
            {
                // The name was trimmed by MakeTrueValue, so a name of spaces alone fails here.
                if (tbName.Text == "")
                {
                    // Focus goes to the field that failed so the user can correct it after the
                    // warning.
                    bComplete = false;
                    cMessage = "กรุณาป้อนชื่อ สินค้าชุด ก่อนกดปุ่ม OK !";
                    tbName.Focus();
                }
            }

            if (bComplete)
            {
                // The editable combo's text is checked, not its selection, so a typed unit passes.
                if (cbUnit.Text == "")
                {
                    bComplete = false;
                    cMessage = "กรุณาป้อนชื่อหน่วยก่อนกดปุ่ม OK!";
                    cbUnit.Focus();
                    cbUnit.SelectAll();
                }
            }

            if (bComplete)
            {
                // A set must contain at least one item. This counts the grid's rows, which mirror
                // the detail table.
                if (dtGProductSetDetail.RowCount == 0)
                {
                    bComplete = false;
                    cMessage = "กรุณาเพิ่มสินค้าเข้าไปในสินค้าชุด อย่างน้อย 1 รายการ\nก่อนกดปุ่ม OK !";
                }
            }

            if (bComplete)
            {
                // An empty barcode is allowed and saved as NULL, so the duplicate check is skipped
                // for it.
                if (tbBarcode.Text != "")
                {
                    // IsDuplicateBarcode writes its own explanation into cMessage through the out
                    // argument, and the retry hint is appended to it.
                    if (myClass.IsDuplicateBarcode(tbBarcode.Text, out cMessage))
                    {
                        bComplete = false;
                        cMessage = cMessage + "\n\nกรุณาป้อนใหม่อีกครั้ง !";
                        tbBarcode.Focus();
                    }
                }
            }

            #endregion Check bComplete

            // The wait cursor stays until the save result is known.
            this.Cursor = Cursors.WaitCursor;

            // Begin Transaction
            try
            {
                // Opening inside the try means a connection failure is reported through cMessage
                // like any other error.
                Conn.Open();
                // Every command on a connection with an open transaction must carry it, hence the
                // assignment to Comm.Transaction.
                thisTransaction = Conn.BeginTransaction();
                Comm.Transaction = thisTransaction;

                // Get PSN
                lbPSN.Text = Convert.ToString(GetThisPSN());

                // ProductSet
                Comm.CommandText = "INSERT INTO ProductSet(PSN,Barcode,Name,Price1,Price2,Price3,Price4,Price5,Unit,MDiscountP1,MDiscountP2,MDiscountP3,GroupID,HotProduct,PicName,PrinterID,Comment,CONumber,UONumber,CTime,UTime) Values(" +
                    lbPSN.Text + ",";
                // Barcode
                if (tbBarcode.Text != "")
                {
                    // The placeholder and the parameter are added together so the text and the
                    // parameter list stay in step; the NULL branch adds no parameter.
                    Comm.CommandText = Comm.CommandText + "@Barcode" + ",";
                    Comm.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
                }
                else
                {
                    Comm.CommandText = Comm.CommandText + "NULL" + ",";
                }
                // The group ID is written as text from SelectedValue, 0 for the "no group" row.
                Comm.CommandText = Comm.CommandText +
                    "@Name," +
                    "@Price1," +
                    "@Price2," +
                    "@Price3," +
                    "@Price4," +
                    "@Price5," +
                    "@Unit," +
                    "@MDiscountP1," +
                    "@MDiscountP2," +
                    "@MDiscountP3," +
                    cbProductGroup.SelectedValue.ToString() + ",";
                // Parameters are matched to placeholders by name, so the order of these calls does
                // not matter.
                Comm.Parameters.AddWithValue("@Name", tbName.Text);
                // MakeTrueValue has just reformatted every price and discount box, so each of
                // these conversions gets a number.
                Comm.Parameters.AddWithValue("@Price1", Convert.ToDecimal(tbPrice1.Text));
                Comm.Parameters.AddWithValue("@Price2", Convert.ToDecimal(tbPrice2.Text));
                Comm.Parameters.AddWithValue("@Price3", Convert.ToDecimal(tbPrice3.Text));
                Comm.Parameters.AddWithValue("@Price4", Convert.ToDecimal(tbPrice4.Text));
                Comm.Parameters.AddWithValue("@Price5", Convert.ToDecimal(tbPrice5.Text));
                Comm.Parameters.AddWithValue("@Unit", cbUnit.Text);
                Comm.Parameters.AddWithValue("@MDiscountP1", Convert.ToDecimal(tbMDiscountP1.Text));
                Comm.Parameters.AddWithValue("@MDiscountP2", Convert.ToDecimal(tbMDiscountP2.Text));
                Comm.Parameters.AddWithValue("@MDiscountP3", Convert.ToDecimal(tbMDiscountP3.Text));
                if (cbHotProduct.Checked)
                {
                    // HotProduct is written as the literal 1 or 0 according to the checkbox.
                    Comm.CommandText = Comm.CommandText + "1" + ",";
                }
                else
                {
                    Comm.CommandText = Comm.CommandText + "0" + ",";
                }
                // An empty picture name is saved as NULL rather than as an empty string.
                if (lbPicName.Text == "")
                {
                    Comm.CommandText = Comm.CommandText + "NULL" + ",";
                }
                else
                {
                    Comm.CommandText = Comm.CommandText + "@PicName" + ",";
                    Comm.Parameters.AddWithValue("@PicName", lbPicName.Text);
                }
                // Index 0 is the "- ไม่ระบุ -" entry and is stored as NULL. Items 1 to 5 were
                // added in order, so the selected index equals the printer number.
                if (cbPrinterID.SelectedIndex > 0)
                {
                    Comm.CommandText = Comm.CommandText + cbPrinterID.SelectedIndex + ",";
                }
                else
                {
                    Comm.CommandText = Comm.CommandText + "NULL" + ",";
                }
                // An empty comment is saved as NULL.
                if (tbComment.Text != "")
                {
                    Comm.CommandText = Comm.CommandText + "@Comment" + ",";
                    Comm.Parameters.AddWithValue("@Comment", tbComment.Text);
                }
                else
                {
                    Comm.CommandText = Comm.CommandText + "NULL" + ",";
                }
                // Creator and updater are both the logged-in number, and both times come from the
                // database server clock through GetDate().
                Comm.CommandText = Comm.CommandText +
                    lLoginONumber + "," + lLoginONumber + "," +
                    "GetDate(),GetDate())";

                // The header row is inserted before any detail row with the same PSN.
                Comm.ExecuteNonQuery();

                // ProductSetDetail
                for (Int32 i = 0; i < ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Count; i++)
                {
                    // Item order is taken from the table's Item column, which btDeleteClick
                    // renumbers 1..n.
                    lItem = Convert.ToInt32(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["Item"]);
                    // Each value is read from the shared detail table, including rows added by the
                    // product picker.
                    lPN = Convert.ToInt32(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["PN"]);
                    // Number is written into the SQL text in the program's decimal format, for
                    // example 2 as "2.00" with two places.
                    ThisNumber = Convert.ToDecimal(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["Number"]);
                    // LUnit is padded text and goes in as a parameter, while the numeric values
                    // are formatted into the SQL text.
                    ThisLUnit = Convert.ToString(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["LUnit"]).TrimEnd();
                    // Read as a decimal and formatted the same way as Number when placed in the
                    // SQL.
                    ThisNumSPerLUnit = Convert.ToDecimal(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["NumSPerLUnit"]);

                    // Clears the header's parameters and the previous pass's @LUnit, so each
                    // detail command carries only its own @LUnit.
                    Comm.Parameters.Clear();
                    Comm.CommandText =
                        "INSERT INTO ProductSetDetail(PSN,Item,PN,Number,LUnit,NumSPerLUnit,CONumber,UONumber,CTime,UTime) Values(" +
                        lbPSN.Text + "," +
                        lItem.ToString() + "," +
                        lPN.ToString() + "," +
                        ThisNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                        "@LUnit" + "," +
                        ThisNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                        lLoginONumber + "," + lLoginONumber + "," + "GetDate(),GetDate())";
                    // Trailing spaces were already trimmed from the unit text.
                    Comm.Parameters.AddWithValue("@LUnit", ThisLUnit);

                    // One INSERT per row; a failure jumps to the catch and leaves the transaction
                    // uncommitted.
                    Comm.ExecuteNonQuery();
                }
            }
            catch (Exception Ex)
            {
                // Any error in the block, including a failed open, ends here with its message kept
                // for the warning.
                bComplete = false;
                cMessage = Ex.Message;
            }

            // Commit or Rollback and Close Connection
            if (bComplete)
            {
                // The header and all detail rows are committed together.
                thisTransaction.Commit();
                thisTransaction = null;

                // The parent's list is updated in memory only after commit, so a failed save never
                // shows a row that is not in the database.
                dRow = fParent.ProductSetDataSet.Tables["ProductSet"].NewRow();
                // The new row's fields are rebuilt from the controls, not reread from the
                // database.
                dRow["PSN"] = Convert.ToInt32(lbPSN.Text);
                dRow["Barcode"] = tbBarcode.Text;
                dRow["Name"] = tbName.Text;
                dRow["Price1"] = Convert.ToDecimal(tbPrice1.Text);
                dRow["Price2"] = Convert.ToDecimal(tbPrice2.Text);
                dRow["Price3"] = Convert.ToDecimal(tbPrice3.Text);
                dRow["Price4"] = Convert.ToDecimal(tbPrice4.Text);
                dRow["Price5"] = Convert.ToDecimal(tbPrice5.Text);
                dRow["Unit"] = cbUnit.Text;
                dRow["MDiscountP1"] = Convert.ToDecimal(tbMDiscountP1.Text);
                dRow["MDiscountP2"] = Convert.ToDecimal(tbMDiscountP2.Text);
                dRow["MDiscountP3"] = Convert.ToDecimal(tbMDiscountP3.Text);
                // SelectedValue is converted through its text into an int for the GroupID column.
                dRow["GroupID"] = Convert.ToInt32(cbProductGroup.SelectedValue.ToString());
                // Index 0 is the "no group" row, so no group name is copied to the parent.
                if (cbProductGroup.SelectedIndex > 0)
                {
                    // The shown group name is copied so the parent grid can display it without a
                    // join.
                    dRow["GroupName"] = cbProductGroup.Text;
                }
                else
                {
                    dRow["GroupName"] = "";
                }
                if (cbHotProduct.Checked)
                {
                    dRow["HotProduct"] = true;
                }
                else
                {
                    dRow["HotProduct"] = false;
                }
                // Columns set only in these branches keep the new row's default value when the
                // control is empty.
                if (lbPicName.Text != "")
                {
                    dRow["PicName"] = lbPicName.Text;
                }
                if (cbPrinterID.SelectedIndex > 0)
                {
                    dRow["PrinterID"] = cbPrinterID.SelectedIndex;
                }
                if (tbComment.Text != "")
                {
                    dRow["Comment"] = tbComment.Text;
                }
                // The creator and updater columns get the login number as text, not a looked-up
                // name.
                dRow["COName"] = lLoginONumber.ToString();
                // Local times stand in for the server's GetDate() values in the parent's copy.
                dRow["CTime"] = System.DateTime.Now;
                dRow["UOName"] = lLoginONumber.ToString();
                dRow["UTime"] = System.DateTime.Now;
                // Adding to the parent's table makes the new set appear in the parent grid bound
                // to it.
                fParent.ProductSetDataSet.Tables["ProductSet"].Rows.Add(dRow);

                fParent.dtGProductSet.AutoSizeColumns();

                // Reload Unit
                oldUnit = cbUnit.Text;
                // Registers the typed unit, then reloads the list so it contains the new name.
                myClass.AddUnitName(cbUnit.Text);
                myClass.LoadUnitToComboBox(cbUnit);
                cbUnit.SelectedIndex = cbUnit.FindString(oldUnit);

                // Set Number Items
                fParent.lbNumberItems.Text = fParent.dtGProductSet.RowCount.ToString() + " รายการ";
                // Columns are resized again after the count label is updated.
                fParent.dtGProductSet.AutoSizeColumns();
                // Moves the parent grid to the last row, which is where the new set was appended.
                fParent.dtGProductSet.Row = (fParent.dtGProductSet.RowCount - 1);
            }
            else
            {
                // Disposing an uncommitted transaction rolls it back, discarding any header or
                // detail rows written before the failure.
                if (thisTransaction != null)
                {
                    thisTransaction.Dispose();
                    thisTransaction = null;
                }
            }
            // The connection is closed on both paths before any message box appears.
            Conn.Close();

            this.Cursor = Cursors.Default;
            if (bComplete)
            {
                // The form closes only after a successful add; after a failure it stays open for
                // correction.
                MessageBox.Show("เพิ่มสินค้าชุด " + tbName.Text + "\nเสร็จเรียบร้อยแล้ว.", "Add Done. Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            if (!bComplete)
            {
                // Validation messages and database errors share this warning box.
                MessageBox.Show(cMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Make Value in TextBox to True Value.
        /// </summary>
        private void MakeTrueValue()
        {
            #region Make True Value

            // Only trailing spaces are trimmed. A name made of spaces alone becomes empty and is
            // caught by the name check.
            tbName.Text = tbName.Text.TrimEnd();
            // Trailing spaces are trimmed from the barcode before the duplicate check and before
            // saving.
            tbBarcode.Text = tbBarcode.Text.TrimEnd();
            // Calling the leave routines directly gives the same result as the user tabbing out of
            // each price and discount box.
            tbPrice1Leave();
            tbPrice2Leave();
            tbPrice3Leave();
            tbPrice4Leave();
            tbPrice5Leave();
            tbMDiscountP1Leave();
            tbMDiscountP2Leave();
            tbMDiscountP3Leave();
            #endregion Make True Value
        }

        /// <summary>
        /// btOK has no DialogResult in the designer, so pressing it never closes the form by
        /// itself; the save methods decide.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            if (iMode == 0)
            {
                InsertData();
            }
            else
            {
                EditData();
            }
        }

        /// <summary>
        /// Saves changes to an existing set identified by lbPSN. Unlike InsertData, the open and
        /// the transaction happen only when every check passed. On failure it shows an error box
        /// and keeps the form open; on success it sets DialogResult to OK, which closes the modal
        /// form.
        /// </summary>
        private void EditData()
        {
            #region สร้างตัวแปร

            System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand Comm = Conn.CreateCommand();
            System.Data.SqlClient.SqlTransaction thisTransaction = null;

            DateTime ThisDate = System.DateTime.Now;
            DataRow dRow = null;
            string cMessage = "";
            Boolean bComplete = true;

            // ส่วน psd
            Int64 lItem = 0;
            Int64 lPN = 0;

            decimal ThisNumber = 0;
            string ThisLUnit = "";
            decimal ThisNumSPerLUnit = 1;

            #endregion สร้างตัวแปร

            // The wait cursor is set before the checks here, and reset at the end on every path.
            this.Cursor = Cursors.WaitCursor;

            #region Make True Value

            // Normalizes the fields exactly as in InsertData before the checks read them.
            MakeTrueValue();

            #endregion Make True Value

            // ตรวจสอบก่อน Update
            #region Check bComplete

            if (bComplete)
            {
                // Same name, unit, item-count and barcode checks as InsertData, in the same order.
                if (tbName.Text == "")
                {
                    bComplete = false;
                    cMessage = "กรุณาป้อนชื่อ สินค้าชุด ก่อนกดปุ่ม OK !";
                    tbName.Focus();
                }
            }

            if (bComplete)
            {
                if (cbUnit.Text == "")
                {
                    bComplete = false;
                    cMessage = "กรุณาป้อนชื่อหน่วยก่อนกดปุ่ม OK!";
                    cbUnit.Focus();
                    cbUnit.SelectAll();
                }
            }

            if (bComplete)
            {
                // The grid's row count mirrors the detail table, so deleting every item blocks the
                // save.
                if (dtGProductSetDetail.RowCount == 0)
                {
                    bComplete = false;
                    cMessage = "กรุณาเพิ่มสินค้าเข้าไปในสินค้าชุด อย่างน้อย 1 รายการ\nก่อนกดปุ่ม OK !";
                }
            }

            if (bComplete)
            {
                if (tbBarcode.Text != "")
                {
                    // The comparison ignores case, so changing only letter case does not trigger a
                    // duplicate lookup.
                    if (sOldBarcode.ToUpper() != tbBarcode.Text.ToUpper())
                    {
                        // Runs only for a changed non-empty barcode; keeping the loaded barcode
                        // cannot collide with the set's own row.
                        if (myClass.IsDuplicateBarcode(tbBarcode.Text, out cMessage))
                        {
                            bComplete = false;
                            cMessage = cMessage + "\n\nกรุณาป้อนใหม่อีกครั้ง !";
                            tbBarcode.Focus();
                        }
                    }
                }
            }

            #endregion Check bComplete

            #region Edit ProductSet

            // Open
            if (bComplete)
            {
                // A failed open sets the failure state, so the transaction block below is skipped.
                try
                {
                    Conn.Open();
                }
                catch (Exception Ex)
                {
                    bComplete = false;
                    cMessage = Ex.Message;
                }
            }

            if (bComplete)
            {
                // The transaction covers the header update, the detail delete and all detail
                // inserts.
                thisTransaction = Conn.BeginTransaction();
                Comm.Transaction = thisTransaction;

                try
                {
                    // The UPDATE is built piece by piece; each SET clause ends in a comma except
                    // the final UTime.
                    Comm.CommandText = "UPDATE ProductSet SET ";
                    Comm.CommandText = Comm.CommandText +
                        "Name = @Name,";
                    Comm.Parameters.AddWithValue("@Name", tbName.Text);

                    // Barcode
                    Comm.CommandText = Comm.CommandText + "Barcode = ";
                    // An empty barcode clears the stored value to NULL.
                    if (tbBarcode.Text == "")
                    {
                        Comm.CommandText = Comm.CommandText + "NULL" + ",";
                    }
                    else
                    {
                        Comm.CommandText = Comm.CommandText + "@Barcode" + ",";
                        Comm.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
                    }
                    Comm.CommandText = Comm.CommandText +
                        "Price1 = @Price1," +
                        "Price2 = @Price2," +
                        "Price3 = @Price3," +
                        "Price4 = @Price4," +
                        "Price5 = @Price5," +
                        "Unit = @Unit," +
                        "MDiscountP1 = @MDiscountP1," +
                        "MDiscountP2 = @MDiscountP2," +
                        "MDiscountP3 = @MDiscountP3,GroupID=" + cbProductGroup.SelectedValue.ToString() + ",";
                    // The parameters match the named placeholders above by name.
                    Comm.Parameters.AddWithValue("@Price1", Convert.ToDecimal(tbPrice1.Text));
                    Comm.Parameters.AddWithValue("@Price2", Convert.ToDecimal(tbPrice2.Text));
                    Comm.Parameters.AddWithValue("@Price3", Convert.ToDecimal(tbPrice3.Text));
                    Comm.Parameters.AddWithValue("@Price4", Convert.ToDecimal(tbPrice4.Text));
                    Comm.Parameters.AddWithValue("@Price5", Convert.ToDecimal(tbPrice5.Text));
                    Comm.Parameters.AddWithValue("@Unit", cbUnit.Text);
                    Comm.Parameters.AddWithValue("@MDiscountP1", Convert.ToDecimal(tbMDiscountP1.Text));
                    Comm.Parameters.AddWithValue("@MDiscountP2", Convert.ToDecimal(tbMDiscountP2.Text));
                    Comm.Parameters.AddWithValue("@MDiscountP3", Convert.ToDecimal(tbMDiscountP3.Text));
                    if (cbHotProduct.Checked)
                    {
                        // Hot product flag is written as the literal 1 or 0.
                        Comm.CommandText = Comm.CommandText + "HotProduct = 1,";
                    }
                    else
                    {
                        Comm.CommandText = Comm.CommandText + "HotProduct = 0,";
                    }
                    // PicName
                    Comm.CommandText = Comm.CommandText + "PicName = ";
                    // An empty picture name clears the stored name to NULL.
                    if (lbPicName.Text == "")
                    {
                        Comm.CommandText = Comm.CommandText + "NULL" + ",";
                    }
                    else
                    {
                        Comm.CommandText = Comm.CommandText + "@PicName" + ",";
                        Comm.Parameters.AddWithValue("@PicName", lbPicName.Text);
                    }
                    // Printer ID
                    if (cbPrinterID.SelectedIndex > 0)
                    {
                        // Position 1 to 5 is written as the printer number; position 0 writes
                        // NULL.
                        Comm.CommandText = Comm.CommandText + "PrinterID = " + cbPrinterID.SelectedIndex.ToString() + ",";
                    }
                    else
                    {
                        Comm.CommandText = Comm.CommandText + "PrinterID = " + "NULL" + ",";
                    }
                    // Comment
                    Comm.CommandText = Comm.CommandText + "Comment = ";
                    // An empty comment becomes NULL.
                    if (tbComment.Text == "")
                    {
                        Comm.CommandText = Comm.CommandText + "NULL" + ",";
                    }
                    else
                    {
                        Comm.CommandText = Comm.CommandText + "@Comment" + ",";
                        Comm.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }
                    // Status
                    if (cbStatus.Checked)
                    {
                        // Status 1 marks the set as not in use; NULL means in use. The group query
                        // in Load uses the same NULL test for groups.
                        Comm.CommandText = Comm.CommandText + "Status = 1,";
                    }
                    else
                    {
                        Comm.CommandText = Comm.CommandText + "Status = NULL,";
                    }

                    // Only the updater and update time change; CONumber and CTime keep their
                    // stored values.
                    Comm.CommandText = Comm.CommandText + 
                        "UONumber = " + lLoginONumber.ToString() + "," +
                        "UTime=GetDate()";

                    // กำหนดเลง PSN ที่จะแก้ไข
                    Comm.CommandText = Comm.CommandText + " WHERE PSN = " + lbPSN.Text;

                    // Runs the header update before the detail rows are replaced.
                    Comm.ExecuteNonQuery();

                    // Delete ProductSetDetail
                    Comm.Parameters.Clear();
                    // Detail rows are replaced in full: all old rows are deleted, then every row
                    // in the grid's table is inserted again. Both steps run in the same
                    // transaction as the header update, so a failure keeps the old detail rows.
                    Comm.CommandText = "DELETE FROM ProductSetDetail  WHERE PSN = " + lbPSN.Text;  // กำหนดเลข PSN
                    // Parameters were cleared just above, so the DELETE carries none.
                    Comm.ExecuteNonQuery();

                    // Insert ProductSetDetail
                    for (Int32 i = 0; i < ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Count; i++)
                    {
                        // Same per-row reading and INSERT text as InsertData. Every detail row is
                        // written anew, so each gets this login and the current time as its
                        // creator and creation time.
                        lItem = Convert.ToInt32(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["Item"]);
                        lPN = Convert.ToInt32(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["PN"]);
                        ThisNumber = Convert.ToDecimal(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["Number"]);
                        ThisLUnit = Convert.ToString(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["LUnit"]).TrimEnd();
                        ThisNumSPerLUnit = Convert.ToDecimal(ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[i]["NumSPerLUnit"]);

                        Comm.Parameters.Clear();
                        Comm.CommandText =
                            "INSERT INTO ProductSetDetail(PSN,Item,PN,Number,LUnit,NumSPerLUnit,CONumber,UONumber,CTime,UTime) Values(" +
                            lbPSN.Text + "," +
                            lItem.ToString() + "," +
                            lPN.ToString() + "," +
                            ThisNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                            "@LUnit" + "," +
                            ThisNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                            lLoginONumber + "," + lLoginONumber + "," + "GetDate(),GetDate())";
                        // Only @LUnit is bound; the other values are part of the SQL text.
                        Comm.Parameters.AddWithValue("@LUnit", ThisLUnit);

                        // A failure on any row jumps to the catch and the whole edit is rolled
                        // back below.
                        Comm.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    // Any error inside the transaction block ends here with its message kept.
                    bComplete = false;
                    cMessage = Ex.Message;
                }
            }

            // Commit or Rollback and Close Connection
            if (bComplete)
            {
                // Commits the header update and the replaced detail rows together.
                thisTransaction.Commit();
                thisTransaction = null;

                // productSetDataSet
                dRow = fParent.ProductSetDataSet.Tables["ProductSet"].Rows[fParent.dtGProductSet.GetRow(fParent.dtGProductSet.Row).RowIndex];
                // The row above was found by mapping the parent grid's current row through
                // RowIndex to its DataTable row, so the parent's selection decides which row is
                // overwritten.
                dRow["PSN"] = Convert.ToInt32(lbPSN.Text);
                dRow["Barcode"] = tbBarcode.Text;
                dRow["Name"] = tbName.Text;
                dRow["Price1"] = Convert.ToDecimal(tbPrice1.Text);
                dRow["Price2"] = Convert.ToDecimal(tbPrice2.Text);
                dRow["Price3"] = Convert.ToDecimal(tbPrice3.Text);
                dRow["Price4"] = Convert.ToDecimal(tbPrice4.Text);
                dRow["Price5"] = Convert.ToDecimal(tbPrice5.Text);
                dRow["Unit"] = cbUnit.Text;
                dRow["MDiscountP1"] = Convert.ToDecimal(tbMDiscountP1.Text);
                dRow["MDiscountP2"] = Convert.ToDecimal(tbMDiscountP2.Text);
                dRow["MDiscountP3"] = Convert.ToDecimal(tbMDiscountP3.Text);
                // SelectedValue is stored as it comes from the bound column, without conversion.
                dRow["GroupID"] = cbProductGroup.SelectedValue;
                if (cbProductGroup.SelectedIndex > 0)
                {
                    dRow["GroupName"] = cbProductGroup.Text;
                }
                else
                {
                    dRow["GroupName"] = "";
                }
                if (cbHotProduct.Checked)
                {
                    dRow["HotProduct"] = true;
                }
                else
                {
                    dRow["HotProduct"] = false;
                }
                // Unlike InsertData, every optional column is set on both branches, because this
                // row may already hold an old value.
                if (lbPicName.Text != "")
                {
                    dRow["PicName"] = lbPicName.Text;
                }
                else
                {
                    // No picture is stored as DBNull.
                    dRow["PicName"] = DBNull.Value;
                }
                if (cbPrinterID.SelectedIndex > 0)
                {
                    dRow["PrinterID"] = cbPrinterID.SelectedIndex;
                }
                else
                {
                    // Clearing the printer writes DBNull into the parent's copy as well.
                    dRow["PrinterID"] = DBNull.Value;
                }
                if (tbComment.Text != "")
                {
                    dRow["Comment"] = tbComment.Text;
                }
                else
                {
                    dRow["Comment"] = DBNull.Value;
                }
                if (cbStatus.Checked)
                {
                    // The parent's copy takes the same 1 or DBNull as the database.
                    dRow["Status"] = 1;
                }
                else
                {
                    dRow["Status"] = DBNull.Value;
                }
                // Only the updater fields change in the parent's copy; the creator fields stay as
                // loaded.
                dRow["UOName"] = lLoginONumber.ToString();
                dRow["UTime"] = System.DateTime.Now;

                // Columns are resized because edited values may be wider or narrower than before.
                fParent.dtGProductSet.AutoSizeColumns();

                // Reload Unit
                myClass.AddUnitName(cbUnit.Text);
            }
            else
            {
                // Disposing an uncommitted transaction rolls it back, so neither the header nor
                // the detail changes are kept.
                if (thisTransaction != null)
                {
                    thisTransaction.Dispose();
                    thisTransaction = null;
                }
                // Errors here use an error box, and the form stays open with the user's input.
                MessageBox.Show(cMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Closed on both paths; the connection may not have opened if validation failed.
            Conn.Close();

            #endregion Edit ProductSet

            this.Cursor = Cursors.Default;
            if (bComplete)
            {
                // Setting DialogResult on a modal form closes it and tells the caller the edit
                // succeeded.
                MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Each Enter handler of this kind selects the whole field, so typing replaces the old
        /// value.
        /// </summary>
        private void tbName_Enter(object sender, EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbBarcode_Enter(object sender, EventArgs e)
        {
            tbBarcode.SelectAll();
        }

        private void tbPrice1_Enter(object sender, EventArgs e)
        {
            tbPrice1.SelectAll();
        }

        private void tbPrice2_Enter(object sender, EventArgs e)
        {
            tbPrice2.SelectAll();
        }

        private void tbPrice3_Enter(object sender, EventArgs e)
        {
            tbPrice3.SelectAll();
        }

        /// <summary>
        /// Opens the product picker; any rows it adds go straight into this form's detail table and
        /// appear in the grid when it closes.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            #region รับค่าเพื่อทำการเพิ่ม

            fProduct fPProduct = new fProduct();

            fPProduct.fPProductSetAddEdit = this;
            // The picker is opened with iMode 1 and a reference back to this form.
            fPProduct.iMode = 1;
            fPProduct.WindowState = FormWindowState.Normal;
            fPProduct.myClass = myClass;
            // The picker gets the same login number and helper object as this form.
            fPProduct.lLoginONumber = lLoginONumber;
            // The product picker receives this form's own detail DataSet and adds rows to it
            // directly.
            fPProduct.ProductSetDetailDataSet = ProductSetDetailDataSet;

            // Modal, so this method waits until the picker is closed.
            fPProduct.ShowDialog();

            // Focus returns to the grid only when it has rows to select.
            if (dtGProductSetDetail.RowCount > 0)
            {
                // Focus moves to the grid so Enter or Delete can act on the items at once.
                dtGProductSetDetail.Focus();
            }

            #endregion รับค่าเพื่อทำการเพิ่ม
        }

        private void tbComment_Enter(object sender, EventArgs e)
        {
            tbComment.SelectAll();
        }

        /// <summary>
        /// Same CheckString filter as the other text fields.
        /// </summary>
        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                // The status checkbox is shown only in Edit mode, so in Add mode Enter goes back
                // to the name instead.
                if (iMode == 0)
                {
                    // Add mode has no visible status checkbox to move to.
                    tbName.Focus();
                }
                else
                {
                    cbStatus.Focus();
                }
            }
        }

        /// <summary>
        /// Button click and any other caller share btDeleteClick.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            btDeleteClick();
        }

        /// <summary>
        /// Removes the selected grid rows from the detail table after a confirmation, then
        /// renumbers Item from 1 in grid order so the saved order has no gaps.
        /// </summary>
        private void btDeleteClick()
        {
            // With no selection only a guide message is shown.
            if (dtGProductSetDetail.SelectedItems.Count > 0)
            {
                // The default button is No (Button2), so pressing Enter on the prompt keeps the
                // rows.
                if (MessageBox.Show("คุณต้องการ ลบรายการสินค้าในชุด ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // All selected rows are collected before any is deleted. Deleting inside the
                    // first loop would shift the positions the later lookups use.
                    DataRow[] dRow = new DataRow[dtGProductSetDetail.SelectedItems.Count];

                    // Each selected item's position is mapped through the grid row's RowIndex to
                    // its DataTable row.
                    for (Int32 i = 0; i < dtGProductSetDetail.SelectedItems.Count; i++)
                    {
                        dRow[i] = ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[dtGProductSetDetail.GetRow(dtGProductSetDetail.SelectedItems[i].Position).RowIndex];
                    }

                    for (Int32 i = 0; i < dRow.Length; i++)
                    {
                        // Delete only marks each row; the AcceptChanges that follows removes them.
                        dRow[i].Delete();
                    }

                    // AcceptChanges removes the rows marked deleted, so the row count and indices
                    // below reflect only the remaining items.
                    ProductSetDetailDataSet.Tables["ProductSetDetail"].AcceptChanges();

                    // Recount Item
                    for (Int32 i = 0; i < dtGProductSetDetail.RowCount; i++)
                    {
                        // Item numbers are rewritten as 1..n in grid order. For example, deleting
                        // item 2 of 4 leaves items 1, 2, 3.
                        ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows[dtGProductSetDetail.GetRow(i).RowIndex]["Item"] = i + 1;
                    }

                    // The second AcceptChanges leaves the renumbered rows with no pending changes.
                    ProductSetDetailDataSet.Tables["ProductSetDetail"].AcceptChanges();

                    // Columns are resized after the row set changes.
                    dtGProductSetDetail.AutoSizeColumns();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าในชุด ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Button click and the Enter and double-click paths share btEditClick.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e)
        {
            btEditClick();
        }

        /// <summary>
        /// Opens the quantity editor for exactly one selected row. It passes the row position, this
        /// form, the helper, the login and the shared detail DataSet, and fills labels for the
        /// chosen row and its neighbours above and below.
        /// </summary>
        private void btEditClick()
        {

            #region สร้างตัวแปร Edit

            fProductSetDetailEdit fPProductSetDetailEdit = null;
            int ThisPosition;

            #endregion สร้างตัวแปร Edit

            // Zero or several selected rows fall to the guide message below.
            if (dtGProductSetDetail.SelectedItems.Count == 1)
            {
                // รับข้อมูล

                fPProductSetDetailEdit = new fProductSetDetailEdit();
                // The current row is used as the position, and its neighbours above and below are
                // shown in the editor when they exist.
                ThisPosition = dtGProductSetDetail.Row;

                // The editor gets the grid position, not the DataTable index, and works from
                // there.
                fPProductSetDetailEdit.iPosition = ThisPosition;
                fPProductSetDetailEdit.fParent = this;
                fPProductSetDetailEdit.myClass = myClass;
                fPProductSetDetailEdit.lLoginONumber = lLoginONumber;
                // The same DataSet object is handed over, so the child dialog's edits appear in
                // this grid without reloading.
                fPProductSetDetailEdit.ProductSetDetailDataSet = ProductSetDetailDataSet;

                // Values are read from the grid's cells of the current row; Item and PN become
                // whole numbers and the text fields have trailing spaces trimmed.
                fPProductSetDetailEdit.lbItem2.Text = Convert.ToInt32(dtGProductSetDetail.GetRow(dtGProductSetDetail.Row).Cells["Item"].Value).ToString();
                fPProductSetDetailEdit.lbPN2.Text = Convert.ToInt32(dtGProductSetDetail.GetRow(dtGProductSetDetail.Row).Cells["PN"].Value).ToString();
                fPProductSetDetailEdit.lbProductName2.Text = Convert.ToString(dtGProductSetDetail.GetRow(dtGProductSetDetail.Row).Cells["Name"].Value).TrimEnd();
                fPProductSetDetailEdit.lbProductColorName2.Text = Convert.ToString(dtGProductSetDetail.GetRow(dtGProductSetDetail.Row).Cells["ProductColorName"].Value).TrimEnd();
                fPProductSetDetailEdit.lbProductSizeName2.Text = Convert.ToString(dtGProductSetDetail.GetRow(dtGProductSetDetail.Row).Cells["ProductSizeName"].Value).TrimEnd();

                // The editable quantity box gets the number in the program's decimal format.
                fPProductSetDetailEdit.tbNumber2.Text = Convert.ToDecimal(dtGProductSetDetail.GetRow(dtGProductSetDetail.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                fPProductSetDetailEdit.lbLUnit2.Text = Convert.ToString(dtGProductSetDetail.GetRow(dtGProductSetDetail.Row).Cells["LUnit"].Value).TrimEnd();

                #region แถว 1

                // The first row has no row above it, so the row-1 labels keep their default text.
                if (ThisPosition > 0)
                {
                    // Row 1 shows the row just above the current one.
                    fPProductSetDetailEdit.lbItem1.Text = Convert.ToInt32(dtGProductSetDetail.GetRow(ThisPosition - 1).Cells["Item"].Value).ToString();
                    fPProductSetDetailEdit.lbPN1.Text = Convert.ToInt32(dtGProductSetDetail.GetRow(ThisPosition - 1).Cells["PN"].Value).ToString();
                    fPProductSetDetailEdit.lbProductName1.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition - 1).Cells["Name"].Value).TrimEnd();
                    fPProductSetDetailEdit.lbProductColorName1.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition - 1).Cells["ProductColorName"].Value).TrimEnd();
                    fPProductSetDetailEdit.lbProductSizeName1.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition - 1).Cells["ProductSizeName"].Value).TrimEnd();

                    // Neighbour quantities use the same decimal format as the current row.
                    fPProductSetDetailEdit.lbNumber1.Text = Convert.ToDecimal(dtGProductSetDetail.GetRow(ThisPosition - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPProductSetDetailEdit.lbLUnit1.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition - 1).Cells["LUnit"].Value).TrimEnd();
                }

                #endregion แถว 1

                #region แถว 3

                // The last row has no row below it, so the row-3 labels stay as they are.
                if (ThisPosition < (dtGProductSetDetail.RowCount - 1))
                {
                    // Row 3 shows the row just below the current one.
                    fPProductSetDetailEdit.lbItem3.Text = Convert.ToInt32(dtGProductSetDetail.GetRow(ThisPosition + 1).Cells["Item"].Value).ToString();
                    fPProductSetDetailEdit.lbPN3.Text = Convert.ToInt32(dtGProductSetDetail.GetRow(ThisPosition + 1).Cells["PN"].Value).ToString();
                    fPProductSetDetailEdit.lbProductName3.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition + 1).Cells["Name"].Value).TrimEnd();
                    fPProductSetDetailEdit.lbProductColorName3.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition + 1).Cells["ProductColorName"].Value).TrimEnd();
                    fPProductSetDetailEdit.lbProductSizeName3.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition + 1).Cells["ProductSizeName"].Value).TrimEnd();

                    fPProductSetDetailEdit.lbNumber3.Text = Convert.ToDecimal(dtGProductSetDetail.GetRow(ThisPosition + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPProductSetDetailEdit.lbLUnit3.Text = Convert.ToString(dtGProductSetDetail.GetRow(ThisPosition + 1).Cells["LUnit"].Value).TrimEnd();
                }

                #endregion แถว 3

                // Modal; the grid shows the editor's changes through the shared DataSet once it
                // closes.
                fPProductSetDetailEdit.ShowDialog();
            }
            else
            {
                // Shown when the selection count is not exactly one.
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่อยู่ในสินค้าชุด ที่ต้องการแก้ไขจำนวนสินค้า\nเพียง 1 รายการ ก่อนกดปุ่ม แก้ไขจำนวนในชุด", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (dtGProductSetDetail.RowCount > 0)
                {
                    // Focus goes back to the grid only when it has rows.
                    dtGProductSetDetail.Focus();
                }
            }
        }
        #endregion Form Function

        /// <summary>
        /// Double-clicking a row opens the same editor as the Edit button.
        /// </summary>
        private void dtGProductSetDetail_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            btEditClick();
        }

        /// <summary>
        /// Loads the detail rows of the set whose PSN is in lbPSN. The column list matches the
        /// Add-mode schema query, so the same format, hide and caption steps apply.
        /// </summary>
        private void LoadProductSetDetail()
        {
            #region สร้างตัวแปร

            System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            System.Data.SqlClient.SqlCommand Comm = Conn.CreateCommand();

            #endregion สร้างตัวแปร

            this.Cursor = Cursors.WaitCursor;
            Conn.Open();

            // ProductSetDetail
            Comm.CommandText = "SELECT ProductSetDetail.Item,ProductSetDetail.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductSetDetail.Number,ProductSetDetail.LUnit,ProductSetDetail.NumSPerLUnit FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductSetDetail.PSN = " + lbPSN.Text;

            // A query failure is shown in a message box and leaves the grid as it was.
            try
            {
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = Comm;

                // Clear keeps the table schema and removes the rows, so reloading replaces the
                // items rather than appending them.
                ProductSetDetailDataSet.Clear();
                // The "ProductSetDetail" table name must match the name the save loops and the
                // grid binding use.
                sda.Fill(ProductSetDetailDataSet, "ProductSetDetail");
                sda.Dispose();

                // Change Grid Style
                dtGProductSetDetail.SetDataBinding(ProductSetDetailDataSet, "ProductSetDetail");
                // Columns are rebuilt from the loaded table before they are formatted and
                // captioned.
                dtGProductSetDetail.RetrieveStructure();
                ChangeGridFormatProductSetDetail();
                SetColumnColorProductSetDetail();
                HideGridColumnProductSetDetail();
                ChangeColumnCaptionProductSetDetail();

                dtGProductSetDetail.AutoSizeColumns();

                // The label shows the loaded row count.
                lbNumberItems.Text = ProductSetDetailDataSet.Tables["ProductSetDetail"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Closed after the try, so it also runs after a handled failure.
            Conn.Close();
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Enter on the status checkbox returns to the name, closing the Edit-mode focus loop.
        /// </summary>
        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbName.Focus();
            }
        }

        /// <summary>
        /// The unit text goes through the same CheckString filter as the other text fields.
        /// </summary>
        private void cbUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                // Enter moves from the unit to the first member discount.
                tbMDiscountP1.Focus();
            }
        }

        private void cbUnit_Enter(object sender, EventArgs e)
        {
            cbUnit.SelectAll();
        }

        private void tbPrice4_Enter(object sender, EventArgs e)
        {
            tbPrice4.SelectAll();
        }

        /// <summary>
        /// Same CheckMoney rule as the other price boxes; Enter moves to price 5.
        /// </summary>
        private void tbPrice4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice4.Text, tbPrice4.SelectionStart, tbPrice4.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tbPrice5.Focus();
            }
        }

        private void tbPrice4_Leave(object sender, EventArgs e)
        {
            tbPrice4Leave();
        }

        /// <summary>
        /// Same normalization as tbPrice1Leave, applied to price 4.
        /// </summary>
        private void tbPrice4Leave()
        {
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                ThisDecimal = Convert.ToDecimal(tbPrice4.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            tbPrice4.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbPrice5_Enter(object sender, EventArgs e)
        {
            tbPrice5.SelectAll();
        }

        /// <summary>
        /// Enter from the last price jumps to the unit combo.
        /// </summary>
        private void tbPrice5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice5.Text, tbPrice5.SelectionStart, tbPrice5.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                cbUnit.Focus();
            }
        }

        private void tbPrice5_Leave(object sender, EventArgs e)
        {
            tbPrice5Leave();
        }

        /// <summary>
        /// Same normalization as tbPrice1Leave, applied to price 5.
        /// </summary>
        private void tbPrice5Leave()
        {
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                ThisDecimal = Convert.ToDecimal(tbPrice5.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            tbPrice5.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// BringToFront makes the help label draw above any control that shares its area while the
        /// pointer is on the help icon.
        /// </summary>
        private void pbHelpHotProduct_MouseEnter(object sender, EventArgs e)
        {
            lbHelpHotProduct.BringToFront();
            lbHelpHotProduct.Visible = true;
        }

        private void pbHelpHotProduct_MouseLeave(object sender, EventArgs e)
        {
            // The help text hides as soon as the pointer leaves the icon.
            lbHelpHotProduct.Visible = false;
        }

        /// <summary>
        /// Enter on the group list moves to the first price and selects its text.
        /// </summary>
        private void cbProductGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbPrice1.Focus();
                tbPrice1.SelectAll();
            }
        }

        #region Picture

        /// <summary>
        /// Lets the user choose a picture file, stores its path in lbPicName in relative or full
        /// form, shows it, and moves focus to the comment.
        /// </summary>
        private void btPicName_Click(object sender, System.EventArgs e)
        {
            #region สร้างตัวแปร

            // The picture folder sits under the program path.
            string pathProgram = (myClass.ZenviTraPath + "Pictures");

            OpenFileDialog dialog = new OpenFileDialog();

            #endregion สร้างตัวแปร

            // The picture folder is created if missing so the dialog can open inside it.
            if (!Directory.Exists(pathProgram))
            {
                Directory.CreateDirectory(pathProgram);
            }

            // The first filter lists common image types; the second allows any file, which
            // ShowPicture may then fail to load.
            dialog.Filter = "Image Files (*.jpg;*.jpeg,*.bmp,*.png)|*.jpg;*.jpeg;*.bmp;*.png|All files (*.*)|*.*";
            // The dialog opens in the picture folder, created above if needed.
            dialog.InitialDirectory = pathProgram;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // ZenviTraPath ends in a separator. Stripping all but its last character and
                // removing that prefix keeps a leading "\", which marks a path relative to the
                // program folder. A file outside that folder keeps its full path.
                lbPicName.Text = dialog.FileName.Replace(myClass.ZenviTraPath.Substring(0, myClass.ZenviTraPath.Length - 1), "");
            }
            else
            {
                // Cancelling the dialog clears the name, which removes any picture already set for
                // this set.
                lbPicName.Text = "";
            }

            // The open-file dialog can change the process's current directory, so it is set back
            // to the program folder.
            Directory.SetCurrentDirectory(myClass.ZenviTraPath);
            // Refreshes the preview for the new name, or resets the frame when the name was
            // cleared.
            ShowPicture();
            // Focus moves to the comment, the next field after the picture.
            tbComment.Focus();
        }

        /// <summary>
        /// Loads the file named in lbPicName and scales pbPicture to fit inside the saved frame
        /// with its aspect ratio kept, centring it horizontally when the height is the limit. An
        /// empty name resets the frame.
        /// </summary>
        private void ShowPicture()
        {
            // Checked first so the indexing of the first character below has text to read.
            if (lbPicName.Text != "")
            {
                Int32 Width, Height;
                Image loadedImage = null;
                Boolean bload = true;


                // A leading "\" means relative to ZenviTraPath, and the first character is dropped
                // because ZenviTraPath already ends in a separator. Any other text is treated as a
                // full path.
                if (lbPicName.Text[0] == '\\')
                {
                    #region Ex.' \Pictures\HP.jpg', load จาก local

                    // Only the three exception types caught below are handled here.
                    try
                    {
                        // For example, "\Pictures\HP.jpg" loads from ZenviTraPath plus
                        // "Pictures\HP.jpg".
                        loadedImage = Image.FromFile(myClass.ZenviTraPath + lbPicName.Text.Substring(1));
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        // A missing file or folder, or a file that is not an image, is caught here.
                        // The picture box then keeps whatever image and size it had.
                        bload = false;
                    }
                    catch (System.IO.DirectoryNotFoundException)
                    {
                        // A missing folder counts as a failed load, like a missing file.
                        bload = false;
                    }
                    catch (OutOfMemoryException)
                    {
                        bload = false;
                    }

                    #endregion
                }
                else
                {
                    #region Ex. 'd:\Photos\HP.jpg', Load จาก local

                    // A full path is loaded as given, with the same three exceptions handled.
                    try
                    {
                        loadedImage = Image.FromFile(lbPicName.Text);
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        bload = false;
                    }
                    catch (System.IO.DirectoryNotFoundException)
                    {
                        bload = false;
                    }
                    catch (OutOfMemoryException)
                    {
                        bload = false;
                    }

                    #endregion
                }

                if (bload)
                {
                    // Image size in pixels, used for the ratio and the scaled side.
                    Width = loadedImage.Width;
                    Height = loadedImage.Height;
                    // Image width divided by height, compared with the frame's ratio below.
                    Double tRatio = (Double)Width / (Double)Height;

                    #region ปรับ ให้กระชับ กว้างสูง

                    // This fits the image inside the original frame while keeping its aspect
                    // ratio. For example, with a 236x198 frame (ratio about 1.19), an 800x400
                    // image (ratio 2) becomes 236x118.
                    if (iFRatio <= tRatio)
                    {
                        // base on Width
                        pbPicture.Width = iFW;
                        // Multiplying before dividing keeps integer precision; the box keeps the
                        // frame's left edge and its current top.
                        pbPicture.Height = ((Int32)(Height * iFW / Width));
                        pbPicture.Location = new System.Drawing.Point(iFX, pbPicture.Location.Y);

                    }
                    else
                    {
                        // Base on Height
                        pbPicture.Width = ((Int32)(Width * iFH / Height));
                        // For example, a 300x600 image in a 236x198 frame has ratio 0.5, so the
                        // box becomes 99x198 and moves right by (236 - 99) / 2 = 68 pixels.
                        pbPicture.Height = iFH;
                        pbPicture.Location = new System.Drawing.Point(iFX + (Int32)((iFW - pbPicture.Width) / 2), pbPicture.Location.Y);
                    }

                    #endregion

                    // The image is assigned only after the box has its new size and place.
                    pbPicture.Image = loadedImage;
                }

            }
            else
            {
                // No picture restores the frame to the size and position captured in Load.
                pbPicture.Image = null;
                // Left position, width and height all return to the values captured in Load.
                pbPicture.Location = new Point(iFX, pbPicture.Location.Y);
                pbPicture.Width = iFW;
                pbPicture.Height = iFH;
            }
        }

        #endregion


        /// <summary>
        /// Each discount box selects its text on entry, like the price boxes.
        /// </summary>
        private void tbMDiscountP1_Enter(object sender, EventArgs e)
        {
            tbMDiscountP1.SelectAll();
        }

        private void tbMDiscountP1_KeyDown(object sender, KeyEventArgs e)
        {
            #region สร้างตัวแปร

            string cMoney;

            #endregion สร้างตัวแปร

            // Key value 46 is the Delete key. This computes the text the key would leave and marks
            // the key handled if the result would be above 99.99. For example, deleting the "."
            // from "10.05" would give 1005.
            if (e.KeyValue == 46)
            {

                // Three cases: a selection is removed whole, otherwise the character after the
                // caret goes, and at the end of the text nothing is removed.
                if (tbMDiscountP1.SelectionLength > 0)
                {
                    cMoney = tbMDiscountP1.Text.Remove(tbMDiscountP1.SelectionStart, tbMDiscountP1.SelectionLength);
                }
                else if (tbMDiscountP1.SelectionStart < tbMDiscountP1.Text.Length)
                {
                    cMoney = tbMDiscountP1.Text.Remove(tbMDiscountP1.SelectionStart, 1);


                }
                else
                {
                    cMoney = tbMDiscountP1.Text;
                }

                // Text that does not parse as a number is not marked handled.
                if (cMoney != "")
                {
                    // An empty result is allowed and is normalized to 0 when the field is left.
                    if (Double.TryParse(cMoney, out double dMoney) && dMoney > 99.99)
                    {
                        e.Handled = true;
                    }
                }

            }
        }

        /// <summary>
        /// Enter moves from discount 1 to discount 2.
        /// </summary>
        private void tbMDiscountP1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckPercent decides per keystroke whether the character may enter the text at the
            // current selection.
            if (!myClass.CheckPercent(e.KeyChar, tbMDiscountP1.Text, tbMDiscountP1.SelectionStart, tbMDiscountP1.SelectionLength))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                tbMDiscountP2.Focus();
            }
        }

        private void tbMDiscountP1_Leave(object sender, EventArgs e)
        {
            tbMDiscountP1Leave();
        }

        /// <summary>
        /// Same rule as the price fields: bad input becomes 0 in the configured decimal format.
        /// </summary>
        private void tbMDiscountP1Leave()
        {
            // A discount that cannot be parsed becomes 0, for example "5." or "" becoming "0.00"
            // with two places.
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                ThisDecimal = Convert.ToDecimal(tbMDiscountP1.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            tbMDiscountP1.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }


        /// <summary>
        /// Same select-all on entry as discount 1.
        /// </summary>
        private void tbMDiscountP2_Enter(object sender, EventArgs e)
        {
            tbMDiscountP2.SelectAll();
        }

        private void tbMDiscountP2_KeyDown(object sender, KeyEventArgs e)
        {
            #region สร้างตัวแปร

            string cMoney;

            #endregion สร้างตัวแปร

            // Same Delete-key rule as discount 1: a result above 99.99 is marked handled.
            if (e.KeyValue == 46)
            {

                // Same three deletion cases as discount 1.
                if (tbMDiscountP2.SelectionLength > 0)
                {
                    cMoney = tbMDiscountP2.Text.Remove(tbMDiscountP2.SelectionStart, tbMDiscountP2.SelectionLength);
                }
                else if (tbMDiscountP2.SelectionStart < tbMDiscountP2.Text.Length)
                {
                    cMoney = tbMDiscountP2.Text.Remove(tbMDiscountP2.SelectionStart, 1);


                }
                else
                {
                    cMoney = tbMDiscountP2.Text;
                }

                if (cMoney != "")
                {
                    if (Double.TryParse(cMoney, out double dMoney) && dMoney > 99.99)
                    {
                        e.Handled = true;
                    }
                }

            }
        }

        /// <summary>
        /// Same CheckPercent rule as discount 1; Enter moves to discount 3.
        /// </summary>
        private void tbMDiscountP2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckPercent(e.KeyChar, tbMDiscountP2.Text, tbMDiscountP2.SelectionStart, tbMDiscountP2.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tbMDiscountP3.Focus();
            }
        }

        private void tbMDiscountP2_Leave(object sender, EventArgs e)
        {
            tbMDiscountP2Leave();
        }

        /// <summary>
        /// Same normalization as tbMDiscountP1Leave, applied to discount 2.
        /// </summary>
        private void tbMDiscountP2Leave()
        {
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                ThisDecimal = Convert.ToDecimal(tbMDiscountP2.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            tbMDiscountP2.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Same select-all on entry as discount 1.
        /// </summary>
        private void tbMDiscountP3_Enter(object sender, EventArgs e)
        {
            tbMDiscountP3.SelectAll();
        }

        private void tbMDiscountP3_KeyDown(object sender, KeyEventArgs e)
        {
            #region สร้างตัวแปร

            string cMoney;

            #endregion สร้างตัวแปร

            // Same Delete-key rule as discount 1: a result above 99.99 is marked handled.
            if (e.KeyValue == 46)
            {
                // Same three deletion cases as discount 1.
                if (tbMDiscountP3.SelectionLength > 0)
                {
                    cMoney = tbMDiscountP3.Text.Remove(tbMDiscountP3.SelectionStart, tbMDiscountP3.SelectionLength);
                }
                else if (tbMDiscountP3.SelectionStart < tbMDiscountP3.Text.Length)
                {
                    cMoney = tbMDiscountP3.Text.Remove(tbMDiscountP3.SelectionStart, 1);
                }
                else
                {
                    cMoney = tbMDiscountP3.Text;
                }

                if (cMoney != "")
                {
                    if (Double.TryParse(cMoney, out double dMoney) && dMoney > 99.99)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same CheckPercent rule; Enter leaves the discounts for the comment field.
        /// </summary>
        private void tbMDiscountP3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckPercent(e.KeyChar, tbMDiscountP3.Text, tbMDiscountP3.SelectionStart, tbMDiscountP3.SelectionLength))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                tbComment.Focus();
            }
        }

        private void tbMDiscountP3_Leave(object sender, EventArgs e)
        {
            tbMDiscountP3Leave();
        }

        /// <summary>
        /// Same normalization as tbMDiscountP1Leave, applied to discount 3; MakeTrueValue calls it
        /// last before saving.
        /// </summary>
        private void tbMDiscountP3Leave()
        {
            decimal ThisDecimal;
            ThisDecimal = 0;

            try
            {
                ThisDecimal = Convert.ToDecimal(tbMDiscountP3.Text);
            }
            catch
            {
                ThisDecimal = 0;
            }
            tbMDiscountP3.Text = ThisDecimal.ToString(myClass.GetDecimalPlacesFormatString());
        }

    }
}
