/*
 * Declares a Windows Forms window for looking up purchase records. It holds data sets for
 * purchases, their detail lines, serial numbers, products, product sets, expiry, product groups,
 * brands, payment details and report data, alongside per-user permission flags, report-printing
 * state and the form's controls. The constructor passes control setup to InitializeComponent, and
 * Dispose releases the component container before the base form. The printing fields are plain
 * instance state, so they share one lifetime with the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fBuyDetail : Form
    {
        /// <summary>
        /// Container for the form's disposable components; it can be null, which is why Dispose
        /// tests it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public MyClass myClass;

        public long lLoginONumber = 0;

        public float m_fFontLevel = 1;
        /// <summary>
        /// These data sets start as empty DataSet objects, so they can be filled or read without a
        /// null check; SNShowDataSet and ExpireShowDataSet are the exceptions.
        /// </summary>
        public DataSet BuyDataSet = new DataSet();
        public DataSet BuyDDataSet = new DataSet();

        public DataSet BuySNDataSet = new DataSet();
        /// <summary>
        /// Unlike its neighbours this starts null, so any reader has to test it before touching its
        /// tables.
        /// </summary>
        public DataSet SNShowDataSet = null;

        public DataSet ProductDataSet = new DataSet();
        public DataSet ProductSetDataSet = new DataSet();
        public DataSet ExpireDataSet = new DataSet();

        /// <summary>
        /// Starts null like SNShowDataSet, so the same null test applies before reading it.
        /// </summary>
        public DataSet ExpireShowDataSet = null;

        public DataSet ProductGroupDataSet = new DataSet();

        public DataSet BrandDataSet = new DataSet();

        public DataSet PayDetailDataSet = new DataSet();

        public DataSet ReportDataSet = new DataSet();

        public DataSet LangReportPageNormalDataSet = new DataSet();

        /// <summary>
        /// Every permission flag starts false, so each action it guards stays denied until
        /// something sets the flag true.
        /// </summary>
        private bool m_bCanEditBuy = false;
        private bool m_bCanCancelBuy = false;
        private bool m_bCanPrintBarcodeProduct = false;
        private bool m_bCanPrintBarcodeSN = false;
        private bool m_bCanViewOtherBranchBuy = false;
        private bool m_bCanCancelPayToSupplier = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanApprove = false;

        private bool m_bOnSelectAllRows = false;

        public const string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        public const string tBrandName = "ไม่ระบุยี่ห้อสินค้า";

        private string m_strGridLayoutBuyFileName = "BuyDetailBuy.gxl";

        /// <summary>
        /// A very light gray, RGB 230, 230, 230, close to a white background.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// Starts false, the default for every bool field here.
        /// </summary>
        private bool m_bDocbProductGroupSelectedIndexChanged = false;

        /// <summary>
        /// The constructor does nothing but call InitializeComponent, so all control setup happens
        /// in that call.
        /// </summary>
        public fBuyDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Managed components are released only when disposing is true, meaning the call came
        /// through Dispose rather than a finalizer; base.Dispose runs last in either case so the
        /// form itself is always torn down.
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

        #region PrintReport

        /// <summary>
        /// Created once per form instance and kept for its lifetime, instead of being built again
        /// for every page.
        /// </summary>
        StringFormat sfLeft = new StringFormat();
        StringFormat sfRight = new StringFormat();
        StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// All six report fonts start null and have to be assigned before any drawing uses them.
        /// </summary>
        Font fFontColumnHead = null;
        Font fFontColumnHeadBold = null;
        Font fFontRowNormal = null;
        Font fFontRowNormalBold = null;
        Font fFontRowNormalStrikeOut = null;
        Font fFontRowNormalStrikeOutBold = null;

        /// <summary>
        /// DateTime.Now is read when the form object is constructed, so until reassigned this holds
        /// the construction time, not the moment of printing.
        /// </summary>
        private DateTime dtPrintDate = DateTime.Now;
        /// <summary>
        /// Row, page and line counters all start at zero when the form is constructed.
        /// </summary>
        private int iCountReportRow = 0;
        private int iCountPage = 0;
        private int iCountLine = 0;

        /// <summary>
        /// Decimal keeps money totals exact in base ten; with double, adding 0.1 ten times does not
        /// give exactly 1, but with decimal it does.
        /// </summary>
        decimal dTotalPrice = 0;
        long lSearchDateType = 0;
        /// <summary>
        /// Both search bounds start as the construction time, so before reassignment the range has
        /// the same date at either end.
        /// </summary>
        DateTime dtSearchStartDate = DateTime.Now;
        DateTime dtSearchEndDate = DateTime.Now;

        public string m_strLangReportPageNormalFileName = "BuyPrintReportPageNormal.dat";

        /// <summary>
        /// The payment totals and the unpaid total all start at zero and use decimal for exact
        /// money sums.
        /// </summary>
        decimal dCashPay = 0;
        decimal dChequePay = 0;
        decimal dTransferPay = 0;
        decimal dCNSupplierPay = 0;
        decimal dAdvanceCNPay = 0;
        decimal dTotalUnpaid = 0;

        /// <summary>
        /// The only report flag that starts true.
        /// </summary>
        bool bPrintItemInBill = true;

        #endregion

        Label label1;
        ComboBox cbBranchName;
        TextBox tbBillNumber;
        private Label label2;
        private TextBox tbSupplierName;
        private Label label4;
        private ComboBox cbPayStatus;
        private DateTimePicker dpStartDate;
        private Label lbStartDate;
        private Label label6;
        private DateTimePicker dpEndDate;
        private Label lbEndDate;
        private ComboBox cbPayType;
        private Label label8;
        public Label lbProductSetName;
        private Button btDelete;
        private Button btPrint;
        private Button btEdit;
        private Button btSearch;
        public Label lbNumberItems;
        private Label label11;
        public Label lbNumberItems3;
        public Label lbNumberItems2;
        public Label lbSetName;
        public Label lbProductName;
        private Button btCancel;
        public Label lbNumberItems4;
        public Label lbPayDetail;
        public Label lbBillDetail;
        private Button btPay;
        public Label lbSumDetail;
        private Label lbSerialNumber;
        private Label lbProductSet;
        private Label label9;
        private ComboBox cbStatus;
        private TextBox tbBuyNumber;
        private Label label10;
        private TextBox tbSerialNumber;
        private TextBox tbProductName;
        /// <summary>
        /// The grids are GridEX controls from the Janus.Windows.GridEX library imported above, not
        /// the standard DataGridView.
        /// </summary>
        public GridEX dtGBuy;
        private TextBox tbCopy;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        public GridEX dtGProduct;
        private Button btPrintBarcodeProduct;
        private Button btEditPrice;
        public GridEX dtGProductSet;
        public GridEX dtGExpire;
        public ComboBox cbProductGroup;
        private TabControl tabControl1;
        private TabPage ConditionBuy1;
        private Label label7;
        private Label label14;
        public TextBox tbDocNumber;
        private TabPage ConditionBuy2;
        private TabPage ConditionSupplier;
        private Label label22;
        public TextBox tbSupplierAddress;
        private Label label23;
        public TextBox tbSupplierMobile;
        private Label label24;
        public TextBox tbSupplierTel;
        private TabPage ConditionProduct;
        public ComboBox cbBrand;
        private Label label26;
        private Label label27;
        private Label lbSerialNumberPre;
        private Label label28;
        private TabPage ConditionBranch;
        private Button btPrintBarcodeSN;
        private TabControl tabControl2;
        private TabPage tabPageItem;
        private TabPage tabPagePayDetail;
        private Label label3;
        public Label lbNumberItemsPayDetail;
        public GridEX dtGPayDetail;
        public ComboBox cbDateType;
        private Button btPrintReport;
        public System.Windows.Forms.ProgressBar pbPercent;
        public System.Windows.Forms.TextBox tbComment;
        private Label label18;
        private ToolStripMenuItem cbResetLayoutToDefault;
        public TextBox tbProductCode;
        private Label label5;
        private Button btCancelPay;
        public GridEX dtGSN;
        private Button btApprove;
        private Label lbApprove;
        private ComboBox cbApprove;
        private Label label12;
        private Label label13;
        public TextBox tbPODocNumber;
        private TextBox tbPOBillNumber;
        private TabPage ConditionService;
        private Label label37;
        public TextBox tbServiceName;
        private Label label36;
        private ToolStripMenuItem ctCopyCell;
        public TextBox tbBarcode;
        private Label label15;
    }
}
