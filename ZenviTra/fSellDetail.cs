/*
 * Declares the state for a Windows Forms window that works with sales records. That state is held
 * as Windows Forms controls, Janus GridEX grids, ADO.NET DataSets, permission flags, GDI+ fonts
 * and string formats, print counters and running money totals. Most fields get their starting
 * values when the form is constructed. The constructor then builds the control tree through
 * InitializeComponent. Dispose releases the designer's component container only on an explicit
 * dispose, then always hands off to the base Form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;


namespace ZenviTra
{
    public partial class fSellDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// These public fields can be set by the code that creates the form. cSerial and
        /// lLoginONumber start at zero, and strStatus starts with a Thai text value.
        /// </summary>
        public int cSerial = 0;
        public long lLoginONumber = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        /// <summary>
        /// m_iMode defaults to 0, so a form whose creator never sets it runs in that mode.
        /// </summary>
        public int m_iMode = 0;
        // 0 - Normal Mode
        public float m_fFontLevel = 1;
        /// <summary>
        /// fPMain stays null until the creator assigns it, so any use of it depends on that
        /// assignment.
        /// </summary>
        public fMain fPMain = null;

        private bool m_bOnSelectAllRows = false;
        private Label label8;
        public DateTimePicker dpEndDate;
        private Label lbEndDate;
        public Label lbSumDetail;
        private Button btCancel;
        public Label lbPayDetail;
        public Label lbNumberItems;
        private Button btPrint;
        private Button btEdit;
        private Button btSearch;
        public DateTimePicker dpStartDate;
        private Label label4;
        private Button btDelete;
        private Label lbStartDate;
        public ComboBox cbPayStatus;
        private Label label1;
        public ComboBox cbBranchName;
        private Button btReceive;
        private Button btProfit;
        
        /// <summary>
        /// Both dates take DateTime.Now when the form object is created, so by default start and
        /// end are the same instant, including the time of day.
        /// </summary>
        public DateTime m_dtStartDate = DateTime.Now;
        public DateTime m_dtEndDate = DateTime.Now;
        /// <summary>
        /// m_lViewBranchNumber starts at zero until it is assigned.
        /// </summary>
        public long m_lViewBranchNumber = 0;

        /// <summary>
        /// Each DataSet here is created empty when the form is constructed, so it is never null but
        /// holds no tables until filled.
        /// </summary>
        public DataSet SellDataSet = new DataSet();
        public DataSet SellDDataSet = new DataSet();
        public DataSet SellSNDataSet = new DataSet();
        public DataSet SellAddTextDataSet = new DataSet(); // Add 05/07/2021 08:33 น.
        /// <summary>
        /// Unlike its neighbours, SNShowDataSet starts as null, so it must be assigned before any
        /// member of it is read.
        /// </summary>
        public DataSet SNShowDataSet = null;
        public DataSet CCardDataSet = new DataSet();
        public DataSet LoanDataSet = new DataSet();
        public DataSet TransferDataSet = new DataSet();
        public DataSet DrawerDataSet = new DataSet();
        
        public DataSet SellDPrintDataSet = new DataSet();
        public DataSet CReceiveDDataSet = new DataSet();

        // Add 17/07/2016 10:09
        public DataSet ProductDataSet = new DataSet();
        public DataSet ProductSetDataSet = new DataSet();

        public DataSet OfficerDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();

        public DataSet ReportDataSet = new DataSet();
        public DataSet ReportTotalPriceByOfficerDataSet = new DataSet();

        public DataSet ExpireDataSet = new DataSet();
        /// <summary>
        /// ExpireShowDataSet also starts as null, unlike ExpireDataSet above it, so reading it
        /// before assignment throws.
        /// </summary>
        public DataSet ExpireShowDataSet = null;

        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet BrandDataSet = new DataSet();

        public DataSet SellPMTDataSet = new DataSet();
        public DataSet SellPMTMPackageDataSet = new DataSet();
        public DataSet SellCPointDataSet = new DataSet();
        public DataSet SellCouponDataSet = new DataSet();
        public DataSet SellCouponPrintReportDataSet = new DataSet();
        public DataSet ReceiveDetailDataSet = new DataSet();
        public DataSet DeliveryDataSet = new DataSet();
        public DataSet GateCardCodeDataSet = new DataSet();

        /// <summary>
        /// These display strings are ordinary instance fields, so each form can change them, unlike
        /// the const names below.
        /// </summary>
        public string tOfficerName = "All Officer (ไม่ระบุพนักงาน)";
        public string m_strAllBranch = "ไม่ระบุสาขา";
        public string m_strAllClient = "ไม่ระบุเครื่อง";
        public string m_strAllCompany = "- ทั้งหมด -";
        public string m_strNotCompany = "- เฉพาะใบขายที่ไม่ได้ระบุบริษัท -";
        private bool m_bDocbProductGroupSelectedIndexChanged = false;

        /// <summary>
        /// Const strings like these are fixed at compile time and copied into every place that uses
        /// them, so changing one needs a rebuild of those callers.
        /// </summary>
        public const string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        public const string tBrandName = "ไม่ระบุยี่ห้อสินค้า";
        public const string tDeliveryName = "ไม่ระบุการขนส่ง";
        Label label2;
        private Label label13;
        public TextBox tbProductName;
        private Label lbSerialNumberPre;
        public TextBox tbSerialNumber;
        public TextBox tbCustomerName;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        public ComboBox cbPayType;
        private Label label6;
        private Label label15;
        public ComboBox cbOfficer;
        private Label label16;
        public ComboBox cbClientNumber;
        private CheckBox cbShowDiscountValue;
        public ProgressBar pbPercent;
        private TabControl tabControl1;
        private TabPage ConditionSell1;
        private TabPage ConditionSell2;
        private TabPage ConditionCustomer;
        private TabPage ConditionProduct;
        private TabPage ConditionOfficerBranch;
        public TextBox tbComment;
        private Label label18;
        public TextBox tbPONumber;
        private Label label17;
        private Label label21;
        public TextBox tbCustomerAddress;
        private Label label20;
        public TextBox tbCustomerMobile;
        private Label label19;
        public TextBox tbCustomerTel;
        private Button btPrintReport;
        public ComboBox cbProductGroup;
        private Label label5;
        public ComboBox cbBrand;
        private Label label7;
        private TabControl tabControl2;
        private TabPage tabPageItem;
        public GridEX dtGProductSet;
        public GridEX dtGProduct;
        private Label lbSerialNumber;
        public Label lbNumberItems4;
        public Label lbNumberItems2;
        public Label lbNumberItems3;
        public Label lbSetName;
        public Label lbProductName;
        private Label lbProductSet;
        private Label label11;
        public GridEX dtGExpire;
        private TabPage tabPagePMT;
        public GridEX dtGSellPMT;
        public Label lbNumberItemsSellPMT;

        /// <summary>
        /// The grid layout file is named without a folder, so a path built from this name alone
        /// resolves against the process working directory.
        /// </summary>
        const string m_strGridLayoutSellFileName = "SellDetailSell.gxl";
        /// <summary>
        /// m_dtServerDateTime starts from the local clock at construction and keeps that value
        /// until it is assigned.
        /// </summary>
        DateTime m_dtServerDateTime = DateTime.Now;
        /// <summary>
        /// The day limit starts at -1 rather than 0, a value no real count of days can take.
        /// </summary>
        long m_lNumLimitSearchDays = -1;
        private Button btClone;
        public TextBox tbSellNumber;
        private Label label10;
        public TextBox tbBillNumber;
        private Label label3;
        public GridEX dtGSell;
        private Label label12;
        public TextBox tbDocNumber;
        private Label label22;
        private Button btPrintShippingLabel;
        private Label lbStatus;
        public ComboBox cbStatus;
        private TabPage tabPageReceiveDetail;
        private Label label14;
        public Label lbNumberItemsReceiveDetail;
        public GridEX dtGReceiveDetail;
        public ComboBox cbDateType;
        public ComboBox cbDelivery;
        private Label label23;
        private ToolStripMenuItem cbResetLayoutToDefault;
        public TextBox tbProductCode;
        private Label label24;
        private Label label25;
        public TextBox tbCustomerCode;
        public ComboBox cbCompany;
        private Label label26;
        private TabPage tabPageCPoint;
        public GridEX dtGSellCPoint;
        public Label lbNumberItemsSellCPoint;
        private Label label28;
        public Label lbCPoint;
        private Label label29;
        public Label lbProductPoint;
        private Label label30;
        public Label lbTotalPoint;
        private Label label27;

        // Add 18/02/2016 16:43
        public Label lbBillDetail;
        public GridEX dtGSN;

        private TabPage tabPagePMTMPackage;
        public GridEX dtGSellPMTMPackage;
        public Label lbNumberItemsSellPMTMPackage;
        private Label label31;
        private Label label32;
        private Label label34;
        public TextBox tbProductBarcode;
        private Label label33;
        private Label label35;
        public TextBox tbCustomerBarcode;

        // Add 25/08/2016 13:24
        public int iSellWorkingTime = 0;
        private Button btApprove;
        private Label lbApprove;
        /// <summary>
        /// Every permission flag from here on starts false, so each capability stays off until code
        /// sets its flag.
        /// </summary>
        private bool m_bCanEditSell = false;
        private bool m_bCanCancelSell = false;
        private bool m_bCanViewCost = false;
        private bool m_bCanViewProfit = false;
        private bool m_bCanSell = false;
        private bool m_bCanViewOtherBranchSell = false;
        private bool m_bCanSellWithoutOpenWorkingTime = false;
        private bool m_bCanPrintShippingLabel = false;
        private bool m_bCanReceiveMoneyFromSell = false;
        private bool m_bCanEditCancelSellWhenNotCurrentDay = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanApprove = false;
        private ComboBox cbApprove;
        private bool m_bViewTopSummaryInSellDetail = false;
        private bool m_bViewCancelSellBill = false;
        private bool m_bSellViewShowDocumentNumber = false;
        private bool m_bCanOpenMultipleSellPage = false;
        public Label lbProductSetName;

        private TabPage ConditionService;
        public TextBox tbServiceName;
        private Label label36;

        /// <summary>
        /// The three StringFormat objects are created with default settings, so their alignment is
        /// whatever is set after construction.
        /// </summary>
        private StringFormat sfLeft = new StringFormat();
        private StringFormat sfRight = new StringFormat();
        private StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// The header and row fonts start as null and must be created before any drawing uses them.
        /// </summary>
        private Font fFontColumnHead = null;
        private Font fFontColumnHeadBold = null;

        private Font fFontRowNormal = null;
        private Font fFontRowNormalBold = null; // Add 02/02/3559 12:36
        private Font fFontRowNormalStrikeOut = null; // Add 07/09/2559 14:38
        private Font fFontRowNormalStrikeOutBold = null; // Add 07/09/2559 14:38

        /// <summary>
        /// Print state is a page count, a line count and a row count, all starting at zero, plus a
        /// date taken when the form is built.
        /// </summary>
        private DateTime dtPrintDate = DateTime.Now;
        private int iCountReportRow = 0;
        private int iCountPage = 0;
        private int iCountLine = 0;

        /// <summary>
        /// Report totals use decimal, which keeps money sums exact in base ten, and the bill count
        /// is a long. All of them start at zero.
        /// </summary>
        private long lTotalBill = 0;
        private decimal dTotalDiscountBill = 0;
        private decimal dTotalPriceBV = 0;
        private decimal dTotalPrice = 0;
        private decimal dTotalCostBV = 0;
        private decimal dTotalCostAV = 0;
        private decimal dTotalProfit = 0;
        private decimal dTotalProfitVat = 0;
        private decimal dTotalUnpaid = 0;

        /// <summary>
        /// Profit stays hidden in the report until this flag is set true.
        /// </summary>
        private bool bSellReportShowProfit = false;

        /// <summary>
        /// These search fields start as type 0 and the construction time for both dates.
        /// </summary>
        private long lSearchDateType = 0;
        private DateTime dtSearchStartDate = DateTime.Now;
        private DateTime dtSearchEndDate = DateTime.Now;
        private ToolStripMenuItem ctCopyCell;
        private TextBox tbCopy;
        private Panel pnAddText;
        public TextBox tbAddText;
        private Label label38;

        /// <summary>
        /// These are bare file names, so they resolve against the working directory in the same way
        /// as the grid layout name.
        /// </summary>
        public string m_strLangReportPageSmallWidth3FileName = "SellPrintReportPageSmallWidth3.dat";
        public string m_strLangReportPageNormalFileName = "SellPrintReportPageNormal.dat";
        /// <summary>
        /// Both language DataSets start empty and hold no tables until they are loaded.
        /// </summary>
        public DataSet LangReportPageSmallWidth3DataSet = new DataSet();
        public DataSet LangReportPageNormalDataSet = new DataSet();

        /// <summary>
        /// At most 5 serial numbers are meant to go on one printed line, and the value can be
        /// changed per instance.
        /// </summary>
        private int m_iMaxSNPerLine = 5;

        /// <summary>
        /// There is one decimal total for each kind of payment received, each starting at zero.
        /// </summary>
        private decimal dCashReceive = 0;
        private decimal dChequeReceive = 0;
        private decimal dTransferReceive = 0;
        private decimal dCreditCardReceive = 0;
        private decimal dLoanReceive = 0;
        private decimal dCNCustomerReceive = 0;
        private decimal dMCardReceive = 0;

        private decimal dAdvanceCNReceive = 0; // Add 20/12/2560 14:46
        /// <summary>
        /// m_lPrintReportType starts at 0.
        /// </summary>
        private long m_lPrintReportType = 0;

        /// <summary>
        /// Print options start with bill number, items, pay type and document time on, and the
        /// per-officer sum off.
        /// </summary>
        private bool bPrintBillNumber = true;
        private bool bPrintItemInBill = true;
        private bool bPrintSumTotalPriceByOfficer = false;
        private bool bPrintPayType = true;
        private bool bPrintDocTime = true;

        private Button btPrintGatePass;
        /// <summary>
        /// These int settings default to 0 until they are assigned.
        /// </summary>
        public int iSellPrintBranchNumberBeforeInvoice = 0; // Add 03/01/2018 11:29
        public int iSellDetailPrintAfterReceive = 0; // Add 03/01/2018 11:29
        private int iSellReportProfitType = 0; // Add 24/01/2018 10:43

        // Add 23/10/2018 11:43
        private Label label37;
        private TabPage tabPageGateCardCode;
        public GridEX dtGGateCardCode;
        public Label lbNumberItemsGateCardCode;
        private Label label40;
        private Button btEditLangPageGatePassSmallWidth3;

        /// <summary>
        /// m_dTotalCouponNumUse is declared as a long despite its prefix, so it holds whole numbers
        /// only and starts at zero.
        /// </summary>
        private long m_dTotalCouponNumUse = 0;
        private Label label9;

        private TabPage tabPageCoupon;
        public Label lbNumberItemsSellCoupon;
        public GridEX dtGSellCoupon;
        public DataSet CompanyDataSet = new DataSet();

        /// <summary>
        /// The designer's component container, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// myClass has no initializer, so it is null until something assigns it.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// InitializeComponent must run before any control field is used, because until then those
        /// fields are null.
        /// </summary>
        public fSellDetail()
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
            // disposing is true for an explicit Dispose call and false from the finalizer, and
            // only the explicit case touches managed objects such as the container.
            if (disposing)
            {
                // The null check covers a form whose designer code never created a container,
                // which would otherwise throw here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs whatever the value of disposing, so the Form still releases its
            // window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
