/*
 * Holds the settings and working state for printing sale documents with System.Drawing. This
 * includes fonts, text alignments, column visibility and widths, print options, shop and customer
 * text, and the data sets the printing code reads. Apart from the constructor, each member is a
 * field, and most have initializers, so a new instance starts from these defaults and callers can
 * overwrite them before printing. The constructor sets up the three string formats, then calls
 * ReadSellCommentFile, ReadRequisitionPageFooterWidth3 and InitPrintDataSet in that order, after
 * every field initializer has already run.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using Excel = Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.Cryptography;

namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns it; nothing here sets it.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Private and false by default, so only code inside this class can switch it on.
        /// </summary>
        private bool bPrintNumberAsDecimal = false;

        public float m_fFontLevel = 1.0f;

        /// <summary>
        /// Each font is created once per instance, all in the AngsanaUPC family; if that family is
        /// not installed, GDI+ substitutes a default family rather than failing.
        /// </summary>
        public Font fFontNormal = new Font("AngsanaUPC", 16);
        /// <summary>
        /// Same family, size and style as fFontSmall2 below, so the two fields start out identical.
        /// </summary>
        public Font fFontNormal2 = new Font("AngsanaUPC", 13);
        public Font fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);
        public Font fFontSmall = new Font("AngsanaUPC", 12);
        public Font fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);
        public Font fFontLarge = new Font("AngsanaUPC", 25);
        public Font fFontLargeB = new Font("AngsanaUPC", 25, FontStyle.Bold);
        public Font fFontSmall2 = new Font("AngsanaUPC", 13);
        public Font fFontSmallB2 = new Font("AngsanaUPC", 13, FontStyle.Bold);

        /// <summary>
        /// Both stay null until assigned; any code that uses them needs a connection and command
        /// supplied first.
        /// </summary>
        public SqlConnection scMyConnectionP = null;
        public SqlCommand scmyCommandP = null;

        /// <summary>
        /// Null rather than empty arrays, so code reading them has to check for null or wait until
        /// they are assigned.
        /// </summary>
        public long[] lBranchNumberArray = null;
        public long[] lSellNumberArray = null;

        public string m_strSystemCurrencyName = "";

        /// <summary>
        /// These counters and type selectors all start at zero for a new instance.
        /// </summary>
        public bool bCallFromSell = false;
        public int iPrintType = 0;
        public int iPaperSize = 0;
        public int iCountSell = 0;
        public int iCountLine = 0;
        public int iCountItem = 0;
        public int iCountSItem = 0;
        public int iCountPage = 0;
        public int iPrintSetType = 0;

        /// <summary>
        /// All start false; the bLongPage group below mirrors the same letters.
        /// </summary>
        public bool bPageA = false;
        public bool bPageB = false;
        public bool bPageD = false;
        public bool bPageE = false;
        public bool bPageF = false;
        public bool bPageG = false;

        public bool bLongPageA = false;
        public bool bLongPageB = false;
        public bool bLongPageD = false;
        public bool bLongPageE = false;
        public bool bLongPageF = false;
        public bool bLongPageG = false;

        /// <summary>
        /// Only default instances are created here; the constructor sets their alignment and flags.
        /// </summary>
        public StringFormat sfLeft = new StringFormat();
        public StringFormat sfRight = new StringFormat();
        public StringFormat sfCenter = new StringFormat();

        public bool bPrintSerialNumber = false;
        public bool bPrintExpire = false;
        public bool bPrintBorder = false;
        public bool bPrintComment = true;
        public bool bPrintShopName = true;
        public bool bPrintShopAddress = true;
        public bool bPrintTel = true;
        public bool bPrintUnpaid = false;
        public bool bPrintBranchName = false;
        public bool bPrintTaxID = false;
        public bool bPrintDate = false;
        public bool bPrintTime = false;
        public bool bPrintLogo = true;
        public bool bPrintSalesName = true;
        public bool bPrintCreditTerm = true;
        public bool bPrintPayType = true;
        public bool bPrintCustomerNameToCash = false;
        public bool bPrintPrice = true;
        public bool bPrintPriceBV = true;
        public bool bPrintTotalWeight = false;
        public bool bPrintPoint = false;
        public bool bPrintProductComment = false;
        public bool bPrintBillPBD_DC_Charge = true;
        public bool bPrintOtherCurrencyTotalPrice = false;
        public bool bPrintGroupByProductUnitPrice = false;

        /// <summary>
        /// Null until assigned, unlike the DataSet fields further down, which start as empty sets.
        /// </summary>
        public DataRow[] drSellDRow = null;
        public DataRow[] drSellSetRow = null;

        public bool bHaveProductSet = false;

        public long lBranchNumber = 0;
        public long lSellNumber = 0;
        public long lCustomerNumber = 0;

        public string sShopName = "";
        public string sBranchName = "";
        public string sRDBranchName = "";
        public string sShopTel = "";
        public string sShopFax = "";
        public string sShopAddress = "";
        public string sShopTaxCode = "";

        public string sCustomerCode = "";
        public string sCustomerName = "";
        public string sCustomerRDBranchName = "";
        public string sCustomerContactName = "";
        public string sCustomerAddress = "";
        public string sCustomerTel = "";
        public string sCustomerMobile = "";
        public string sCustomerFax = "";
        /// <summary>
        /// Default label text in Thai, kept in a field so it can be replaced.
        /// </summary>
        public string sCustomerWordOfTaxID = "เลขประจำตัวผู้เสียภาษี";
        public string sCustomerTaxCode = "";
        public string sCustomerStreetAddress = "";
        public string sCustomerSubDistrict = "";
        public string sCustomerDistrict = "";
        public string sCustomerProvince = "";
        public string sCustomerCountry = "";
        public string sCustomerZipCode = "";

        public decimal dCustomerPoint = 0;

        /// <summary>
        /// Eight slots, each null at first; ReadRequisitionPageFooterWidth3 runs in the constructor
        /// only after this array exists.
        /// </summary>
        public string[] sRequisitionPageFooterWidth3 = new string[8];

        /// <summary>
        /// Start at 0, so it holds no value until something assigns one.
        /// </summary>
        public int iParagraphWidth = 20;
        public int iSNGapWidth = 15;
        public int iMaxSNPerLine = 0;

        public string sProductSetDetail = "";

        public string m_strBillTitle = "";
        public string m_strBillSignatureType = "";

        /// <summary>
        /// Each starts as an empty DataSet with no tables.
        /// </summary>
        public DataSet LangPageSmallWidth3DataSet = new DataSet();
        public DataSet LangPageNormalDataSet = new DataSet();
        public DataSet PrintFormDDataSet = new DataSet();
        public DataSet SellPrintDataSet = new DataSet();
        public DataSet SellDPrintDataSet = new DataSet();
        public DataSet SellSNPrintDataSet = new DataSet();
        public DataSet SellExpirePrintDataSet = new DataSet();
        public DataSet SellAddTextPrintDataSet = new DataSet();
        public DataSet SellPMTPrintDataSet = new DataSet();
        public DataSet SellPMTMPackagePrintDataSet = new DataSet();
        public DataSet PrintDataSet = new DataSet();
        public DataSet CompanyDataSet = new DataSet();
        public DataSet MCardDataSet = new DataSet();
        /// <summary>
        /// Unlike the data sets around it, this one starts as null, not as an empty set.
        /// </summary>
        public DataSet DrawerCurrencyDataSet = null;
        public DataSet CurrencyDataSet = new DataSet();
        public DataSet TransferReceiveDataSet = new DataSet();

        public DataSet LoanDataSet = new DataSet();

        /// <summary>
        /// Bare file names with no directory.
        /// </summary>
        public string m_strLangPageSmallWidth3FileName = "SellPrintPageSmallWidth3.dat";
        public string m_strLangPageNormalFileName = "SellPrintPageNormal.dat";

        /// <summary>
        /// Starts at 1, not 0 like the other numeric identifiers above.
        /// </summary>
        public long lPrintFormID = 1;

        public decimal dCashReceiveMoney = 0;
        public decimal dCashChangeMoney = 0;

        public string sCommentLine1 = "";
        public string sCommentLine2 = "";

        /// <summary>
        /// Both zero until assigned.
        /// </summary>
        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;

        /// <summary>
        /// Totals start at zero, so a new instance begins with nothing accumulated.
        /// </summary>
        public decimal m_dTotalWeight = 0;
        public decimal m_dTotalGrossWeight = 0;
        public decimal m_dTotalVolume = 0;
        public decimal m_dTotalUnit = 0;

        //00ShowColumn
        public bool m_bShowItem = true;
        /// <summary>
        /// With these defaults, Item, Name, Number, Unit, PricePerUnit, Discount, Price and
        /// SumPrice are shown, and the rest are hidden.
        /// </summary>
        public bool m_bShowProductCode = false;
        public bool m_bShowBarcode = false;
        public bool m_bShowName = true;
        public bool m_bShowProductColor = false;
        public bool m_bShowProductSize = false;
        public bool m_bShowNumber = true;
        public bool m_bShowUnit = true;
        public bool m_bShowPricePerUnit = true;
        public bool m_bShowDiscount = true;
        public bool m_bShowPrice = true;
        public bool m_bShowSumPrice = true;
        public bool m_bShowLocation = false;
        public bool m_bShowLineComment = false;
        public bool m_bShowVatStatus = false;

        //00ColumnItem
        public int m_iColumnItemWidth = 40;
        /// <summary>
        /// With the default show flags, the visible columns have default widths of 40 + 430 + 60 +
        /// 60 + 80 + 60 + 80 + 90 = 900.
        /// </summary>
        public int m_iColumnProductCodeWidth = 80;
        public int m_iColumnBarcodeWidth = 80;
        public int m_iColumnNameWidth = 430;
        public int m_iColumnProductColorWidth = 60;
        public int m_iColumnProductSizeWidth = 60;
        public int m_iColumnLocationWidth = 80;
        public int m_iColumnLineCommentWidth = 100;
        public int m_iColumnNumberWidth = 60;
        public int m_iColumnUnitWidth = 60;
        public int m_iColumnPricePerUnitWidth = 80;
        public int m_iColumnDiscountWidth = 60;
        public int m_iColumnPriceWidth = 80;
        public int m_iColumnSumPriceWidth = 90;
        public int m_iColumnVatStatusWidth = 40;

        public int iParagraphWidthTextUnderProduct = 10;

        //SSSObject
        public bool bPrintSenderSignature = false;
        /// <summary>
        /// All four signature options start off, and the matching images below start as null.
        /// </summary>
        public bool bPrintMoneyReceiveSignature = false;
        public bool bPrintApproverSignature = false;
        public bool bPrintAuthorizedSignature = false;

        public System.Drawing.Image m_imgSender = null;
        public System.Drawing.Image m_imgMoneyReceive = null;
        public System.Drawing.Image m_imgApprover = null;
        public System.Drawing.Image m_imgAuthorized = null;

        public string m_strSellSignatureConfigFile = "sellsignaturesconfig.dat";

        /// <summary>
        /// Empty by default; m_bPrintPreview also starts false.
        /// </summary>
        public string m_strPrinterName = "";
        public bool m_bPrintPreview = false;

        /// <summary>
        /// Private, starting at 1.
        /// </summary>
        private decimal m_dExchangeRate = 1;

        /// <summary>
        /// Default bracketed titles, in English.
        /// </summary>
        public string m_strPMTDiscountTitle = "[Promotion Discount]";
        public string m_strPMTMPackageDiscountTitle = "[Mobile Package Discount]";

        public int iSellPrintBranchNumberBeforeInvoice = 0;

        /// <summary>
        /// Both selectors start at 0.
        /// </summary>
        public int iPrintNumberInProductSetType = 0;
        public int iPrintProductNameType = 0;

        /// <summary>
        /// Field initializers have already run when this body starts, so the three StringFormat
        /// objects exist and can be configured here.
        /// </summary>
        public SellPrint()
        {
            // Near alignment puts text at the left edge, and vertical Center puts it in the middle
            // of the layout rectangle; NoClip lets text that overflows the rectangle still be
            // drawn.
            sfLeft.Alignment = StringAlignment.Near;
            sfLeft.LineAlignment = StringAlignment.Center;
            sfLeft.FormatFlags = StringFormatFlags.NoClip;

            // Far alignment right-aligns text, with the same vertical centering and NoClip as
            // sfLeft.
            sfRight.Alignment = StringAlignment.Far;
            sfRight.LineAlignment = StringAlignment.Center;
            sfRight.FormatFlags = StringFormatFlags.NoClip;

            // Centred both horizontally and vertically, with NoClip as in the other two formats.
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;
            sfCenter.FormatFlags = StringFormatFlags.NoClip;

            // These calls come last, after the formats are set and all fields hold their defaults,
            // so any field they change overrides the initial value.
            ReadSellCommentFile();
            ReadRequisitionPageFooterWidth3();
            InitPrintDataSet();
        }
    }
}
