/*
 * Builds a sales-item search form: on load it fills lookup DataSets for product group, brand,
 * colour, size, branch, officer and company from SQL Server, puts a sentinel row at the top of
 * each one and binds it to its combo box. It then reads the user's access rights and sets up one
 * of two modes. Mode 0 is a maximized report over today's server date. Mode 1 is a selection
 * dialog tied to fPCNCustomer, and it can start a search at once. InitDataSet defines the
 * string-based Print table used for printing. Key handlers close the form on Escape, confirm on
 * Enter in mode 1, and move focus through the product text boxes.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Management;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Linq;

   
    public partial class fSellItemDetail : Form
    {
        /// <summary>
        /// Only 0 and 1 are acted on in Load. 0 is the maximized report and 1 is the dialog that
        /// locks the customer and sell-ID conditions and shows btOK. Set it before the form loads.
        /// </summary>
        public int m_iMode;
        public long lLoginONumber = 0L;
       

        /// <summary>
        /// Must be assigned before Load runs, because Load reads its ConnectionString, server time,
        /// search-day limit, branch number and access rights.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Read in Load only when m_iMode is 1, through its dtGProduct row count, so it must be set
        /// for that mode.
        /// </summary>
        public fCNCustomer fPCNCustomer;
        /// <summary>
        /// Each lookup DataSet below is cleared and refilled in Load, and each gets a sentinel row
        /// inserted at index 0 so that the first combo entry means no filter.
        /// </summary>
        public DataSet SellItemDataSet = new DataSet();
        public DataSet OfficerDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();
        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet BrandDataSet = new DataSet();
        public DataSet PrintDataSet = new DataSet();
        public DataSet CompanyDataSet = new DataSet();
        public DataSet ProductColorDataSet = new DataSet();
        public DataSet ProductSizeDataSet = new DataSet();
        /// <summary>
        /// These sentinel texts are written into the ID 0 rows (ID -1 for m_strAllCompany) so the
        /// combo shows them in place of a real record.
        /// </summary>
        public string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        public string tOfficerName = "All Officer (ไม่ระบุพนักงาน)";
        public string m_strAllBranch = "ไม่ระบุสาขา";
        public string m_strAllClient = "ไม่ระบุเครื่อง";
        public string m_strAllCompany = "- ทั้งหมด -";
        public string m_strNotCompany = "- เฉพาะใบขายที่ไม่ได้ระบุบริษัท -";
        /// <summary>
        /// Every permission flag stays false unless all lookup queries in Load succeed, because the
        /// access-level reads run only when bShow is still true.
        /// </summary>
        private bool m_bCanViewProfit = false;
        private bool m_bCanViewOtherBranchSell = false;
        private bool m_bCanUseProductPrice2 = false;
        private bool m_bCanUseProductPrice3 = false;
        private bool m_bCanUseProductPrice4 = false;
        private bool m_bCanUseProductPrice5 = false;
        private bool m_bDoCheckedChanged = true;
        /// <summary>
        /// Starts at -1 and is replaced in Load by myClass.GetLimitSearchOfficer(1L).
        /// </summary>
        private long m_lNumLimitSearchDays = -1L;
        public const string tBrandName = "ไม่ระบุยี่ห้อสินค้า";
        public const string tProductColorName = "- ไม่ระบุสี  -";
        public const string tProductSizeName = "- ไม่ระบุขนาด -";
        /// <summary>
        /// Starts false and is set true only as the last step of Load, after every combo box has
        /// been bound and given its first selection.
        /// </summary>
        private bool m_bDocbProductGroupSelectedIndexChanged = false;

        public float m_fFontLevel = 1f;
        /// <summary>
        /// Decimal totals that start at zero, separate for the before-value (BV) and after-value
        /// (AV) figures.
        /// </summary>
        private decimal dSumNumber = new decimal(0);
        private decimal dSumBuyPriceBV = new decimal(0);
        private decimal dSumSellPriceBV = new decimal(0);
        private decimal dSumProfitAV = new decimal(0);
        private decimal dSumBuyPriceAV = new decimal(0);
        private decimal dSumSellPriceAV = new decimal(0);
        private decimal dSumProfitBV = new decimal(0);
        /// <summary>
        /// Counters and the paper-size value used by the print logic. They start at zero.
        /// </summary>
        private int iPaperSize = 0;
        private int iCountLine = 0;
        private int iCountItem = 0;
        private int iCountPage = 0;
        private bool bPrintBuyPriceAndProfit = false;
        /// <summary>
        /// Alignments are assigned in Load: sfLeft near, sfRight far, sfCenter center.
        /// </summary>
        private StringFormat sfLeft = new StringFormat();
        private StringFormat sfRight = new StringFormat();
        private StringFormat sfCenter = new StringFormat();
        private Button btSearch;
        private Label label4;
        private Button btCancel;
        private TextBox tbCopy;
        private ComboBox cbClientNumber;
        private ComboBox cbOfficer;
        private TextBox tbSerialNumber;
        private Label label13;
        private TextBox tbProductName;
        private Label lbEndDate;
        private DateTimePicker dpStartDate;
        private Label lbStartDate;
        private ComboBox cbBranchName;
        private TextBox tbProductCode;
        private Label label8;
        private TextBox tbProductBarcode;
        private Label label11;
        public ComboBox cbProductGroup;
        public GridEX dtGSellItem;
        public Label lbNumberItems;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private CheckBox chbProductGroup;
        private CheckBox chbOfficer;
        private CheckBox chbClientNumber;
        private CheckBox chbCustomerName;
        private CheckBox chbBranchName;
        public Label lbTotalDetail;
        private CheckBox cbSerialNumber;
        private CheckBox cbSellID;
        private CheckBox cbDocNo;
        private CheckBox cbBillNumber;
        private Button btOK;
        public TextBox tbCustomerName;
        public TextBox tbDocNumber;
        public TextBox tbSellNumber;
        public DateTimePicker dpEndDate;
        public TextBox tbBillNumber;
        private CheckBox cbExpandGroup;
        public ComboBox cbBrand;
        private CheckBox chbBrand;
        private CheckBox cbSellComment;
        private Button btPrint;
        private TextBox tbMainSupplier;
        private CheckBox cbMainSupplier;
        public ComboBox cbDateType;
        private TabControl tabControl1;
        private TabPage ConditionSell;
        private TabPage ConditionCustomer;
        private TabPage ConditionProduct;
        private TabPage ConditionBranch;
        public ComboBox cbCompany;
        private CheckBox chbCompany;
        public ComboBox cbProductSize;
        private CheckBox chbProductSize;
        public ComboBox cbProductColor;
        private CheckBox chbProductColor;
        private CheckBox chbProductComment;
        private TabPage ConditionBuy;
        public TextBox tbBuyDocNumber;
        public TextBox tbBuyBillNumber;
        public TextBox tbBuyID;
        private CheckBox cbBuyBillNumber;
        private CheckBox cbBuyID;
        private CheckBox cbBuyDocNumber;
        private Label label1;
        public TextBox tbCustomerCode;
        private CheckBox chbCustomerCode;
        private ToolStripMenuItem ctCopyCell;
        /// <summary>
        /// The fonts are null until Load creates them, all in AngsanaUPC at sizes 12, 14, 16 and
        /// 25.
        /// </summary>
        private Font fFontLarge;
        private Font fFontLargeB;
        private Font fFontNormal;
        private Font fFontNormal2;
        private Font fFontNormalB;
        private Font fFontSmall;
        private Font fFontSmallB;

        public int iSNGapWidth = 15;
        public int iMaxSNPerLine = 0;

        /// <summary>
        /// Holds local time only until Load replaces it with myClass.GetServerDateTime(), so the
        /// default date range follows the server clock.
        /// </summary>
        private DateTime m_dtServerDateTime = DateTime.Now;
        private string m_strSearchDateTime = "";

        /// <summary>
        /// The suffixes of these show flags and the width fields below match the column names of
        /// the Print table built in InitDataSet. The field initializers set which columns start
        /// visible.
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
        public bool m_bShowBuyPriceExVat = false;
        public bool m_bShowLineBuyPriceExVat = false;
        public bool m_bShowBuyPriceInVat = true;
        public bool m_bShowLineBuyPriceInVat = true;
        public bool m_bShowSerialNumber = false;
        public bool m_bShowBuyPriceBV = false;
        public bool m_bShowSellPriceBV = false;
        public bool m_bShowProfitAV = false;
        public bool m_bShowSumBuyPriceBV = false;
        public bool m_bShowSumSellPriceBV = false;
        public bool m_bShowSumProfitAV = false;
        public bool m_bShowBuyPriceAV = false;
        public bool m_bShowSellPriceAV = true;
        public bool m_bShowProfitBV = false;
        public bool m_bShowSumBuyPriceAV = false;
        public bool m_bShowSumSellPriceAV = true;
        public bool m_bShowSumProfitBV = false;

        public int m_iColumnItemWidth = 40;
        public int m_iColumnBranchNameWidth = 120;
        public int m_iColumnProductCodeWidth = 80;
        public int m_iColumnBarcodeWidth = 80;
        public int m_iColumnNameWidth = 380;
        public int m_iColumnProductColorWidth = 60;
        public int m_iColumnProductSizeWidth = 60;
        public int m_iColumnNumberWidth = 80;
        public int m_iColumnSerialNumberWidth = 120;
        public int m_iColumnBuyPriceBVWidth = 100;
        public int m_iColumnSellPriceBVWidth = 100;
        public int m_iColumnProfitAVWidth = 100;
        public int m_iColumnSumBuyPriceBVWidth = 100;
        public int m_iColumnSumSellPriceBVWidth = 100;
        public int m_iColumnSumProfitAVWidth = 100;
        public int m_iColumnBuyPriceAVWidth = 100;
        public int m_iColumnSellPriceAVWidth = 130;
        public int m_iColumnProfitBVWidth = 100;
        public int m_iColumnSumBuyPriceAVWidth = 100;
        public int m_iColumnSumSellPriceAVWidth = 110;
        public int m_iColumnSumProfitBVWidth = 100;

        /// <summary>
        /// Designer container, null until InitializeComponent populates it.
        /// </summary>
        private IContainer components = null;

        public fSellItemDetail()
        {
            this.InitializeComponent();
        }

        private void fSellItemDetail_Load(object sender, EventArgs e)
        {
            // One connection and one command serve every lookup query; each block just replaces
            // CommandText before filling its own adapter.
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            SqlDataAdapter da;
            // Gate for the chain of lookup loads. The first exception sets it false and keeps its
            // message in tError, and each later block is skipped, so only the first error is
            // reported.
            bool bShow = true;
            string tError = "";
            DataRow dr;
            DateTime dt = DateTime.Now;
            this.cbDateType.SelectedIndex = 0;
            // Adds the Print table to PrintDataSet, so it runs once per form instance; a second
            // table with the same name could not be added.
            this.InitDataSet();
            this.fFontNormal = new Font("AngsanaUPC", 16f);
            this.fFontNormal2 = new Font("AngsanaUPC", 14f);
            this.fFontNormalB = new Font("AngsanaUPC", 16f, FontStyle.Bold);
            this.fFontSmall = new Font("AngsanaUPC", 12f);
            this.fFontSmallB = new Font("AngsanaUPC", 12f, FontStyle.Bold);
            this.fFontLarge = new Font("AngsanaUPC", 25f);
            this.fFontLargeB = new Font("AngsanaUPC", 25f, FontStyle.Bold);
            this.sfLeft.Alignment = StringAlignment.Near;
            this.sfRight.Alignment = StringAlignment.Far;
            this.sfCenter.Alignment = StringAlignment.Center;
            this.m_dtServerDateTime = this.myClass.GetServerDateTime();

            // The argument 1L is passed as it stands; the result replaces the -1 default.
            this.m_lNumLimitSearchDays = this.myClass.GetLimitSearchOfficer(1L);

            // Without colour and size support, both pairs of controls are hidden and
            // chbProductComment moves left into the slot cbProductColor used; otherwise both
            // filters start checked.
            if (!myClass.bCanUseProductColorAndSize)
            {
                this.chbProductColor.Visible = false;
                this.cbProductColor.Visible = false;
                this.chbProductSize.Visible = false;
                this.cbProductSize.Visible = false;
                this.chbProductComment.Left = this.cbProductColor.Left;
            }
            else
            {
                this.chbProductColor.Checked = true;
                this.chbProductSize.Checked = true;
            }


            // The connection opens once here and closes after the access-rights block, whether or
            // not a lookup failed, because each query's exceptions are caught inside its own
            // block.
            this.Cursor = Cursors.WaitCursor;
            cnn.Open();
            if (bShow)
            {
                try
                {
                    // Only groups with a NULL Status are listed, sorted by name; then the ID 0 row
                    // with tProductGroupName is inserted at index 0, and SelectedIndex 0 picks it.
                    cmd.CommandText = "SELECT ProductGroup.ID,ProductGroup.Name FROM ProductGroup WHERE ProductGroup.Status IS NULL ORDER BY ProductGroup.Name ASC ";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    this.ProductGroupDataSet.Clear();
                    da.Fill(this.ProductGroupDataSet, "ProductGroup");
                    da.Dispose();
                    dr = this.ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    dr["ID"] = 0;
                    dr["Name"] = this.tProductGroupName;
                    this.ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(dr, 0);
                    this.cbProductGroup.ValueMember = "ID";
                    this.cbProductGroup.DisplayMember = "Name";
                    this.cbProductGroup.DataSource = this.ProductGroupDataSet.Tables["ProductGroup"];
                    this.cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bShow = false;
                    tError = ex.Message;
                }
            }
            if (bShow)
            {
                try
                {
                    // Same pattern as product groups: active brands by name, plus an ID 0 row with
                    // tBrandName at the top.
                    cmd.CommandText = "SELECT Brand.ID,Brand.Name FROM Brand WHERE Brand.Status IS NULL ORDER BY Brand.Name ASC ";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    this.BrandDataSet.Clear();
                    da.Fill(this.BrandDataSet, "Brand");
                    da.Dispose();
                    dr = this.BrandDataSet.Tables["Brand"].NewRow();
                    dr["ID"] = 0;
                    dr["Name"] = tBrandName;
                    this.BrandDataSet.Tables["Brand"].Rows.InsertAt(dr, 0);
                    this.cbBrand.ValueMember = "ID";
                    this.cbBrand.DisplayMember = "Name";
                    this.cbBrand.DataSource = this.BrandDataSet.Tables["Brand"];
                    this.cbBrand.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bShow = false;
                    tError = ex.Message;
                }
            }
            if (bShow)
            {
                try
                {
                    // RTRIM strips trailing spaces from fixed-width names. The sentinel literal
                    // has the same text as tProductColorName.
                    cmd.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor WHERE ProductColor.Status IS NULL ORDER BY ProductColor.Name ASC ";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    this.ProductColorDataSet.Clear();
                    da.Fill(this.ProductColorDataSet, "ProductColor");
                    da.Dispose();
                    dr = this.ProductColorDataSet.Tables["ProductColor"].NewRow();
                    dr["ID"] = 0;
                    dr["Name"] = "- ไม่ระบุสี  -";
                    this.ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(dr, 0);
                    this.cbProductColor.ValueMember = "ID";
                    this.cbProductColor.DisplayMember = "Name";
                    this.cbProductColor.DataSource = this.ProductColorDataSet.Tables["ProductColor"];
                    this.cbProductColor.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bShow = false;
                    tError = ex.Message;
                }
            }
            if (bShow)
            {
                try
                {
                    // Same as colours; the sentinel literal matches tProductSizeName.
                    cmd.CommandText = "SELECT ProductSize.ID,RTRIM(ProductSize.Name) AS 'Name' FROM ProductSize WHERE ProductSize.Status IS NULL ORDER BY ProductSize.Name ASC ";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    this.ProductSizeDataSet.Clear();
                    da.Fill(this.ProductSizeDataSet, "ProductSize");
                    da.Dispose();
                    dr = this.ProductSizeDataSet.Tables["ProductSize"].NewRow();
                    dr["ID"] = 0;
                    dr["Name"] = "- ไม่ระบุขนาด -";
                    this.ProductSizeDataSet.Tables["ProductSize"].Rows.InsertAt(dr, 0);
                    this.cbProductSize.ValueMember = "ID";
                    this.cbProductSize.DisplayMember = "Name";
                    this.cbProductSize.DataSource = this.ProductSizeDataSet.Tables["ProductSize"];
                    this.cbProductSize.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bShow = false;
                    tError = ex.Message;
                }
            }
            if (bShow)
            {
                try
                {
                    // Every branch is loaded with no Status filter, and the display text joins
                    // number and name, so branch 3 named X shows as "3 - X". The sentinel uses
                    // BranchNumber 0 and NumClient 0, so choosing it leaves only the all-clients
                    // entry.
                    cmd.CommandText = "SELECT Branch.BranchNumber,(CAST(Branch.BranchNumber AS Varchar(10)) + ' - ' + RTRIM(Branch.BranchName)) AS 'BranchName',Branch.NumClient FROM Branch ORDER BY Branch.BranchNumber ASC";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    BranchDataSet.Clear();
                    da.Fill(BranchDataSet, "Branch");
                    da.Dispose();
                    dr = BranchDataSet.Tables["Branch"].NewRow();
                    dr["BranchNumber"] = 0;
                    dr["BranchName"] = m_strAllBranch;
                    dr["NumClient"] = 0;
                    BranchDataSet.Tables["Branch"].Rows.InsertAt(dr, 0);

                    cbBranchName.ValueMember = "BranchNumber";
                    cbBranchName.DisplayMember = "BranchName";
                    // Binding and then setting SelectedValue to the user's own branch raise
                    // SelectedIndexChanged, and its handler rebuilds cbClientNumber from this
                    // table's NumClient before index 0 is chosen.
                    cbBranchName.DataSource = BranchDataSet.Tables["Branch"];
                    cbBranchName.SelectedValue = (int)myClass.BranchNumber;
                    cbClientNumber.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bShow = false;
                    tError = ex.Message;
                }
            }
            if (bShow)
            {
                try
                {
                    // Active officers sorted by name. The OfficerNumber 0 row holding tOfficerName
                    // is selected by value, so the report starts with no officer filter.
                    cmd.CommandText = "SELECT Officer.OfficerNumber,Officer.Name FROM Officer WHERE Officer.Status IS NULL ORDER BY Officer.Name";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    OfficerDataSet.Clear();
                    da.Fill(OfficerDataSet, "Officer");
                    da.Dispose();
                    dr = OfficerDataSet.Tables["Officer"].NewRow();
                    dr["OfficerNumber"] = 0;
                    dr["Name"] = tOfficerName;
                    OfficerDataSet.Tables["Officer"].Rows.InsertAt(dr, 0);
                    cbOfficer.ValueMember = "OfficerNumber";
                    cbOfficer.DisplayMember = "Name";
                    cbOfficer.DataSource = OfficerDataSet.Tables["Officer"];
                    cbOfficer.SelectedValue = 0;
                }
                catch (Exception ex)
                {
                    bShow = false;
                    tError = ex.Message;
                }
            }

            if (bShow)
            {
                try
                {
                    // Two sentinels are inserted at index 0 in turn: first ID 0 (m_strNotCompany),
                    // then ID -1 (m_strAllCompany), which pushes ID 0 to index 1. The final order
                    // is -1, 0, then the companies by ID, and SelectedIndex 0 picks -1.
                    cmd.CommandText = "SELECT Company.ID,RTRIM(Company.Name) AS 'Name' FROM Company WHERE Company.Status IS NULL  ORDER BY Company.ID ASC";
                    da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    this.CompanyDataSet.Clear();
                    da.Fill(this.CompanyDataSet, "Company");
                    da.Dispose();
                    dr = this.CompanyDataSet.Tables["Company"].NewRow();
                    dr["ID"] = 0;
                    dr["Name"] = this.m_strNotCompany;
                    this.CompanyDataSet.Tables["Company"].Rows.InsertAt(dr, 0);
                    dr = this.CompanyDataSet.Tables["Company"].NewRow();
                    dr["ID"] = -1;
                    dr["Name"] = this.m_strAllCompany;
                    this.CompanyDataSet.Tables["Company"].Rows.InsertAt(dr, 0);
                    this.cbCompany.ValueMember = "ID";
                    this.cbCompany.DisplayMember = "Name";
                    this.cbCompany.DataSource = this.CompanyDataSet.Tables["Company"];
                    this.cbCompany.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    bShow = false;
                    tError = ex.Message;
                }
            }
            if (bShow)
            {
                // Read only when every lookup succeeded; otherwise all these flags keep their
                // false defaults.
                this.m_bCanViewProfit = this.myClass.GetAccessLevelAllow("CanViewProfit");
                this.m_bCanViewOtherBranchSell = this.myClass.GetAccessLevelAllow("ViewOtherBranchSell");
                this.m_bCanUseProductPrice2 = this.myClass.GetAccessLevelAllow("UseProductPrice2");
                this.m_bCanUseProductPrice3 = this.myClass.GetAccessLevelAllow("UseProductPrice3");
                this.m_bCanUseProductPrice4 = this.myClass.GetAccessLevelAllow("UseProductPrice4");
                this.m_bCanUseProductPrice5 = this.myClass.GetAccessLevelAllow("UseProductPrice5");
            }
            cnn.Close();
            // Without ViewOtherBranchSell, the branch checkbox and combo are disabled, which
            // leaves the combo fixed on the user's own branch chosen above.
            if (this.m_bCanViewOtherBranchSell)
            {
                this.cbBranchName.Enabled = true;
            }
            else
            {
                this.chbBranchName.Enabled = false;
                this.cbBranchName.Enabled = false;
            }
            // In selection mode, the customer-name and sell-ID conditions are forced on and
            // locked, and the doc-number, bill-number and branch conditions cannot be changed.
            if (this.m_iMode == 1)
            {
                this.chbCustomerName.Checked = true;
                this.cbSellID.Checked = true;
                this.chbCustomerName.Enabled = false;
                this.cbSellID.Enabled = false;
                this.cbDocNo.Enabled = false;
                this.cbBillNumber.Enabled = false;
                this.chbBranchName.Enabled = false;
                this.cbBranchName.Enabled = false;
            }
            this.Cursor = Cursors.Default;
            // Any failed lookup shows the first error message and closes the form before the
            // mode-specific layout runs.
            if (!bShow)
            {
                MessageBox.Show(tError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
            else
            {
                if (this.m_iMode == 0)
                {
                    // The default range is the whole server day, from 00:00:00.000 to 23:59:59.999
                    // (the hex parts are 23, 59, 59 and 999).
                    this.dpStartDate.Value = new DateTime(m_dtServerDateTime.Year, m_dtServerDateTime.Month, m_dtServerDateTime.Day, 0, 0, 0, 0);
                    this.dpEndDate.Value = new DateTime(m_dtServerDateTime.Year, m_dtServerDateTime.Month, m_dtServerDateTime.Day, 0x17, 0x3b, 0x3b, 0x3e7);
                    this.WindowState = FormWindowState.Maximized;
                }
                else if (this.m_iMode == 1)
                {
                    // Mode 1 takes the date already in dpEndDate, which is public and can be set
                    // before loading. Start is computed first, so both ends use that date before
                    // dpEndDate is overwritten with 23:59:59.999.
                    this.dpStartDate.Value = new DateTime(this.dpEndDate.Value.Year, this.dpEndDate.Value.Month, this.dpEndDate.Value.Day, 0, 0, 0, 0);
                    this.dpEndDate.Value = new DateTime(this.dpEndDate.Value.Year, this.dpEndDate.Value.Month, this.dpEndDate.Value.Day, 0x17, 0x3b, 0x3b, 0x3e7);
                    this.btPrint.Visible = false;
                    int iScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                    int iScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                    this.Text = "Select Sell Product ( เลือกรายการสินค้าที่เคยขายไป )";
                    // The window fills the right 80% of the primary working area; with a width of
                    // 1920 it starts at x=384 and is 1536 wide, starting at y=1 with full height.
                    this.SetBounds((int)(iScreenWidth * 0.2), 1, iScreenWidth - ((int)(iScreenWidth * 0.2)), iScreenHeight);
                    this.btOK.Visible = true;
                    // lbTotalDetail now ends 5 pixels above the visible btOK, and btCancel sits 10
                    // pixels to the right of btOK, anchored bottom-left so it stays beside it.
                    this.lbTotalDetail.Height = (this.btOK.Top - this.lbTotalDetail.Top) - 5;
                    this.btCancel.Left = (this.btOK.Left + this.btOK.Width) + 10;
                    this.btCancel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                    this.dtGSellItem.GroupByBoxVisible = false;
                    // When the customer's product grid already has rows, the customer, document
                    // and date conditions are frozen so the search stays on the same sale.
                    if (this.fPCNCustomer.dtGProduct.RowCount > 0)
                    {
                        this.tbCustomerName.Enabled = false;
                        this.tbSellNumber.Enabled = false;
                        this.tbDocNumber.Enabled = false;
                        this.tbBillNumber.Enabled = false;
                        this.dpStartDate.Enabled = false;
                        this.dpEndDate.Enabled = false;
                    }
                    // A search starts at once if any sale condition was preset or the grid has
                    // rows. tbSellNumber and tbDocNumber are parsed as integers here, so their
                    // text must hold a number.
                    if (((((this.tbCustomerName.Text != "") || (Convert.ToInt32(this.tbSellNumber.Text) != 0)) || ((Convert.ToInt32(this.tbDocNumber.Text) != 0) || (this.tbBillNumber.Text != ""))) || (this.fPCNCustomer.dtGProduct.RowCount > 0)))
                    {
                        this.SearchClick();
                    }
                }
            }
            // Set only at the very end, so the initial bindings and selections made above happen
            // while the flag is still false.
            this.m_bDocbProductGroupSelectedIndexChanged = true;
        }

        /// <summary>
        /// Handles keys before the focused control sees them, by checking the key code in WParam.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Key code 0x1b (Escape) closes the form wherever focus is.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                Close();
                return true;
            }
            // Enter (13) is consumed only while the grid has focus. In mode 1 it confirms through
            // OKClick; in mode 0 it is swallowed with no action, so the grid never gets its own
            // Enter handling.
            if ((msg.WParam.ToInt32() == 13) && this.dtGSellItem.Focused)
            {
                if (m_iMode == 1)
                {
                    OKClick();
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Defines the Print table's schema once: LineType is Int32 and every other column is a
        /// string. Rows added later must hold text already formatted for printing, and their column
        /// names match the m_bShow and m_iColumn fields.
        /// </summary>
        private void InitDataSet() //Design Table ที่ต้องเก็บ
        {
            // Added to PrintDataSet before its columns are defined; the table object is shared, so
            // the columns appear in the DataSet too.
            DataTable dt = new DataTable("Print");

            PrintDataSet.Tables.Add(dt);

            DataColumn column;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "LineType";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Item";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BranchName";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductCode";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Barcode";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductName";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductColorName";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductSizeName";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Number";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SerialNumber";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BuyPriceBV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SellPriceBV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProfitAV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SumBuyPriceBV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SumSellPriceBV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SumProfitAV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BuyPriceAV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SellPriceAV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProfitBV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SumBuyPriceAV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SumSellPriceAV";
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SumProfitBV";
            dt.Columns.Add(column);

        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbBranchName_SelectedIndexChanged(object sender, EventArgs e)
        {
            MakecbClientNumber();
        }

        /// <summary>
        /// Rebuilds the client list for the selected branch. It looks up the branch's NumClient in
        /// BranchDataSet, inserts m_strAllClient at index 0, then adds one numbered entry per
        /// client, so index i means client i. A branch with NumClient 3 gives four entries, and the
        /// sentinel branch or an unmatched value gives only the first.
        /// </summary>
        private void MakecbClientNumber()
        {
            long lBranchNumber = 0L;
            long lNumClient = 0L;
            DataRow[] aBranchRows = null;

            lBranchNumber = Convert.ToInt32(this.cbBranchName.SelectedValue);
            // The DataTable.Select filter is built from the numeric branch value, so it matches at
            // most the rows with that BranchNumber; an empty result leaves lNumClient at 0.
            aBranchRows = this.BranchDataSet.Tables["Branch"].Select("BranchNumber = " + lBranchNumber.ToString());
            if (aBranchRows.Length != 0)
            {
                lNumClient = Convert.ToInt32(aBranchRows[0]["NumClient"]);
            }
            this.cbClientNumber.Items.Clear();

            this.cbClientNumber.Items.Insert(0, m_strAllClient);
            for (int i = 1; i <= lNumClient; i++)
            {
                this.cbClientNumber.Items.Insert(i, "เครื่องที่ " + i.ToString());
            }
            // Every rebuild resets the selection to the all-clients entry, so a client chosen
            // under a previous branch is not kept.
            this.cbClientNumber.SelectedIndex = 0;
        }

        /// <summary>
        /// Selecting all text on entry lets the next typed text replace the old filter value.
        /// </summary>
        private void tbProductName_Enter(object sender, EventArgs e)
        {
            this.tbProductName.SelectAll();
        }

        /// <summary>
        /// A character rejected by myClass.CheckString is marked Handled and never reaches the box.
        /// Enter moves focus on to tbProductCode whatever CheckString returned.
        /// </summary>
        private void tbProductName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbProductCode.Focus();
            }
        }

        private void tbProductCode_Enter(object sender, EventArgs e)
        {
            this.tbProductCode.SelectAll();
        }

        /// <summary>
        /// Same filtering as tbProductName; Enter continues the chain from product name to code to
        /// barcode.
        /// </summary>
        private void tbProductCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbProductBarcode.Focus();
            }
        }

        /// <summary>
        /// Selects all on entry, like the other product text boxes, so a typed or scanned barcode
        /// replaces the old one.
        /// </summary>
        private void tbProductBarcode_Enter(object sender, EventArgs e)
        {
            this.tbProductBarcode.SelectAll();
        }
    }
}
