/*
 * Declares the state of a Windows Forms product window: its grid, input and button controls,
 * permission flags, language and font settings, datasets for product, unit, barcode and lookup
 * data, print layout options, and references to other forms, together with construction and
 * disposal. The constructor body runs InitializeComponent only after every field initializer below
 * has been applied, so all these defaults are already in place when control setup begins. Disposal
 * releases the components container only when called with disposing true, then hands off to the
 * Form base class in every case.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class fProduct : Form
    {
        /// <summary>
        /// Control fields start null; the public ones (tbName, dtGProduct, dtGUnit, dtGJoinBarcode,
        /// the combo boxes, pbPercent and the item count labels) can also be read or changed by
        /// code outside this form.
        /// </summary>
        private Label label4;
        private Button btOK;
        private Label label2;
        private Button btPrint;
        private Button btCancel;
        private Button btEdit;
        public Label lbNumberItems;
        private Button btSearch;
        public TextBox tbName;
        private Button btAdd;
        private PictureBox pbPicture;
        private Label label1;
        public Label lbNumberItems2;
        private Label lbProductName;
        private Button btDeleteUnit;
        private Button btAddUnit;
        private Button btEditUnit;
        private Button btDefault;
        private Button btDelete;
        private TextBox tbBarcode;
        private Label label3;
        private ComboBox cbStatus;
        private Label label5;
        public GridEX dtGProduct;
        private TextBox tbCopy;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        public ComboBox cbProductGroup;
        private Label label6;
        public GridEX dtGUnit;
        private Label lbLimitSearch;
        private ComboBox cbLimitSearch;
        private TextBox tbComment;
        private Label label8;
        private TextBox tbProductCode;
        private Label label9;
        private Button btEditPrice;
        private Button btAddFromExcelFile;
        private ToolStripMenuItem cbResetLayoutToDefault;
        private ToolTip toolTip1;
        public ProgressBar pbPercent;
        private CheckBox cbShowLastBuyPrice;
        public Label lbNumberItems3;
        private Label lbJoinBarcode;
        public GridEX dtGJoinBarcode;
        private Button btDeleteJoinBarcode;
        private Button btAddJoinBarcode;
        private TextBox tbMainSupplier;
        private Label label11;
        private TextBox tbLocation;
        private Label label12;
        private Button btRawMaterial;
        private Label label10;
        public ComboBox cbBrand;
        public ComboBox cbProductColor;
        private Label lbProductColor;
        public ComboBox cbProductSize;
        private Label lbProductSize;
        private Button btEditFromExcelFile;
        private Button btUploadPictures;
        private Button btGroupPrice;
        private Button btProductVolume;
        private Button btClone;
        private ToolStripMenuItem ctCopyCell;
        public ComboBox cbCategory;
        private Label label7;
        private Button btUploadPictureToWebsite;
        /// <summary>
        /// Stays null unless assigned, which is why Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;
        public int iMode;
        public MyClass myClass = null;
        public long lLoginONumber = 0L;
        /// <summary>
        /// Starts at 0.0 rather than 1.0, so a ratio read before it is assigned is zero.
        /// </summary>
        private double iFRatio = 0.0;
        /// <summary>
        /// All seven font fields start null and must be assigned before they are used.
        /// </summary>
        private Font fFontLarge;
        private Font fFontLargeB;
        private Font fFontNormal;
        private Font fFontNormal2;
        private Font fFontNormalB;
        private Font fFontSmall;
        private Font fFontSmallB;
        public long m_lID = 0L;
        /// <summary>
        /// Defaults to a Thai status text; any comparison against it has to match those exact
        /// characters.
        /// </summary>
        public string strStatus = "ไม่ใช้แล้ว";
        /// <summary>
        /// Quantity input starts at 1 and the line discount percent at 0, both as decimal, so they
        /// carry no binary floating-point rounding.
        /// </summary>
        public decimal m_dNumInput = 1M;
        public decimal m_dDCPercentLineInput = 0M;
        /// <summary>
        /// Each of these form references starts null; code that reads one needs to check it before
        /// calling into that form.
        /// </summary>
        public fProductSetAddEdit fPProductSetAddEdit = null;
        public fProductRawMaterial fPProductRawMaterial = null;
        public fPO fPPO = null;
        public fBuy fPBuy = null;
        public fQuotation fPQuotation = null;
        public fSalesOrder fPSalesOrder = null;
        public fSell fPSell = null;
        public fCustomerPrice fPCustomerPrice = null;
        public fPrintBarcode fPPrintBarcode = null;
        public fStockAdjustment fPStockAdjustment = null;
        public fInventoryCount fPInventoryCount = null;
        public fPMTMPackageAddEdit fPPMTMPackageAddEdit = null;
        public fProduce fPProduce = null;
        public fProductAlert fPProductAlert = null;
        public fProductPriceD fPProductPriceD = null;
        public fAssignProductKY10 fPAssignProductKY10 = null;
        public fAssignProductKY11 fPAssignProductKY11 = null;
        public fAssignProductKY9 fPAssignProductKY9 = null;
        /// <summary>
        /// iFH alone defaults to 1 while iFX and iFW default to 0.
        /// </summary>
        private int iFX = 0;
        private int iFW = 0;
        private int iFH = 1;
        private bool m_bOnSelectAllRows = false;
        private bool m_bDotbNameTextChanged = false;
        /// <summary>
        /// The layout file name is relative, so if passed unchanged to file APIs it resolves
        /// against the process's current directory.
        /// </summary>
        private string m_strGridLayoutProductFileName = "ProductProduct.gxl";
        private bool m_bDocbCategorySelectedIndexChanged = false;
        private bool m_bDocbProductGroupSelectedIndexChanged = false;
        /// <summary>
        /// Every one of the eighteen permission flags from here through
        /// m_bCanUploadPicturetoWebsite starts false until something sets it.
        /// </summary>
        private bool m_bCanAddProduct = false;
        private bool m_bCanEditProduct = false;
        private bool m_bCanCancelProduct = false;
        private bool m_bCanManageProductUnit = false;
        private bool m_bCanUseProductPrice2 = false;
        private bool m_bCanUseProductPrice3 = false;
        private bool m_bCanUseProductPrice4 = false;
        private bool m_bCanUseProductPrice5 = false;
        private bool m_bCanViewMinPrice = false;
        private bool m_bCanViewStandardCost = false;
        private bool m_bCanEditProductPrice = false;
        private bool m_bCanViewProductLastBuyPrice = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanManageProductGroupPrice = false;
        private bool m_bCanViewNumStock = false;
        private bool m_bCanProductVolume = false;
        private bool m_bCanSetProductRawMaterial = false;
        private bool m_bCanUploadPicturetoWebsite = false;
        /// <summary>
        /// The three language datasets are created empty with the form; the language file name
        /// below is relative like the layout file name.
        /// </summary>
        public System.Data.DataSet FormLangDataSet = new System.Data.DataSet();
        public System.Data.DataSet FormLangDefaultDataSet = new System.Data.DataSet();
        public System.Data.DataSet FormLangExceptControlDataSet = new System.Data.DataSet();
        public string m_strFormLangFileName = "fProduct.dat";
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        /// <summary>
        /// Starts null; unlike the DataSets around it, no instance is created here.
        /// </summary>
        public System.Drawing.Font m_fFormLangFont = null;
        /// <summary>
        /// Datasets created here are never null, while ProductSetDetailDataSet through
        /// StockAdjustDDataSet, PMTMPackageDDataSet and FinishProductDataSet start null and need a
        /// null check before use.
        /// </summary>
        public System.Data.DataSet CategoryDataSet = new System.Data.DataSet();
        public System.Data.DataSet ProductGroupDataSet = new System.Data.DataSet();
        public System.Data.DataSet BrandDataSet = new System.Data.DataSet();
        public System.Data.DataSet ProductSetDetailDataSet = null;
        public System.Data.DataSet ProductRawMaterialDataSet = null;
        public System.Data.DataSet PODDataSet = null;
        public System.Data.DataSet BuyDDataSet = null;
        public System.Data.DataSet QuotationDDataSet = null;
        public System.Data.DataSet SalesOrderDDataSet = null;
        public System.Data.DataSet SellDDataSet = null;
        public System.Data.DataSet CustomerPriceDataSet = null;
        public System.Data.DataSet StockAdjustDDataSet = null;
        public System.Data.DataSet ProductDataSet = new System.Data.DataSet();
        public System.Data.DataSet UnitDataSet = new System.Data.DataSet();
        public System.Data.DataSet JoinBarcodeDataSet = new System.Data.DataSet();
        public System.Data.DataSet PrintDataSet = new System.Data.DataSet();
        public System.Data.DataSet PMTMPackageDDataSet = null;
        public System.Data.DataSet FinishProductDataSet = null;
        public System.Data.DataSet ProductColorDataSet = new System.Data.DataSet();
        public System.Data.DataSet ProductSizeDataSet = new System.Data.DataSet();
        public long lSelectPN = 0L;
        public string strSelectProductName = "";
        public long lSelectGroupID = 0L;
        public string strSelectGroupName = "";
        public long lSelectBrandID = 0L;
        public string strSelectBrandName = "";
        /// <summary>
        /// Starts at 1f, which leaves a size unchanged when used as a multiplier.
        /// </summary>
        public float m_fFontLevel = 1f;
        private int iPaperSize = 0;
        private int iCountLine = 0;
        private int iCountItem = 0;
        private int iCountPage = 0;
        /// <summary>
        /// Each StringFormat is a new default instance owned by this form; its alignment stays at
        /// the default Near until set.
        /// </summary>
        private System.Drawing.StringFormat sfLeft = new System.Drawing.StringFormat();
        private System.Drawing.StringFormat sfRight = new System.Drawing.StringFormat();
        private System.Drawing.StringFormat sfCenter = new System.Drawing.StringFormat();
        public string m_strBranchName = "";
        public bool m_bShowItem = true;
        /// <summary>
        /// Captures the local machine clock at the moment the form object is constructed; until
        /// reassigned it does not hold any server time.
        /// </summary>
        private System.DateTime m_dtServerDateTime = DateTime.Now;
        public bool bPrintBorder = false;
        public bool bPrintOnlySelectItem = false;
        public bool m_bShowID = false;
        public bool m_bShowPicName = false;
        public bool m_bShowProductCode = true;
        public bool m_bShowBarcode = true;
        public bool m_bShowName = true;
        public bool m_bShowProductColor = false;
        public bool m_bShowProductSize = false;
        public bool m_bShowNumStock = false;
        public bool m_bShowPrice1 = true;
        public bool m_bShowPrice2 = true;
        public bool m_bShowPrice3 = true;
        public bool m_bShowPrice4 = true;
        public bool m_bShowPrice5 = true;
        public bool m_bShowMinPrice = true;
        public bool m_bShowComment = false;
        /// <summary>
        /// If each width pairs with the show flag of the same name, the columns shown by default
        /// are item 40, product code 80, barcode 100, name 380, five prices at 100 each and minimum
        /// price 100, adding up to 1200.
        /// </summary>
        public int m_iColumnItemWidth = 40;
        public int m_iColumnPicNameWidth = 120;
        public int m_iColumnIDWidth = 50;
        public int m_iColumnProductCodeWidth = 80;
        public int m_iColumnBarcodeWidth = 100;
        public int m_iColumnNameWidth = 380;
        public int m_iColumnProductColorWidth = 60;
        public int m_iColumnProductSizeWidth = 60;
        public int m_iColumnNumStockWidth = 80;
        public int m_iColumnPrice1Width = 100;
        public int m_iColumnPrice2Width = 100;
        public int m_iColumnPrice3Width = 100;
        public int m_iColumnPrice4Width = 100;
        public int m_iColumnPrice5Width = 100;
        public int m_iColumnMinPriceWidth = 100;
        public int m_iColumnCommentWidth = 300;
        /// <summary>
        /// Opaque RGB 230, 230, 230, a light gray.
        /// </summary>
        public System.Drawing.Color ColorZeroFore = System.Drawing.Color.FromArgb(0xe6, 0xe6, 0xe6);
        public long lPN = 0L;
        public string strProductName = "";
        public string strProductColorName = "";
        public string strProductSizeName = "";
        public int iProductCommentMultiLine = 0;
        public int iProductShowNumStock = 0;
        public int iCalculateAccurateSumPriceLine = 0;
        public int iSellUseLastSellPrice = 0;
        public int iProductPriceID = 0;
        public int iQuotationUseLastSellPrice = 0;

        public fProduct()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// disposing is false when called from a finalizer, where managed objects such as
        /// components must not be touched; base.Dispose runs in both cases so the Form can release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
