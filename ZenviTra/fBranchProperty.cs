/*
 * Declares a Windows Forms dialog for a branch's default settings. Two public labels show the
 * branch number and name. A tab control splits the settings into pages for buying, selling, bill
 * notes, products, stock, quotations, purchase orders, repair, restaurant, reports, website and
 * other options. Each setting is a public combo box or text box, and the Save, Cancel and
 * load-from-other-branch buttons are private. Field initializers create three empty DataSets, zero
 * two numeric fields and clear two flags before the constructor body runs. The control fields stay
 * null until assigned, and the constructor's only step is calling InitializeComponent.
 */
using System.Windows.Forms;
using System.Data;

namespace ZenviTra
{
    public partial class fBranchProperty : Form
    {
        /// <summary>
        /// Public and without an initializer, so it stays null after construction until a caller or
        /// code in this class assigns it. The constructor does not set it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Public, like the branch-name label, the combo boxes and the text boxes, so code outside
        /// the form can write a branch's values into these controls and read them back. The caption
        /// labels, buttons and tab pages stay private.
        /// </summary>
        public Label lbBranchNumber;
        private Label label7;
        private Label label1;
        public Label lbBranchName;
        /// <summary>
        /// Cancel and Save are private, so outside code cannot reach them directly. Anything they
        /// do comes only from code inside this class.
        /// </summary>
        private Button btCancel;
        private Button btSave;
        private Label label2;
        /// <summary>
        /// Combo-box settings carry an area prefix after cb, such as Buy, Sell, PO, Quotation,
        /// Repair, Stock or Restaurant, in line with the tab page names. The numbered labels around
        /// them are private captions.
        /// </summary>
        public ComboBox cbBuyHaveTax;
        public ComboBox cbBuyTaxStatus;
        private Label label3;
        public ComboBox cbSellHaveTax;
        private Label label4;
        public ComboBox cbSellType;
        private Label label6;
        public ComboBox cbSellTaxStatus;
        private Label label8;
        /// <summary>
        /// Holds the settings pages, each kept in a private field. Callers therefore reach a
        /// setting only through its public control, never by page.
        /// </summary>
        private TabControl tbDefaultProperty;
        private TabPage tpBuy;
        private TabPage tpSell1;
        private TabPage tpProduct;
        private TabPage tpStock;
        private TabPage tpQuotation;
        private Label label17;
        public ComboBox cbQuotationHaveTax;
        private Label label18;
        public ComboBox cbQuotationTaxStatus;
        private Label label19;
        public ComboBox cbQuotationPrintAsk;
        public ComboBox cbQuotationDefaultPrintPaper;
        private Label label20;
        public ComboBox cbStockDefaultPrintPaper;
        private Label label21;
        public ComboBox cbProductDefaultPrintPaper;
        private Label label22;
        private TabPage tpOther;
        public ComboBox cbSmartMenu;
        private Label label23;
        public ComboBox cbDecimalPlaces;
        private Label label24;
        private Label label25;
        private Label label27;
        private Label label26;
        private Label label28;
        public ComboBox cbSellAutoInvoice;
        public ComboBox cbSellPriceType;
        private Label label29;
        private Label label31;
        public ComboBox cbLimitSearch;
        private Label label30;
        private Label label32;
        /// <summary>
        /// This is a TabPage, not a text box, even though it shares its prefix with
        /// tbDefaultProperty and the text box fields. Treat it as one of the settings pages, like
        /// the tp fields.
        /// </summary>
        private TabPage tbPO;
        public ComboBox cbPODefaultPrintPaper;
        private Label label33;
        private Label label34;
        public ComboBox cbPOPrintAsk;
        private Label label35;
        public ComboBox cbPOHaveTax;
        private Label label36;
        public ComboBox cbPOTaxStatus;
        private Label label38;
        public ComboBox cbBuyBuyPrice;
        private TabPage tpSell2;
        private TabPage tpRepair;
        public ComboBox cbRepairJobDefaultPrintPaper;
        private Label label42;
        public ComboBox cbBuyDefaultPrintPaper;
        private Label label47;
        private Label label48;
        public ComboBox cbBuyPrintAsk;
        public ComboBox cbProductCommentMultiLine;
        private Label label49;
        public ComboBox cbStockOutDefaultPrintPaper;
        private Label label50;
        public ComboBox cbShowPrintPreviewBeforePrint;
        private Label label56;
        public ComboBox cbPOPrintBorder;
        private Label label14;
        public ComboBox cbStockOutAutoExpire;
        private Label label60;
        public ComboBox cbPOAutoInvoice;
        private Label label61;
        public ComboBox cbPOPrintBranchNumberBeforeInvoice;
        private Label label62;
        public ComboBox cbInventoryCountDefaultPrintPaper;
        private Label label63;
        private TabPage tpSell3;
        public ComboBox cbSellAutoExpire;
        private Label label59;
        public ComboBox cbSellEnableDiscountCash;
        private Label label53;
        public ComboBox cbSellSumSameBarcode;
        private Label label46;
        public ComboBox cbSellChangeProductName;
        private Label label57;
        public ComboBox cbSellDefaultPrintPaper;
        private Label label9;
        public ComboBox cbSellDefaultPrintType;
        private Label label10;
        public ComboBox cbSellContinue;
        private Label label15;
        public ComboBox cbSellShowSaveFinish;
        private Label label11;
        private Label label5;
        public ComboBox cbSellPrintAsk;
        public ComboBox cbSellAutoPressCashButton;
        private Label label41;
        public ComboBox cbSellAutoReceiveCash;
        private Label label40;
        public ComboBox cbSellInputSalesAfterEdit;
        private Label label55;
        public ComboBox cbSellSaveOfficerType;
        private Label label39;
        public ComboBox cbSellWorkingTime;
        private Label label37;
        public ComboBox cbQuotationAutoInvoice;
        private Label label66;
        public ComboBox cbQuotationPrintBranchNumberBeforeInvoice;
        private Label label67;
        public ComboBox cbQuotationPrintBorder;
        private Label label68;
        public ComboBox cbQuotationPrintComment;
        private Label label69;
        /// <summary>
        /// Private like Save and Cancel, so only code in this class can act on it.
        /// </summary>
        private Button btLoadFromOtherBranch;
        public ComboBox cbSellShowLastBuyPrice;
        private Label label71;
        public ComboBox cbSellShortPagePrintRemainPay;
        private Label label12;
        public ComboBox cbSellPrintBorder;
        private Label label51;
        public ComboBox cbSellPrintSerialNumber;
        private Label label45;
        public ComboBox cbSellPrintLogo;
        private Label label75;
        public ComboBox cbCNSupplierDefaultPrintPaper;
        private Label label78;
        public ComboBox cbBuySumSameBarcode;
        private Label label79;
        public ComboBox cbBuyEnableDiscountCash;
        private Label label80;
        public ComboBox cbRepairJobPrintComment;
        private Label label81;
        public ComboBox cbRepairSupplierPrintComment;
        private Label label88;
        public ComboBox cbRepairSupplierDefaultPrintPaper;
        private Label label89;
        public ComboBox cbRepairCustomerPrintComment;
        private Label label86;
        public ComboBox cbRepairCustomerDefaultPrintPaper;
        private Label label87;
        public ComboBox cbSellPrintTime;
        private Label label65;
        private TabPage tpSell4;
        public ComboBox cbRepairCustomerReturnPrintComment;
        private Label label93;
        public ComboBox cbRepairCustomerReturnDefaultPrintPaper;
        private Label label94;
        private Label label95;
        public ComboBox cbPOPOPrice;
        public ComboBox cbBuyHiddenCostType;
        private Label label96;
        public ComboBox cbProductShowNumStock;
        private Label label97;
        public ComboBox cbSellShowNumStock;
        private Label label98;
        public ComboBox cbSellPrintDate;
        private Label label76;
        public ComboBox cbStockAdjustmentDefaultPrintPaper;
        private Label label100;
        public ComboBox cbBuyBillNoteDefaultTitle;
        private Label label102;
        public ComboBox cbBuyBillNotePrintBorder;
        private Label label103;
        public ComboBox cbBuyBillNoteDefaultPrintPaper;
        private Label label101;
        public ComboBox cbBuyReportPrintOnlySelectItem;
        private Label label105;
        public ComboBox cbSellPrintTaxID;
        private Label label64;
        public ComboBox cbPOFontLevel;
        private Label label108;
        public ComboBox cbSellAutoPressHotProductButton;
        private Label label109;
        public ComboBox cbSellShortPagePrintTel;
        private Label label16;
        public ComboBox cbSellTotalPriceRounding;
        private Label label110;
        public ComboBox cbSellPrintShopAddress;
        private Label label74;
        public ComboBox cbStockOutPrintBuyPrice;
        private Label label111;
        public ComboBox cbRepairAutoBillNumber;
        private Label label114;
        public ComboBox cbRepairJobAutoBillNumber;
        private Label label113;
        private Label label116;
        private Label label117;
        public ComboBox cbCalculateAccurateSumPriceLine;
        private Label label118;
        public ComboBox cbSellFontLevel;
        private Label label72;
        public ComboBox cbProductProfitPercentType;
        private Label label120;
        public ComboBox cbSellPrintOtherCurrencyTotalPrice;
        /// <summary>
        /// One of the few captions with a descriptive name instead of a number, yet it is private
        /// like the numbered labels. Outside code cannot change its text.
        /// </summary>
        private Label lbSellPrintOtherCurrencyTotalPrice;
        public ComboBox cbProduceDefaultPrintPaper;
        private Label label122;
        public ComboBox cbPrintNumberInProductSetType;
        private Label label123;
        public ComboBox cbSellPrintProductNameType;
        private Label label124;
        public ComboBox cbPOPrintTotalWeight;
        private Label label125;
        public ComboBox cbSellPrintTotalWeight;
        private Label label119;
        private TabPage tpSellBillNote;
        public ComboBox cbSellBillNoteAutoInvoice;
        private Label label127;
        public ComboBox cbSellBillNoteDefaultPrintPaper;
        private Label label44;
        public ComboBox cbSellBillNoteDefaultTitle;
        private Label label99;
        public ComboBox cbSellBillNotePrintBorder;
        private Label label70;
        public ComboBox cbSellBillNoteContinue;
        private Label label128;
        private TabPage tpRestaurant;
        public ComboBox cbRestaurantSumSameProductWhenSell;
        private Label label121;
        public ComboBox cbSellUseLastSellPrice;
        private Label label129;
        public ComboBox cbSellPrintBranchName;
        private Label label54;
        public ComboBox cbSellPrintPrice;
        private Label label112;
        public ComboBox cbSellCalculateLUnitInPMT;
        private Label label131;
        public ComboBox cbSellPrintShopName;
        private Label label73;
        public ComboBox cbSellPrintCustomerNameToCash;
        private Label label92;
        private Label label13;
        public ComboBox cbSellSaveConfirm;
        public ComboBox cbSellPrintBranchNumberBeforeInvoice;
        private Label label43;
        public ComboBox cbSellPrintComment;
        private Label label52;
        public ComboBox cbSellProductPrice;
        private Label label132;
        private TabPage tpSell5;
        public ComboBox cbSellDetailPrintAfterReceive;
        private Label label107;
        public ComboBox cbSellPrintPoint;
        private Label label133;
        public ComboBox cbCNCustomerDefaultPrintPaper;
        private Label label77;
        public ComboBox cbSellPrintExpire;
        private Label label134;
        public ComboBox cbRepairReceiveListPrintComment;
        private Label label135;
        private Label label136;
        /// <summary>
        /// A TextBox, unlike the neighbouring combo boxes, so its value is free text rather than a
        /// picked item. Turning it into a number needs parsing, which fails or throws on empty or
        /// non-numeric text depending on the method used.
        /// </summary>
        public TextBox tbRestaurantBuffetTime;
        private Label lbProductColor;
        private Label label137;
        /// <summary>
        /// Also free text, so the same parsing care applies as for the buffet time box above.
        /// </summary>
        public TextBox tbRestaurantBuffetWarningTime;
        private Label label138;
        public ComboBox cbPOPrintProductComment;
        private Label label139;
        public ComboBox cbQuotationPrintProductComment;
        private Label label140;
        public ComboBox cbSellReportPrintSumTotalPriceByOfficer;
        private Label label130;
        public ComboBox cbSellPrintProductComment;
        private Label label141;
        public ComboBox cbSellPrintBillPBD_DC_Charge;
        private Label label142;
        public ComboBox cbSellReportPrintProfit;
        private Label label85;
        public ComboBox cbSellReportPrintProfitType;
        private Label label143;
        public ComboBox cbSellReportPrintSerialNumber;
        private Label label84;
        public ComboBox cbSellPrintPayType;
        private Label label126;
        public ComboBox cbSellPrintSetType;
        private Label label58;
        public ComboBox cbSellSaveSellDeleteItem;
        private Label label144;
        public ComboBox cbStockOutPrintOrderBy;
        private Label label145;
        public ComboBox cbStockNumAlertWarning;
        private Label label146;
        private TabPage tpReport;
        public ComboBox cbReportReorderPointShowNumWantAllUnit;
        private Label label147;
        public ComboBox cbSellShowProductPicture;
        private Label label148;
        public ComboBox cbSellPrintForm;
        private Label label90;
        public ComboBox cbSellPrintCreditTerm;
        private Label label104;
        public ComboBox cbSellReportPrintOnlySelectItem;
        private Label label83;
        public ComboBox cbSellPrintSalesName;
        private Label label91;
        public ComboBox cbSellReportPrintType;
        private Label label115;
        private Label label149;
        public ComboBox cbSellMessageInputNotFoundType;
        public ComboBox cbSellArrearDefaultPrintType;
        private Label label106;
        public ComboBox cbQuotationUseLastSellPrice;
        private Label label150;
        public ComboBox cbSellReportDefaultPrintPaper;
        private Label label82;
        public ComboBox cbSellPrintPriceBV;
        private Label label152;
        public ComboBox cbSellPrintGroupByProductUnitPrice;
        private Label label151;
        public ComboBox cbSellMCardTopUpRefundContinue;
        private Label label153;
        public ComboBox cbSellMCardPrintRefundMoney;
        private Label label154;
        private TabPage tpWebsite;
        private Label label155;
        /// <summary>
        /// Free text like the restaurant buffet boxes. Reading it as a number needs the same
        /// parsing care for empty or non-numeric input.
        /// </summary>
        public TextBox tbWebWhenShowNumStock;
        private Label label156;
        public ComboBox cbWebCanOrderWhenOutOfStock;
        private Label label157;
        /// <summary>
        /// Public and zero at construction. Any other value has to be assigned after the form is
        /// created, either from outside or by code in this class.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// A plain int rather than a bool, starting at zero. It is public, so its value is set the
        /// same way as lLoginONumber.
        /// </summary>
        public int m_iAlwaysUseSmartMenu = 0;

        /// <summary>
        /// Field initializers run before the constructor body, so these three DataSets already
        /// exist, empty, when InitializeComponent is called. Being public fields, they can be
        /// replaced from outside. Null checks still matter if a caller assigns null to one of them.
        /// </summary>
        public DataSet SellPrintFormDataSet = new DataSet();
        public DataSet SellTotalPriceRoundingDataSet = new DataSet();
        public DataSet SellProductPriceDataSet = new DataSet();

        /// <summary>
        /// Both flags start false and are private, so only code in this class can change them.
        /// Their names refer to the SelectedIndexChanged events of cbSellTotalPriceRounding and
        /// cbCalculateAccurateSumPriceLine.
        /// </summary>
        private bool m_bDocbSellTotalPriceRoundingSelectedIndexChanged = false;
        private bool m_bDocbCalculateAccurateSumPriceLineSelectedIndexChanged = false;
        /// <summary>
        /// Null at construction. The constructor does not assign it, so it stays null unless
        /// InitializeComponent or other code in this class sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Calls only InitializeComponent. Every control field is null until something assigns it,
        /// so the public controls must not be touched before construction finishes. The constructor
        /// puts no branch values into the controls itself.
        /// </summary>
        public fBranchProperty()
        {
            InitializeComponent();
        }
    }
}
