/*
 * Sets up the sales order window. On load it reads sales settings and access flags and shows,
 * hides or disables controls to match them. It then fills lookup tables for companies, officers,
 * deliveries and PMT and CPoint rules from SQL Server over one open connection, and binds the
 * lists to them. In add mode it zeroes the totals, loads customer 1 and applies the default tax,
 * VAT type and company. The caller must assign myClass, lLoginONumber, iMode, m_lCompanyID and
 * m_lSellOfficerNumber before the form loads, because the load handler reads them at once.
 * ProcessCmdKey routes Escape, F4, Enter and Delete to actions, picking the action by which grid
 * has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Microsoft.DirectX.AudioVideoPlayback;
namespace ZenviTra
{
    public partial class fSalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared application object that supplies the connection string, settings, branch number
        /// and server time. It is dereferenced on the first line of fSalesOrder_Load, so it must be
        /// assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
        public fMain fPMain = null;
        public long lLoginONumber = 0;
        /// <summary>
        /// Load reads this value three times: to add the saved officer to the officer query, to
        /// lock the officer list after an edit, and to decide whether add-mode defaults are
        /// applied.
        /// </summary>
        public int iMode = 0; // 0=Add , 1=Edit

        public float m_fFontLevel = 0;

        public long lID = 0;
        public bool bIsSave = false;
        public long lCustomerNumber = 0;

        public long lQuotationID = 0;
        /// <summary>
        /// Only add mode sets this in the code here, copying myClass.m_dPercentVat during load.
        /// </summary>
        public decimal dPercentVat = 0;

        public long m_lDeliveryID = 0;
        public long m_lShippingAddressID = 0;
        /// <summary>
        /// Used in the company query so that this company is listed even when its Status is not
        /// null.
        /// </summary>
        public long m_lCompanyID = 0;
        /// <summary>
        /// Added to the officer query with OR in edit mode, so the saved officer stays selectable.
        /// </summary>
        public long m_lSellOfficerNumber = 0;

        public bool m_bThisBillHaveArreal = false;

        public decimal m_dDiscountMoney = 0;
        public decimal m_dAdjustMoney = 0;

        private decimal dPayCash = 0;

        public decimal dCashReceiveMoney = 0;
        public decimal dCashChangeMoney = 0;
        private decimal dRemainPay = 0;

        public string m_strSystemCurrencyName = "";

        public bool m_bAskForChangePriceType = true;

        public DateTime m_dtServerDateTime = System.DateTime.Now;

        public string m_strHeadDetailText = "Sales Order (สั่งขาย)";

        public long m_lMemberLevel = 0;
        public decimal m_dCustomerDiscountP = 0;
        private decimal m_dBranchDiscountP = 0;

        public bool m_bLimitCreditMoney = false;
        public decimal m_dCreditMoney = 0;

        public bool m_bCanUsePromotion = true;

        /// <summary>
        /// Stays false until both PMT and CPoint detail passes have run in fSalesOrder_Load, and is
        /// raised just before CheckPMTCanUse is called.
        /// </summary>
        private bool m_bDoCheckPMTCanUse = false;
        /// <summary>
        /// Raised only at the very end of the loading sequence, after both can-use checks.
        /// </summary>
        private bool m_bDoRefreshPMT = false;
        public bool m_bCanCollectPoint = false;

        private bool m_bDodtGProductSetSelectionChanged = true;
        /// <summary>
        /// Cleared while cbCompany is bound and given its first selection, then raised again.
        /// Setting DataSource and SelectedIndex raise SelectedIndexChanged, and this flag brackets
        /// those raises.
        /// </summary>
        private bool m_bDoCompanySelectedIndexChanged = true;

        /// <summary>
        /// Each DataSet is refilled with Clear then Fill, so reloading does not pile up duplicate
        /// rows.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();
        public DataSet ProductSetDataSet = new DataSet();
        public DataSet SalesOrderDDataSet = new DataSet();
        public DataSet SalesOrderPMTDataSet = new DataSet();
        public DataSet SalesOrderCPointDataSet = new DataSet();
        public DataSet SalesOrderTempDataSet = new DataSet();
        public DataSet DeliveryDataSet = new DataSet();
        public DataSet ShippingAddressDataSet = new DataSet();
        public DataSet PMTDataSet = new DataSet();
        public DataSet PMTDDataSet = new DataSet();
        /// <summary>
        /// Stays null until load clones PMTDataSet into it. Code that reads it before the form has
        /// loaded meets null.
        /// </summary>
        public DataSet PMTCanUseDataSet = null;
        public DataSet SalesOrderDPMTTempDataSet = new DataSet();

        public DataSet CompanyDataSet = new DataSet();

        public DataSet CPointDataSet = new DataSet();
        public DataSet CPointDDataSet = new DataSet();
        /// <summary>
        /// Like PMTCanUseDataSet, it is null until load clones CPointDataSet.
        /// </summary>
        public DataSet CPointCanUseDataSet = null;

        public DataSet DrawerCurrencyDataSet = null;

        public DataSet OfficerDataSet = new DataSet();

        /// <summary>
        /// The settings fields below are overwritten from GetDefaultProperty keys during load, and
        /// only when that call returns true. Otherwise the initializer stays in force, so
        /// iSellShowNumStock stays 1 and strSellTotalPriceRounding stays "NoRounding".
        /// </summary>
        private int iSellType = 0;
        public int iAutoInvoice = 0;
        public int iSellHaveTax = 0;
        public int iSellTaxStatus = 0;
        public int iDefaultPriceType = 0;
        public int iSellWorkingTime = 0;
        public int iSellSaveOfficerType = 0;
        public int iSellSumSameBarcode = 0;
        public int iSellEnableDiscountCash = 0;
        public int iSellInputSalesAfterEdit = 0;
        public int iSellChangeProductName = 0;
        public int iSellShowLastBuyPrice = 0;
        public int iSellPrintOtherCurrencyTotalPrice = 0;
        public string strSellTotalPriceRounding = "NoRounding";
        public int iCalculateAccurateSumPriceLine = 0;
        public int iSellUseLastSellPrice = 0;
        public int iSellCalculateLUnitInPMT = 0;
        public int iProductPriceID = 0;
        public int iSellShowNumStock = 1;

        /// <summary>
        /// All access flags start false. Load hides or disables the guarded controls for every flag
        /// that is still false once GetAccessLevel has run.
        /// </summary>
        private bool m_bCanViewProductLastSellPrice = false;
        private bool m_bCanUseProductPrice2 = false;
        private bool m_bCanUseProductPrice3 = false;
        private bool m_bCanUseProductPrice4 = false;
        private bool m_bCanUseProductPrice5 = false;
        private bool m_bCanSellLowerThanMinPrice = false;
        private bool m_bCanEditSellPrice = false;
        private bool m_bCanChangeSalesOrderDate = false;
        private bool m_bCanEditSellEndDiscount = false;
        private bool m_bCanEditSellServiceCharge = false;
        private bool m_bCanSellWithoutOpenWorkingTime = false;
        private bool m_bCanViewProductLastBuyPrice = false;
        private bool m_bCanUseEditButton = false;
        private bool m_bCanUseDeleteButton = false;
        private bool m_bCanChangeProductUnit = false;
        private bool m_bCanEditLanguage = false;
        private bool m_bCanViewNumStock = false;

        /// <summary>
        /// These three constants are the display names of the ID 0 rows that load inserts at the
        /// top of the delivery and company lists and selects first. The shipping address constant
        /// belongs to the same set.
        /// </summary>
        public const string tDeliveryName = "ไม่ระบุการขนส่ง";
        public const string tShippingAddress = "- จัดส่งที่เดียวกับที่อยู่ลูกค้าที่ใช้เปิดบิล -";
        public const string tCompanyName = "- ใช้ข้อมูลสาขา -";

        private bool m_btmTimeChangeTik = false;

        private System.Windows.Forms.TabPage tpDetail1;
        public System.Windows.Forms.TextBox tbPONumber;
        private System.Windows.Forms.Label lbPONumber;
        public System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button bCustomerBarcode;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label lbCustomerHead;
        private System.Windows.Forms.Button btCustomer;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DateTimePicker dpDate;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label lbDocNumber;
        public System.Windows.Forms.ComboBox cbHaveTax;
        public System.Windows.Forms.ComboBox cbVatType;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox tbCredit;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.ComboBox cbPriceType;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbSellNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbPercentVat;
        private System.Windows.Forms.TabPage tpDetail2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbOfficer;
        public System.Windows.Forms.ComboBox cbDelivery;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.ComboBox cbShippingAddress;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label lbQuotationID;
        private System.Windows.Forms.Label lbQuotationIDPre;
        public System.Windows.Forms.Label lbTotalUnit;
        private System.Windows.Forms.Button btViewLastSellPrice;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.TextBox tbChargePercent;
        private System.Windows.Forms.Label lbChargePercent;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Timer tmTimeChange;
        private System.Windows.Forms.Label lbPriceV;
        private System.Windows.Forms.Label lbPriceNV;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btAddProductSet;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btAddNewProductSet;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbDCPMT;
        private System.Windows.Forms.Panel pnSummary;
        public System.Windows.Forms.TextBox tbDCPercent;
        private System.Windows.Forms.Button btDCPMT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbDCCashPre;
        private System.Windows.Forms.Label lbDCPercentPre;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbDCPercent;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbMoney;
        public System.Windows.Forms.TextBox tbDCCash;
        private System.Windows.Forms.Label lbSumMoney;
        private System.Windows.Forms.Label lbVat;
        public System.Windows.Forms.Label lbTotalPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Enter and Delete act on this grid only while it has focus; see ProcessCmdKey.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGProduct;
        private System.Windows.Forms.ContextMenuStrip ctMenuStripProduct;
        private System.Windows.Forms.ToolStripMenuItem ctChangeRowPosition;
        private System.Windows.Forms.Label lbProduct;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Button btAddService;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btDeleteSet;
        private System.Windows.Forms.Button btAddSet;
        private System.Windows.Forms.Button btEditSet;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Label lbProductSet;
        private System.Windows.Forms.Button btEdit;
        public Janus.Windows.GridEX.GridEX dtGProductSet;
        public System.Windows.Forms.Label lbHeadDetail;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dpShipDate;
        private System.Windows.Forms.Button btRefreshStock;

        private System.ComponentModel.IContainer components = null;

        public fSalesOrder()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Runs after InitializeComponent, so the designer controls already exist when
            // InitialDataSet runs.
            InitialDataSet();
        }

        private void fSalesOrder_Load(object sender, System.EventArgs e)
        {
            // One connection serves every lookup query below. It is opened once before the first
            // Fill and closed after the last.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDataAdapter;

            long lIntValue = 0;
            decimal deValue = 0;
            string strValue = "";
            decimal deMoney = 0;
            
            DataRow myNewRow;

            string strCountryOfOrigin = "";

            // Holds the Select result used to check whether the default company exists before it
            // is chosen.
            DataRow[] r = null; 

            deMoney = 0;

            lbTotalUnit.Text = "0 Unit";

            // With product sets enabled, the set grid, its label and its buttons are made visible.
            // The three set-editing buttons are disabled again further down, so they end up
            // visible but disabled.
            if (myClass.bCanUseProductSet == true)
            {
                lbHeadDetail.Visible = false;

                btAddProductSet.Enabled = true;
                btAddProductSet.Visible = true;

                btAddNewProductSet.Enabled = true;
                btAddNewProductSet.Visible = true;

                lbNumberItems2.Visible = true;

                lbProductSet.Visible = true;
                dtGProductSet.Visible = true;

                btAddSet.Enabled = true;
                btAddSet.Visible = true;

                btEditSet.Enabled = true;
                btEditSet.Visible = true;

                btDeleteSet.Enabled = true;
                btDeleteSet.Visible = true;

                toolTip1.SetToolTip(this.cbPriceType, "การเปลี่ยน ช่องราคาขาย\nจะไม่ส่งผลกับราคาขายของสินค้าชุด ที่อยู่ในรายการสั่งขาย");
            }

            // Only the service button depends on this flag; products can still be added.
            if (myClass.bCanNotUseService == true)
            {
                btAddService.Enabled = false;
            }

            // Without PMT the button keeps its designer Enabled state and only its colour is reset
            // to the system control colour.
            if (myClass.bCanUsePMT == true)
            {
                btDCPMT.Enabled = true;
            }
            else
            {
                btDCPMT.BackColor = System.Drawing.SystemColors.Control;
            }

            // The m_bCan checks that follow run right after this call. Any flag still at its false
            // initializer hides or disables its control.
            GetAccessLevel();

            //===================================================================
            if (this.m_bCanViewProductLastSellPrice == false)
            {
                this.btViewLastSellPrice.Enabled = false;
                this.btViewLastSellPrice.Visible = false;
            }

            if (this.m_bCanUseEditButton == false)
            {
                this.btEdit.Visible = false;
            }
            if (this.m_bCanUseDeleteButton == false)
            {
                this.btDelete.Visible = false;
            }

            // Runs after the product-set block, so whatever that block enabled, these three
            // buttons start disabled.
            btAddSet.Enabled = false;
            btEditSet.Enabled = false;
            btDeleteSet.Enabled = false;

            // The same three out variables are reused for every key, and each successful call
            // overwrites them. Only the part a field needs is used: the long cast to int, or the
            // string for SELL054. A long outside int range would wrap under C#'s default unchecked
            // cast.
            if (myClass.GetDefaultProperty("SELL001", out lIntValue, out deValue, out strValue) == true)
            {
                iSellHaveTax = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL002", out lIntValue, out deValue, out strValue) == true)
            {
                iSellTaxStatus = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL003", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellType = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL013", out lIntValue, out deValue, out strValue) == true)
            {
                this.iAutoInvoice = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL014", out lIntValue, out deValue, out strValue) == true)
            {
                this.iDefaultPriceType = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL015", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellWorkingTime = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL016", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellSaveOfficerType = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL022", out lIntValue, out deValue, out strValue) == true)
            {
                iSellSumSameBarcode = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL025", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellEnableDiscountCash = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL027", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellInputSalesAfterEdit = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL028", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellChangeProductName = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL034", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellShowLastBuyPrice = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL048", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellShowNumStock = (int)lIntValue;
            }

            // Gets the string out value instead of the number; a false return keeps "NoRounding".
            if (myClass.GetDefaultProperty("SELL054", out lIntValue, out deValue, out strValue) == true)
            {
                this.strSellTotalPriceRounding = strValue;
            }

            if (myClass.GetDefaultProperty("OTHER005", out lIntValue, out deValue, out strValue) == true)
            {
                iCalculateAccurateSumPriceLine = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL058", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellPrintOtherCurrencyTotalPrice = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL061", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellUseLastSellPrice = (int)lIntValue;
            }

            if (myClass.GetDefaultProperty("SELL063", out lIntValue, out deValue, out strValue) == true)
            {
                this.iSellCalculateLUnitInPMT = (int)lIntValue;
            }
            if (myClass.GetDefaultProperty("SELL064", out lIntValue, out deValue, out strValue) == true)
            {
                this.iProductPriceID = (int)lIntValue;
            }

            // The stock refresh button needs both the setting equal to 1 and the view permission.
            // For example, a setting of 0 hides it even for a user who may view stock.
            if (this.iSellShowNumStock != 1 || this.m_bCanViewNumStock == false)
            {
                this.btRefreshStock.Enabled = false;
                this.btRefreshStock.Visible = false;
            }

            // Grids are bound before any data is loaded, and before the price type is chosen
            // below.
            BindingToGrid();

            // The setting is 1-based and 0 means leave the designer choice. For example, 2 selects
            // index 1. A value past the item count makes the ComboBox throw
            // ArgumentOutOfRangeException.
            if (this.iDefaultPriceType > 0)
            {
                this.cbPriceType.SelectedIndex = this.iDefaultPriceType - 1;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // With the connection already open, each SqlDataAdapter.Fill below uses it as it is
            // and leaves it open, instead of opening and closing it per query.
            myConnection.Open();

            this.m_bDoCompanySelectedIndexChanged = false;

            //*************************************************************
            myCommand.CommandText = "SELECT Company.ID,RTRIM(Company.Name) AS 'Name',RTRIM(Company.CountryOfOrigin) AS 'CountryOfOrigin',Company.SellHaveTax,Company.SellVatType,Company.SellAutoRunBillNumber FROM Company WHERE Company.Status IS NULL  OR Company.ID = " + m_lCompanyID + " ORDER BY Company.ID ASC";

            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;

            this.CompanyDataSet.Clear();
            myDataAdapter.Fill(this.CompanyDataSet, "Company");
            myDataAdapter.Dispose();

            // The ID 0 placeholder row carries the branch-level SELL001, SELL002 and SELL013
            // values. That is why those settings are read before this point. Inserted at position
            // 0, it is what SelectedIndex 0 picks.
            myNewRow = this.CompanyDataSet.Tables["Company"].NewRow();
            myNewRow["ID"] = 0;
            myNewRow["Name"] = tCompanyName;
            myNewRow["CountryOfOrigin"] = strCountryOfOrigin;
            myNewRow["SellHaveTax"] = this.iSellHaveTax;
            myNewRow["SellVatType"] = this.iSellTaxStatus;
            myNewRow["SellAutoRunBillNumber"] = this.iAutoInvoice;
            this.CompanyDataSet.Tables["Company"].Rows.InsertAt(myNewRow, 0);

            // The lists are bound to their tables (here and below): Mono's ComboBox cannot select
            // by a Table.Column member, nor by a long value in an int column.
            this.cbCompany.ValueMember = "ID";
            this.cbCompany.DisplayMember = "Name";
            this.cbCompany.DataSource = this.CompanyDataSet.Tables["Company"];
            this.cbCompany.SelectedIndex = 0;

            // Raised before the add-mode block, so the later selection of the default company does
            // go through the company change handler.
            this.m_bDoCompanySelectedIndexChanged = true;
            //*************************************************************

            myCommand.CommandText = "SELECT Officer.OfficerNumber,RTRIM(Officer.Name) AS 'Name' FROM Officer ";
            myCommand.CommandText += "WHERE Officer.Status IS NULL ";
            if (this.iSellSaveOfficerType != 3)//Unspecified Officer
            {
                myCommand.CommandText += " AND Officer.OfficerNumber = " + this.lLoginONumber;
            }
            if (this.iMode == 1)
            {
                myCommand.CommandText += " OR Officer.OfficerNumber = " + this.m_lSellOfficerNumber;
            }
            myCommand.CommandText += " ORDER BY Officer.Name ASC ";
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;

            this.OfficerDataSet.Clear();
            myDataAdapter.Fill(this.OfficerDataSet, "Officer");
            myDataAdapter.Dispose();

            this.cbOfficer.ValueMember = "OfficerNumber";
            this.cbOfficer.DisplayMember = "Name";
            this.cbOfficer.DataSource = this.OfficerDataSet.Tables["Officer"];
            // Selects the logged-in officer. The cast to int follows the list binding rule noted
            // above.
            this.cbOfficer.SelectedValue = (int)this.lLoginONumber;

            if (iMode == 1)
            {
                // After an edit, the sales officer can be changed only when SELL027 is nonzero.
                if (this.iSellInputSalesAfterEdit == 0)
                {
                    this.cbOfficer.Enabled = false;
                }
            }

            //*************************************************************
            myCommand.CommandText = "SELECT Delivery.ID,Delivery.Name FROM Delivery ORDER BY Delivery.Name ASC";

            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;

            this.DeliveryDataSet.Clear();
            myDataAdapter.Fill(this.DeliveryDataSet, "Delivery");
            myDataAdapter.Dispose();

            // ID 0 row for no delivery, placed first and selected by default.
            myNewRow = this.DeliveryDataSet.Tables["Delivery"].NewRow();
            myNewRow["ID"] = 0;
            myNewRow["Name"] = tDeliveryName;
            this.DeliveryDataSet.Tables["Delivery"].Rows.InsertAt(myNewRow, 0);

            this.cbDelivery.ValueMember = "ID";
            this.cbDelivery.DisplayMember = "Name";
            this.cbDelivery.DataSource = this.DeliveryDataSet.Tables["Delivery"];
            this.cbDelivery.SelectedIndex = 0;
            //*************************************************************
            myCommand.CommandText = "SELECT PMT.ID,PMT.Type,PMT.Priority,RTRIM(PMT.Name) AS 'PMTName',PMT.SDate,PMT.EDate,PMT.Price,PMT.DiscountP,PMT.DiscountM,RTRIM(PMT.Comment) AS 'Comment',CAST ('' AS char(300)) AS 'Detail' FROM PMT LEFT OUTER JOIN PMTBranch ON PMTBranch.ID = PMT.ID WHERE PMTBranch.BranchNumber = " + myClass.BranchNumber + " AND PMT.Status IS NULL ORDER BY PMT.Priority DESC, PMT.ID ASC";

            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;

            this.PMTDataSet.Clear();
            myDataAdapter.Fill(this.PMTDataSet, "PMT");
            myDataAdapter.Dispose();
            // DataSet.Clone copies the schema without rows. It runs after the Fill so the empty
            // copy has exactly the columns the query returned.
            PMTCanUseDataSet = PMTDataSet.Clone();
            //*************************************************************
            myCommand.CommandText = "SELECT PMTD.ID,PMTD.Part,PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName',PMTD.Number,PMTD.Price,PMTD.DiscountP,PMTD.DiscountM FROM PMTD LEFT OUTER JOIN PMT ON PMT.ID = PMTD.ID LEFT OUTER JOIN PMTBranch ON PMTBranch.ID = PMTD.ID LEFT OUTER JOIN Product ON Product.PN = PMTD.PN LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = PMTD.ProductGroupID LEFT OUTER JOIN Brand ON Brand.ID = PMTD.BrandID WHERE PMTBranch.BranchNumber = " + myClass.BranchNumber + " AND PMT.Status IS NULL ORDER BY PMTD.ID ASC, PMTD.Part ASC, PMTD.Item ASC";

            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;

            this.PMTDDataSet.Clear();
            myDataAdapter.Fill(this.PMTDDataSet, "PMTD");
            myDataAdapter.Dispose();

            //*************************************************************
            myCommand.CommandText = "SELECT CPoint.ID,CPoint.Type,CPoint.Priority,RTRIM(CPoint.Name) AS 'CPointName',RTRIM(CPoint.TimeOfDay) AS 'TimeOfDay',RTRIM(CPoint.DayOfWeek) AS 'DayOfWeek',RTRIM(CPoint.DayOfMonth) AS 'DayOfMonth',CPoint.SDate,CPoint.EDate,CPoint.Price,CPoint.Point,RTRIM(CPoint.Comment) AS 'Comment',CAST ('' AS char(300)) AS 'Detail' FROM CPoint LEFT OUTER JOIN CPointBranch ON CPointBranch.ID = CPoint.ID WHERE CPointBranch.BranchNumber = " + myClass.BranchNumber + " AND CPoint.Status IS NULL ORDER BY CPoint.Priority DESC, CPoint.ID ASC";

            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;

            this.CPointDataSet.Clear();
            myDataAdapter.Fill(this.CPointDataSet, "CPoint");
            myDataAdapter.Dispose();
            // Empty copy of the CPoint schema with no rows, as for PMT.
            CPointCanUseDataSet = CPointDataSet.Clone();
            //*************************************************************
            myCommand.CommandText = "SELECT CPointD.ID,CPointD.Part,CPointD.Item,CPointD.PN,RTRIM(Product.Name) AS 'ProductName',CPointD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',CPointD.BrandID,RTRIM(Brand.Name) AS 'BrandName',CPointD.Number FROM CPointD LEFT OUTER JOIN CPoint ON CPoint.ID = CPointD.ID LEFT OUTER JOIN CPointBranch ON CPointBranch.ID = CPointD.ID LEFT OUTER JOIN Product ON Product.PN = CPointD.PN LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = CPointD.ProductGroupID LEFT OUTER JOIN Brand ON Brand.ID = CPointD.BrandID WHERE CPointBranch.BranchNumber = " + myClass.BranchNumber + " AND CPoint.Status IS NULL ORDER BY CPointD.ID ASC, CPointD.Part ASC, CPointD.Item ASC";

            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = myCommand;

            this.CPointDDataSet.Clear();
            myDataAdapter.Fill(this.CPointDDataSet, "CPointD");
            myDataAdapter.Dispose();

            //***************************************************
            myConnection.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;
            //*************************************************************

            m_dtServerDateTime = myClass.GetServerDateTime();
            dpDate.Value = m_dtServerDateTime;
            dpShipDate.Value = m_dtServerDateTime;

            // Detail passes run first, then the can-use flag is raised and both checks run, and
            // the refresh flag is raised last. All of them use the tables filled above.
            GetPMTDetail();
            GetCPointDetail();

            m_bDoCheckPMTCanUse = true;

            CheckPMTCanUse();
            CheckCPointCanUse();

            m_bDoRefreshPMT = true;

            //*************************************************************
            toolTip1.SetToolTip(this.bCustomerBarcode, "เลือกลูกค้าโดยการป้อน Barcode ลูกค้า");
            toolTip1.SetToolTip(this.btCustomer, "เลือกลูกค้าจากข้อมูลลูกค้า");

            toolTip1.SetToolTip(this.btAdd, "เพิ่มสินค้าลงในรายการสั่งขาย โดยเลือกจากหน้า Product (สินค้า)");
            toolTip1.SetToolTip(this.btAddService, "เพิ่มบริการในรายการสั่งขาย โดยเลือกจากหน้า Service (บริการ)");
            toolTip1.SetToolTip(this.btEdit, "แก้ไข จำนวน, ราคาขาย, ส่วนลด ของรายการสั่งขาย");
            toolTip1.SetToolTip(this.btDelete, "ลบรายการที่เลือกไว้ออกจากรายการสั่งขาย\nสามารถใช้ปุ่ม Delete แทนได้");
            toolTip1.SetToolTip(this.btViewLastSellPrice, "เลือกรายการสินค้าในรายการสั่งขาย ก่อนกดปุ่มนี้\nเพิ่มดูราคาที่เคยขายสินค้าไปล่าสุด");

            toolTip1.SetToolTip(this.btAddProductSet, "เพิ่มสินค้าชุดลงในรายการสั่งขาย โดยเลือกจากหน้า Product Set (สินค้าชุด)");
            toolTip1.SetToolTip(this.btAddNewProductSet, "เพิ่มสินค้าชุดใหม่ลงไปในรายการสั่งขาย\nสินค้าชุดใหม่ที่เพิ่มลงไป จะยังไม่ไม่รายการสินค้าที่อยู่ในชุด");
            toolTip1.SetToolTip(this.btRefreshStock, "ปรับข้อมูลจำนวนสินค้าคงเหลือ ที่แสดงในหน้าขาย ให้เป็นปัจจุบัน");

            if (myClass.bCanUseStockNegative == false)
            {
                toolTip1.SetToolTip(this.btAddSet, "เพิ่มสินค้าลงในสินค้าชุด โดยเลือกจากหน้า Stock View (คลังสินค้า)");
            }
            else
            {
                toolTip1.SetToolTip(this.btAddSet, "เพิ่มสินค้าลงในสินค้าชุด โดยเลือกจากหน้า Product (สินค้า)");
            }
            toolTip1.SetToolTip(this.btEditSet, "แก้ไข จำนวน ของรายการสินค้าที่อยู่ในชุด");
            toolTip1.SetToolTip(this.btDeleteSet, "ลบรายการที่เลือกไว้ออกจากชุด\nสามารถใช้ปุ่ม Delete แทนได้");

            toolTip1.SetToolTip(this.btOK, "บันทึกรายการสั่งขาย\nสามารถใช้ปุ่ม F9 แทนได้");
            toolTip1.SetToolTip(this.btCancel, "ยกเลิกการสั่งขาย");
            toolTip1.SetToolTip(this.btDCPMT, "ดูรายการโปรโมชั่นที่สามารถใช้ได้ในขณะนี้\nและ ดูรายการส่วนลดของโปรโมชั่นที่เกิดขึ้นในใบขายนี้");

            toolTip1.SetToolTip(this.lbTotalUnit, "แสดงจำนวนรวมของสินค้าที่ขาย\nจำนวนที่แสดงเป็นผลรวมของจำนวนของในหน่วยใหญ่ และจำนวนสินค้าชุด\nโดยไม่รวมจำนวนสินค้าที่อยู่ในชุดสินค้าและจำนวนครั้งในการบริการ");

            toolTip1.SetToolTip(this.lbPriceNV, "จำนวนเงินหลังหักส่วนลด ของรายการที่มีสถานะเป็นไม่คิดภาษี ในใบขายที่มีภาษี");
            toolTip1.SetToolTip(this.lbPriceV, "จำนวนเงินหลังหักส่วนลด ของรายการที่มีสถานะเป็นคิดภาษี ในใบขายที่มีภาษี");

            //*************************************************************

            if (iMode == 0)
            {
                // In add mode every money label starts at zero in the decimal-places format from
                // myClass, and the percent boxes start as "0.00".
                deMoney = 0;

                lbMoney.Text = deMoney.ToString(myClass.GetDecimalPlacesFormatString());

                this.lbDCPMT.Text = lbMoney.Text;

                this.tbDCPercent.Text = deMoney.ToString("#0.00");
                this.lbDCPercent.Text = lbMoney.Text;
                this.tbDCCash.Text = lbMoney.Text;
                
                this.tbChargePercent.Text = deMoney.ToString("#0.00");
                this.lbChargePercent.Text = lbMoney.Text;

                lbPriceNV.Text = lbMoney.Text;
                lbPriceV.Text = lbMoney.Text;
                lbSumMoney.Text = lbMoney.Text;
                tbPercentVat.Text = lbMoney.Text;
                lbVat.Text = lbMoney.Text;
                lbTotalPrice.Text = lbMoney.Text;

                // Reset to the first entries here. The saved defaults are applied further down,
                // after the customer has been loaded.
                this.cbHaveTax.SelectedIndex = 0;
                this.cbVatType.SelectedIndex = 0;

                //*************************************************************
                GetDiscountPAndChargePercent();
                //*************************************************************
                this.lCustomerNumber = 1;
                this.GetCustomerData(this.lCustomerNumber);
                //*************************************************************
                this.dpDate.Value = this.m_dtServerDateTime;
                this.dPercentVat = myClass.m_dPercentVat;
                //*************************************************************
                cbHaveTax.SelectedIndex = this.iSellHaveTax;
                cbVatType.SelectedIndex = this.iSellTaxStatus;
                //*************************************************************
                r = this.CompanyDataSet.Tables["Company"].Select("ID = " + myClass.m_lSellDefaultCompanyID);

                if (r.Length > 0)
                {
                    this.cbCompany.SelectedValue = (int)this.myClass.m_lSellDefaultCompanyID;
                }
                //*************************************************************

                this.tmTimeChange.Enabled = true;
            }

            // These permission checks apply in both add and edit mode, after all values have been
            // filled in.
            if (this.m_bCanEditSellEndDiscount == false)
            {
                this.tbDCPercent.Enabled = false;
                this.tbDCCash.Enabled = false;
            }

            if (this.m_bCanEditSellServiceCharge == false)
            {
                this.tbChargePercent.Enabled = false;
            }

            if (this.m_bCanChangeSalesOrderDate == false)
            {
                this.dpDate.Enabled = false;
            }
            this.WindowState = FormWindowState.Maximized;

            return;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Compares the message's WParam virtual-key code rather than keyData, so a modifier
            // held with the key does not stop the match.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F4)
            {
                CustomerBarcodeClick();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                // Enter is consumed while the product grid has focus even when editing is not
                // allowed, so the grid never receives it. In the set grid it always calls
                // btEditSetClick.
                if (this.dtGProduct.Focused == true)
                {
                    if (this.m_bCanUseEditButton == true)
                    {
                        btEditClick();
                    }
                    return true;
                }
                else if (this.dtGProductSet.Focused == true)
                {
                    btEditSetClick();
                    return true;
                }
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Delete)
            {
                // Same routing as Enter: the delete permission applies only to the product grid,
                // and the key is consumed in both grids.
                if (this.dtGProduct.Focused == true)
                {
                    if (this.m_bCanUseDeleteButton == true)
                    {
                        btDeleteClick();
                    }
                    return true;
                }
                else if (this.dtGProductSet.Focused == true)
                {
                    btDeleteSetClick();
                    return true;
                }
            }
            // Every other key, including Enter or Delete outside both grids, goes to the default
            // form handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
