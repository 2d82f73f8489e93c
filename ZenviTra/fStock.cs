/*
 * Holds the state of a WinForms stock form: public links to other forms, data sets, permission
 * flags, column visibility and width settings, print counters and fonts. Most fields start at
 * fixed defaults, and callers or the form's own code overwrite them before use. The constructor
 * only builds the designer controls. Dispose releases the designer's component container and then
 * hands off to the base Form.
 */
using System;
using System.Data ;
using System.ComponentModel ;
using System.Drawing ;
using System.Windows.Forms ;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D ;
using System.Drawing.Text;
using System.Data.SqlClient;

using System.Xml.Serialization;
using System.Management ;
using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class fStock : System.Windows.Forms.Form
    {
        #region Public Member
        public int iMode;
        /// <summary>
        /// These references to other forms are public so that the code opening this form can set
        /// them; like any unassigned reference field, they stay null until it does.
        /// </summary>
        public fSell fPSell;
        public fStockOut fPStockOut;
        public DateTime dtSearchDate;
        public fStockAdjustment fPStockAdjustment ;
        public fCNSupplier fPCNSupplier;
        public MyClass myClass;

        /// <summary>
        /// Starts at 1, so the default is an unscaled level unless a caller changes it before the
        /// form is shown.
        /// </summary>
        public float m_fFontLevel = 1;
        public long lLoginONumber = 0;

        /// <summary>
        /// Defaults to one rather than zero; the fields here are public, so the opener can supply a
        /// different value.
        /// </summary>
        public decimal m_dNumInput = decimal.One;
        public decimal m_dDCPercentLineInput = 0;
        #endregion

        #region Private Member
        /// <summary>
        /// Starts true and is never cleared in this partial; other members of the class must reset
        /// it.
        /// </summary>
        private bool m_bOnload = true;
        private bool m_bOnSelectAllRows = false;

        private int iFX;
        private int iFW;
        private int iFH;
        /// <summary>
        /// Declared double even though its prefix matches the int fields above it.
        /// </summary>
        private double iFRatio;

        /// <summary>
        /// Unlike most data sets here, this one starts null rather than empty, so code that reads
        /// it has to check for null first.
        /// </summary>
        public DataSet StockAdjustDDataSet = null;
        public DataSet StockDataSet = new DataSet();
        public DataSet MoreDetailDataSet = new DataSet();
        /// <summary>
        /// These four have no initializer, so they are null until something assigns them.
        /// </summary>
        public DataSet SellDDataSet;
        public DataSet SellSNDataSet;
        public DataSet SOutDDataSet;
        public DataSet SOutSNDataSet;

        public DataSet CategoryDataSet = new DataSet();
        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet StockSerialDataSet = new DataSet() ;
        public DataSet PrintDataSet = new DataSet();
        public DataSet StockExpireDataSet = new DataSet();
        public DataSet BrandDataSet = new DataSet();
        public DataSet StockProductUnitDataSet = new DataSet();
        public DataSet ProductColorDataSet = new DataSet();
        public DataSet ProductSizeDataSet = new DataSet();

        /// <summary>
        /// Thai label constants, each wrapped in dashes, that read as "not specified" for category,
        /// product group, brand, color and size.
        /// </summary>
        public const string tCategoryName        = "- ไม่ระบุประเภท -";
        public const string tProductGroupName    = "- ไม่ระบุกลุ่มสินค้า -";
        public const string tBrandName           = "- ไม่ระบุยี่ห้อสินค้า -";
        public const string tProductColorName    = "- ไม่ระบุสี  -";
        public const string tProductSizeName     = "- ไม่ระบุขนาด -";

        /// <summary>
        /// A light gray with red, green and blue each at 230 of 255.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230,230,230);

        /// <summary>
        /// Running totals and flags start at zero or false whenever the form is constructed.
        /// </summary>
        private decimal m_dSumNumber = 0;
        private decimal m_dSumBuyPriceExVat = 0;
        private decimal m_dSumBuyPriceInVat = 0;
        private bool m_bDocbCategorySelectedIndexChanged = false;
        private bool m_bDocbProductGroupSelectedIndexChanged = false;

        public int iCalculateAccurateSumPriceLine = 0;
        public int iSellUseLastSellPrice = 0;
        public int iProductPriceID = 0;
        public int iStockNumAlertWarning = 0;
        
        /// <summary>
        /// A second set of totals, separate from the m_-prefixed ones above; both start at zero.
        /// </summary>
        private decimal dSumNumber = 0;
        private decimal dSumLineBuyPriceExVat = 0;
        private decimal dSumLineBuyPriceInVat = 0;

        /// <summary>
        /// Print counters start at zero when the form is created; nothing in this partial resets
        /// them between print jobs.
        /// </summary>
        private int iPaperSize = 0;
        private int iCountLine = 0;
        private int iCountItem = 0;
        private int iCountPage = 0;

        private bool bPrintBasePrice = false;
        private bool bPrintSerialNumber = false;

        /// <summary>
        /// These are created with default settings; no alignment is set here, whatever their names
        /// suggest.
        /// </summary>
        private System.Drawing.StringFormat sfLeft = new System.Drawing.StringFormat();
        private System.Drawing.StringFormat sfRight = new System.Drawing.StringFormat();
        private System.Drawing.StringFormat sfCenter = new System.Drawing.StringFormat();

        /// <summary>
        /// A gap of 15 and a per-line maximum of 0 are only starting values; nothing here derives
        /// the maximum from the gap.
        /// </summary>
        public int iSNGapWidth = 15;
        public int iMaxSNPerLine = 0;

        /// <summary>
        /// Every permission flag defaults to false, so each action stays denied until code
        /// elsewhere grants it.
        /// </summary>
        private bool m_bCanViewCost = false;
        private bool m_bCanUseProductPrice2 = false;
        private bool m_bCanUseProductPrice3 = false;
        private bool m_bCanUseProductPrice4 = false;
        private bool m_bCanUseProductPrice5 = false;
        private bool m_bCanViewMinPrice = false;
        private bool m_bCanPrintBarcodeProduct = false;
        private bool m_bCanEditProduct = false;
        private bool m_bCanViewOtherBranchStock = false;
        private bool m_bCanCopyGridDataToClipboard = false;
	    private bool m_bCanViewNumStock = false ;

        /// <summary>
        /// No fonts are created here, so each one is null until it is assigned.
        /// </summary>
        private Font fFontLarge;
        private Font fFontLargeB;
        private Font fFontNormal;
        private Font fFontNormal2;
        private Font fFontNormalB;
        private Font fFontSmall;
        private Font fFontSmallB;

        /// <summary>
        /// The field initializer runs before the constructor, so this holds the local machine's
        /// clock at construction time, not a server time.
        /// </summary>
        private DateTime m_dtServerDateTime = DateTime.Now ;
        private string m_strSearchBranch = "";
        /// <summary>
        /// A plain file name with no directory, so how it resolves depends on how it is later
        /// combined or on the working directory.
        /// </summary>
        private string m_strGridLayoutStockFileName = "StockStock.gxl";
        #endregion

        /// <summary>
        /// Eight of these twenty show flags default to true: item, product code, barcode, name,
        /// number, unit, and the two VAT-inclusive buy prices.
        /// </summary>
        public bool m_bShowItem = true;
        public bool m_bShowBranchName = false;
        public bool m_bShowProductCode = true;
        public bool m_bShowBarcode = true;
        public bool m_bShowName = true;
        public bool m_bShowProductColor = false;
        public bool m_bShowProductSize = false;
        public bool m_bShowNumber = true;
        public bool m_bShowUnit = true;
        public bool m_bShowNumberAllUnit = false;
        public bool m_bShowSellPrice1 = false;
        public bool m_bShowSellPrice2 = false;
        public bool m_bShowSellPrice3 = false;
        public bool m_bShowSellPrice4 = false;
        public bool m_bShowSellPrice5 = false;
        public bool m_bShowMinPrice = false;
        public bool m_bShowBuyPriceExVat = false;
        public bool m_bShowLineBuyPriceExVat = false;
        public bool m_bShowBuyPriceInVat = true;
        public bool m_bShowLineBuyPriceInVat = true;

        /// <summary>
        /// The widths of the eight columns shown by default add up to 40+80+80+360+80+60+100+100 =
        /// 900.
        /// </summary>
        public int m_iColumnItemWidth               = 40;
        public int m_iColumnBranchNameWidth         = 120;
        public int m_iColumnProductCodeWidth        = 80;
        public int m_iColumnBarcodeWidth            = 80;
        public int m_iColumnNameWidth               = 360;
        public int m_iColumnProductColorWidth       = 60;
        public int m_iColumnProductSizeWidth        = 60;
        public int m_iColumnNumberWidth             = 80;
        public int m_iColumnUnitWidth               = 60;
        public int m_iColumnNumberAllUnitWidth      = 120;
        public int m_iColumnSellPrice1Width         = 70;
        public int m_iColumnSellPrice2Width         = 70;
        public int m_iColumnSellPrice3Width         = 70;
        public int m_iColumnSellPrice4Width         = 70;
        public int m_iColumnSellPrice5Width         = 70;
        public int m_iColumnMinPriceWidth           = 70;
        public int m_iColumnBuyPriceExVatWidth      = 100;
        public int m_iColumnLineBuyPriceExVatWidth  = 100;
        public int m_iColumnBuyPriceInVatWidth     = 100;
        public int m_iColumnLineBuyPriceInVatWidth = 100;

        /// <summary>
        /// Designer-generated controls, assigned in InitializeComponent; they are null until the
        /// constructor has run it.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSearch;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btViewSN;
        /// <summary>
        /// This and the other GridEX fields are Janus grid controls rather than standard WinForms
        /// grids.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGStock;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.Label lbSumDetail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbLimitSearch;
        private System.Windows.Forms.Button btPrintBarcodeProduct;
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.Button btEditSellPrice;
        private System.Windows.Forms.Button btClearNegativeStock;
        public Janus.Windows.GridEX.GridEX dtGMoreDetail;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label label8;
        public Janus.Windows.GridEX.GridEX dtGExpire;
        private System.Windows.Forms.Label lbExpire;
        public System.Windows.Forms.Label lbNumberItemsExpire;
        private System.Windows.Forms.CheckBox cbExpandGroup;
        private System.Windows.Forms.Button btGroupView;
        private System.Windows.Forms.ToolStripMenuItem cbResetLayoutToDefault;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tbMainSupplier;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbLocation;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCondition1;
        public System.Windows.Forms.ComboBox cbBrand;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.ComboBox cbProductGroup;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbProductCode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbBarcode;
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tpCondition2;
        private System.Windows.Forms.ComboBox cbVatStatus;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
        private System.Windows.Forms.ComboBox cbBranchName;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbProductSize;
        private System.Windows.Forms.Label lbProductSize;
        public System.Windows.Forms.ComboBox cbProductColor;
        private System.Windows.Forms.Label lbProductColor;
        public System.Windows.Forms.ComboBox cbCategory ;
        private System.Windows.Forms.Label label14;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Public inputs with neutral defaults of 0 and empty strings, left for the opener to fill
        /// in.
        /// </summary>
        public long m_lPN = 0;
        public string m_strProductName = "";
        public string m_strSerialNumber = "";

        /// <summary>
        /// By the time InitializeComponent runs, every field initializer above has already run, so
        /// the defaults are in place before any control event can fire.
        /// </summary>
        public fStock()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call, so managed components are not
            // touched when called from finalization.
            if( disposing )
            {
                // components stays null when the designer created nothing that needs a container,
                // so this check avoids a null dereference.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Called whether disposing is true or false, so the base Form always gets to release
            // its own resources.
            base.Dispose( disposing );
        }
    }
}
