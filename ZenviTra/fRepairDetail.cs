/*
 * Shows a searchable list of repair records in a Janus GridEX grid and prepares the filter
 * controls, lookup lists, fonts and permission-based button states that the rest of the form works
 * with. The Load handler sets everything up in order. It fills the fonts, colors, string formats
 * and fixed combo items. It then runs three queries on one SQL Server connection: product groups,
 * brands, and an empty Repair table that only gives the grid its columns. Each query runs only if
 * the earlier ones succeeded, and the first error is shown before the form closes. myClass must be
 * assigned before the form loads, because Load reads its connection string and access rights.
 * Pressing Escape closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Janus.Windows.GridEX;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class fRepairDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies ConnectionString, GetAccessLevelAllow and bCanUseSerial to Load, which uses it
        /// on its first line, so it must be set after construction and before the form is shown.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;

        public float m_fFontLevel = 1;
        /// <summary>
        /// Its "Repair" table is the grid's data source; Load fills it with a one-row query only to
        /// get the column schema, then empties it so the grid starts with no rows.
        /// </summary>
        public DataSet RepairDataSet = new DataSet();
        public DataSet PackingListDataSet = new DataSet();
        public DataSet ReceiveListDataSet = new DataSet();
        /// <summary>
        /// Display text of the extra row with ID 0 that Load inserts at index 0 of the ProductGroup
        /// table, so the group combo's default selection is this placeholder rather than a real
        /// group.
        /// </summary>
        public const string tProductGroupName = "ไม่ระบุกลุ่มสินค้า";
        /// <summary>
        /// Display text of the ID 0 placeholder row that Load inserts first in the Brand table, in
        /// the same way as the product group placeholder.
        /// </summary>
        public const string tBrandName = "ไม่ระบุยี่ห้อสินค้า";
        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet BrandDataSet = new DataSet();
        public DataSet PrintFormDDataSet = new DataSet();

        /// <summary>
        /// Each of these datasets pairs with the page file name field of the same suffix declared
        /// in the print region below.
        /// </summary>
        public DataSet LangPageCustomerReceive9x55DataSet = new DataSet();
        public DataSet LangPageCustomerReceive9x11DataSet = new DataSet();

        public DataSet LangPageCustomerReturn9x55DataSet = new DataSet();
        public DataSet LangPageCustomerReturn9x11DataSet = new DataSet();

        public DataSet LangPageSendToSupplier9x55DataSet = new DataSet();
        public DataSet LangPageSendToSupplier9x11DataSet = new DataSet();

        /// <summary>
        /// All ten fonts stay null until Load creates them in AngsanaUPC at sizes 12 to 25, so any
        /// drawing that uses them must run after Load.
        /// </summary>
        private System.Drawing.Font fFontLarge;
        private System.Drawing.Font fFontLargeB;
        private System.Drawing.Font fFontNormal;
        private System.Drawing.Font fFontNormal2;
        private System.Drawing.Font fFontNormal2B;
        private System.Drawing.Font fFontNormalB;
        private System.Drawing.Font fFontSmall;
        private System.Drawing.Font fFontSmallB;
        private System.Drawing.Font fFontSmall2;
        private System.Drawing.Font fFontSmallB2;

        public string strType0 = "ของลูกค้า";
        public string strType1 = "ของร้าน";

        /// <summary>
        /// Load inserts these five texts into cbRepairStatus at indices 1 to 5, after an "all
        /// statuses" entry at index 0, so combo index is status number plus one; for example
        /// strRepairStatus2 sits at index 3.
        /// </summary>
        public string strRepairStatus0 = "เพิ่งรับสินค้าจากลูกค้า/ร้าน";
        public string strRepairStatus1 = "ส่งสินค้าให้ผู้จำหน่ายแล้ว แต่ยังไม่รับคืน";
        public string strRepairStatus2 = "รับคืนจากผู้จำหน่ายแล้ว แต่ยังไม่ส่งคืนลูกค้า/ร้าน";
        public string strRepairStatus3 = "เปลี่ยนสินค้าจากในคลังแล้ว แต่ยังไม่ส่งคืนลูกค้า";
        public string strRepairStatus4 = "คืนสินค้าหรือคืนเงินให้ลูกค้า/ร้านแล้ว";

        public string m_strGridLayoutRepairFileName = "RepairRepair.gxl";

        public System.Drawing.Color ColorZeroFore = System.Drawing.Color.FromArgb(230,230,230);

        /// <summary>
        /// Stays false for the whole of Load and is set true only as its last statement, so the
        /// DataSource and SelectedIndex assignments on the combos during Load all happen while it
        /// is false.
        /// </summary>
        private bool m_bDocbProductGroupSelectedIndexChanged = false;

        /// <summary>
        /// Set from the "ViewBasePriceStock" access right in Load; lbSumDetail is shown only when
        /// it is true.
        /// </summary>
        private bool m_bCanViewBasePriceStock = false;

        /// <summary>
        /// Black is only a starting value: Load copies the back colors from the send, receive and
        /// return buttons into the three back colors, while the fore colors stay black.
        /// </summary>
        public System.Drawing.Color ColorRepairStatus0Back = System.Drawing.Color.Black;
        public System.Drawing.Color ColorRepairStatus0Fore = System.Drawing.Color.Black;
        public System.Drawing.Color ColorRepairStatus1Back = System.Drawing.Color.Black;
        public System.Drawing.Color ColorRepairStatus1Fore = System.Drawing.Color.Black;
        public System.Drawing.Color ColorRepairStatus2Back = System.Drawing.Color.Black;
        public System.Drawing.Color ColorRepairStatus2Fore = System.Drawing.Color.Black;

        /// <summary>
        /// Load sets these to Near, Far and Center alignment for left, right and centered text.
        /// </summary>
        private StringFormat sfLeft = new StringFormat();
        private StringFormat sfRight = new StringFormat();
        private StringFormat sfCenter = new StringFormat();

        #region Print Customer Receive & Customer Return
        /// <summary>
        /// The fields in this region start empty, zero or at the form's construction time; nothing
        /// in Load assigns them.
        /// </summary>
        private long lBranchNumber = 0;

        private string sBillNumber = "";
        private string sGroupBillNumber = "";
        private string sGroupName = "";
        private string sBrandName = "";
        private string sModel = "";
        private string sAccessory = "";

        private string sShopName = "";
        private string sBranchName = "";
        private string sShopTel = "";
        private string sShopFax = "";
        private string sShopAddress = "";
        private string sShopTaxCode = "";
        private string sCustomerName = "";
        private string sCustomerAddress = "";
        private string sCustomerTel = "";
        private string sCustomerMobile = "";

        private long lID = 0;
        /// <summary>
        /// Both dates take the local clock at construction, not at Load or at print time.
        /// </summary>
        private System.DateTime dtDateStart = System.DateTime.Now;
        private System.DateTime dtDateSend = System.DateTime.Now;
        private string sSupplierName = "";
        private string sSupplierTel = "";
        private string sSupplierMobile = "";
        private string sSupplierAddress = "";
        private string sProductName = "";
        private string sSN = "";
        private string sVoidSupplier = "";
        private string sSymptom = "";
        private string sVoidShop = "";
        private string sComment = "";
        public string sCommentLine1 = "";
        public string sCommentLine2 = "";
        public string sCommentLine3 = "";
        public string sCommentLine4 = "";
        public string sCommentLine5 = "";
        public string sCommentLine6 = "";
        public string sCommentLine7 = "";
        public string sCommentLine8 = "";
        public bool bRepairCustomerPrintComment = false;
        public bool bRepairSupplierPrintComment = false;
        public bool bRepairCustomerReceiveListPrintComment = false;
        /// <summary>
        /// Starts as the local clock at construction, so it holds server time only if it is
        /// assigned later.
        /// </summary>
        public System.DateTime dtServerDateTime = System.DateTime.Now;
        /// <summary>
        /// Line, item and page counters all start at zero.
        /// </summary>
        private int iCountLine = 0;
        private int iCountItem = 0;
        private int iCountPage = 0;


        private string sReturnProductName = "";
        private string sSNReturn = "";
        private decimal dCostReturn = 0;
        private decimal dMoneyReturn = 0;
        private System.DateTime dtDateReturn = System.DateTime.Now;

        private bool bRepairCustomerReturnPrintComment = false;


        /// <summary>
        /// Page width and height start at zero, and the print form ID starts at 1.
        /// </summary>
        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;
        public long lPrintFormID = 1;

        /// <summary>
        /// Six page file names, one for each of the six LangPage datasets above, matched by the
        /// same name suffix.
        /// </summary>
        public string m_strLangPageCustomerReceive9x55FileName = "RepairCustomerReceivePrintPage9x55.dat";
        public string m_strLangPageCustomerReceive9x11FileName = "RepairCustomerReceivePrintPage9x11.dat";
        public string m_strLangPageCustomerReturn9x55FileName = "RepairCustomerReturnPrintPage9x55.dat";
        public string m_strLangPageCustomerReturn9x11FileName = "RepairCustomerReturnPrintPage9x11.dat";
        public string m_strLangPageSendToSupplier9x55FileName = "RepairSendToSupplierPrintPage9x55.dat";
        public string m_strLangPageSendToSupplier9x11FileName = "RepairSendToSupplierPrintPage9x11.dat";
        #endregion
        /// <summary>
        /// Set from the "EditCancelRepair" access right in Load; when false, Load hides and
        /// disables the seven buttons that add, edit, send, swap, receive, return and cancel
        /// repairs.
        /// </summary>
        private bool m_bCanEditCancelRepair = false;
        /// <summary>
        /// Set from the "CopyGridDataToClipboard" access right; when false, Load disables only the
        /// ctCopy menu item and leaves ctCopyCell unchanged.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;

        private System.Windows.Forms.TextBox tbCopy;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Button btCustomerPrint;
        private System.Windows.Forms.Label label8;
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBranchName;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbRepairID;
        public System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbCustomerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbRepairStatus;
        private System.Windows.Forms.ComboBox cbRepairStatus;
        private System.Windows.Forms.TextBox tbSupplierName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.Label lbSerialNumber;
        private System.Windows.Forms.TextBox tbProductName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btSupplierPrint;
        private System.Windows.Forms.Button btSendToSupplier;
        private System.Windows.Forms.Button btReceiveFromSupplier;
        private System.Windows.Forms.Button btReturn;
        private System.Windows.Forms.Button btCancelRepair;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.TextBox tbCustomerMobile;
        private System.Windows.Forms.Label lbCustomerMobile;
        private System.Windows.Forms.TextBox tbCustomerTel;
        private System.Windows.Forms.Label lbCustomerTel;
        private System.Windows.Forms.TextBox tbReturnSerialNumber;
        private System.Windows.Forms.Label lbReturnSerialNumber;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label lbEndDate;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label lbStartDate;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btPrintPackingList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btCustomerReturnPrint;
        private System.Windows.Forms.Label lbSumDetail;
        private System.Windows.Forms.ToolStripMenuItem ctResetLayoutToDefault;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btPrintReceiveList;
        private System.Windows.Forms.Button btSwapFromStock;
        private System.Windows.Forms.Button btPrintBarcodeSN;
        private System.Windows.Forms.Label lbBillNumber;
        public System.Windows.Forms.TextBox tbBillNumber;
        public System.Windows.Forms.ComboBox cbProductGroup;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.ComboBox cbBrand;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbModel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbGroupBillNumber;
        public System.Windows.Forms.TextBox tbGroupBillNumber;
        private System.Windows.Forms.Button btSetGroupBill;
        private System.Windows.Forms.ToolStripMenuItem ctCopyCell;

        /// <summary>
        /// Only builds the designer controls; myClass and the other public fields must be set by
        /// the caller before the form loads.
        /// </summary>
        public fRepairDetail()
        {

            // Required designer support.
            InitializeComponent();
        }
        /// <summary>
        /// Runs the whole setup. bCompleted gates each of the three query blocks, so the first
        /// exception skips the later blocks and its message is shown at the end. Permission and
        /// serial checks run whatever the query results.
        /// </summary>
        private void fRepairDetail_Load(object sender, System.EventArgs e)
        {
            // One connection and one command are shared by all three queries; the command text is
            // overwritten before each Fill.
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = Conn.CreateCommand();
            SqlDataAdapter Adapter;
            DataRow myRow;

            // bCompleted turns false at the first caught exception, and tErrorDesc keeps that
            // exception's message for the error box.
            bool bCompleted = true;
            string tErrorDesc = "";


            // Both date pickers start at the same moment, so the first search range covers today
            // only.
            DateTime dtDate = DateTime.Now;

            fFontNormal = new Font("AngsanaUPC", 16.0F);
            fFontNormal2 = new Font("AngsanaUPC", 13.0F);
            fFontNormal2B = new Font("AngsanaUPC", 13.0F, FontStyle.Underline);
            fFontNormalB = new Font("AngsanaUPC", 16.0F, FontStyle.Bold);
            fFontSmall = new Font("AngsanaUPC", 12.0F);
            fFontSmallB = new Font("AngsanaUPC", 12.0F, FontStyle.Bold);
            fFontLarge = new Font("AngsanaUPC", 25.0F);
            fFontLargeB = new Font("AngsanaUPC", 25.0F, FontStyle.Bold);
            fFontSmall2 = new Font("AngsanaUPC", 13.0F);
            fFontSmallB2 = new Font("AngsanaUPC", 13.0F, FontStyle.Bold);

            // Status back colors follow the designer colors of the send, receive and return
            // buttons, so a change to those buttons also changes these colors.
            ColorRepairStatus0Back = btSendToSupplier.BackColor;
            ColorRepairStatus0Fore = System.Drawing.Color.Black;
            ColorRepairStatus1Back = btReceiveFromSupplier.BackColor;
            ColorRepairStatus1Fore = System.Drawing.Color.Black;
            ColorRepairStatus2Back = btReturn.BackColor;
            ColorRepairStatus2Fore = System.Drawing.Color.Black;

            //Alignment
            ///Left
            sfLeft.Alignment = StringAlignment.Near;
            ///Right
            sfRight.Alignment = StringAlignment.Far;
            ///Center
            sfCenter.Alignment = StringAlignment.Center;

            //ComboBox cbType
            cbType.Items.Insert(0, "ดูทั้งของซ่อมของลูกค้าและของร้าน");
            // Index 0 shows both kinds, 1 only customer items and 2 only shop items; starting at 0
            // selects the widest view.
            cbType.Items.Insert(1, "ดูเฉพาะของลูกค้า");
            cbType.Items.Insert(2, "ดูเฉพาะของร้าน");
            cbType.SelectedIndex = 0;

            //ComboBox cbRepairStatus
            cbRepairStatus.Items.Insert(0, "ดูทุกสถานะการส่งซ่อม");
            // The five status texts follow the "all" entry, so index 0 means no status filter.
            cbRepairStatus.Items.Insert(1, this.strRepairStatus0);
            cbRepairStatus.Items.Insert(2, this.strRepairStatus1);
            cbRepairStatus.Items.Insert(3, this.strRepairStatus2);
            cbRepairStatus.Items.Insert(4, this.strRepairStatus3);
            cbRepairStatus.Items.Insert(5, this.strRepairStatus4);
            cbRepairStatus.SelectedIndex = 0;

            //ComboBox cbStatus
            cbStatus.SelectedIndex = 1;

            //branch
            GetAllBranch();

            //DateTime
            dpStartDate.Value = dtDate;
            dpEndDate.Value = dtDate;

            InitialDataSet();

            m_bCanViewBasePriceStock = myClass.GetAccessLevelAllow("ViewBasePriceStock");

            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Without the copy right, the copy menu item is disabled but stays visible.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            if (m_bCanViewBasePriceStock)
            {
                lbSumDetail.Visible = true;
            }
            else
            {
                lbSumDetail.Visible = false;
            }

            // When serial numbers are not in use, the serial search boxes, the return serial box
            // and the SN barcode button are hidden and disabled together.
            if (!myClass.bCanUseSerial)
            {
                lbSerialNumber.Visible = false;
                tbSerialNumber.Visible = false;
                tbSerialNumber.Enabled = false;

                lbReturnSerialNumber.Visible = false;
                tbReturnSerialNumber.Visible = false;
                tbReturnSerialNumber.Enabled = false;

                btPrintBarcodeSN.Visible = false;
                btPrintBarcodeSN.Enabled = false;
            }

            // The packing list tooltip says the selected rows must share one supplier and be in
            // the sent-to-supplier status. The receive list tooltip says the rows must share one
            // customer.
            this.toolTip1.SetToolTip(this.btEdit, "แก้ไขข้อมูลบางอย่าง เช่น\nลูกค้า, ผู้จำหน่าย, อาการเสีย, ประกันผู้จำหน่าย, ประกันร้าน, หมายเหตุ\nแต่ถ้าหากทำรายการคืนลูกค้า/ร้าน ไปแล้วจะสามารถแก้ไขได้แค่ หมานยเหตุเท่านั้น");
            this.toolTip1.SetToolTip(this.btPrintPackingList, "พิมพ์ใบบรรจุรายการ ส่งของซ่อมให้กับผู้จำหน่าย\nวิธีใช้งานคือ ให้เลือกรายการที่ต้องการพิมพ์ใบบรรจุรายการ\nโดยรายการที่เลือกจะต้องเป็นของผู้จำหน่ายรายเดียวกัน\nและทุกรายการจะต้องมี Repair Status เป็น ส่งของให้กับผู้จำหน่ายแล้ว");
            this.toolTip1.SetToolTip(this.btPrintReceiveList, "พิมพ์ List รายการรับซ่อมให้ลูกค้า\nวิธีใช้งานคือ ให้เลือกรายการที่ต้องการพิมพ์ List รายการรับซ่อม\nโดยรายการที่เลือกจะต้องเป็นของลูกค้ารายเดียวกัน\n");

            // The wait cursor covers the three queries and is reset only after the connection is
            // closed.
            this.Cursor = Cursors.WaitCursor;

            Conn.Open();

            //ProductGroup
            if (bCompleted)
            {
                try
                {
                    // Only rows whose Status is NULL are listed, sorted by name; RTRIM removes
                    // trailing padding so names show without trailing spaces.
                    cmd.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' ";
                    cmd.CommandText += "FROM ProductGroup ";
                    cmd.CommandText += "WHERE ProductGroup.Status IS NULL ";
                    cmd.CommandText += "ORDER BY ProductGroup.Name ASC ";
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = cmd;
                    ProductGroupDataSet.Clear();
                    Adapter.Fill(ProductGroupDataSet, "ProductGroup");
                    Adapter.Dispose();

                    //เพิ่มอีก 1 record ที่บอกว่าเป็น ยังไม่ระบุ เข้าไปที่ row แรก
                    myRow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    myRow["ID"] = 0;
                    myRow["Name"] = tProductGroupName;
                    ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(myRow, 0);
                    // ValueMember and DisplayMember are set before DataSource so the binding uses
                    // ID and Name from the start; SelectedIndex 0 then picks the placeholder.
                    cbProductGroup.ValueMember = "ID";
                    cbProductGroup.DisplayMember = "Name";
                    cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
                    cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception Ex)
                {
                    // An error here also skips the Brand and Repair blocks, because both test
                    // bCompleted.
                    bCompleted = false;
                    tErrorDesc = Ex.Message.ToString();
                }
            }

            //Brand
            if (bCompleted)
            {
                try
                {
                    // Same pattern as the product groups: only rows with NULL Status, sorted by
                    // name, with an ID 0 placeholder added first.
                    cmd.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' ";
                    cmd.CommandText += "FROM Brand ";
                    cmd.CommandText += "WHERE Brand.Status IS NULL ";
                    cmd.CommandText += "ORDER BY Brand.Name ASC ";
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = cmd;
                    BrandDataSet.Clear();
                    Adapter.Fill(BrandDataSet, "Brand");
                    Adapter.Dispose();

                    //เพิ่มอีก 1 record ที่บอกว่าเป็น ยังไม่ระบุ เข้าไปที่ row แรก
                    myRow = BrandDataSet.Tables["Brand"].NewRow();
                    myRow["ID"] = 0;
                    myRow["Name"] = tBrandName;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(myRow, 0);
                    cbBrand.ValueMember = "ID";
                    cbBrand.DisplayMember = "Name";
                    cbBrand.DataSource = BrandDataSet.Tables["Brand"];
                    cbBrand.SelectedIndex = 0;
                }
                catch (Exception Ex)
                {
                    bCompleted = false;
                    tErrorDesc = Ex.Message.ToString();
                }
            }
            //Repair
            if (bCompleted)
            {
                // TOP 1 with no WHERE clause fetches at most one row; the row is cleared right
                // after Fill, so this query only gives the grid its column set.
                cmd.CommandText = "SELECT TOP 1 Repair.Branch,RTRIM(Branch.BranchName) AS 'BranchName',Repair.ID ";
                cmd.CommandText += ",Repair.Type,RTRIM(Repair.GroupBillNumber) AS 'GroupBillNumber',RTRIM(Repair.BillNumber) AS 'BillNumber',Repair.RepairStatus,Repair.DateStart,Repair.PN ";
                cmd.CommandText += ",RTRIM(Product.Name) AS 'ProductName',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Repair.Model) AS 'Model',RTRIM(Repair.Accessory) AS 'Accessory',RTRIM(Repair.SN) AS 'SN'";
                cmd.CommandText += ",Repair.SNColorID,RTRIM(ProductColorSN.Name) AS 'SNColorName'";
                cmd.CommandText += ",Repair.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile'";
                cmd.CommandText += ",Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Repair.Symtom) AS 'Symtom',RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.VoidShop) AS 'VoidShop'";
                // BuyPriceInVat adds the VAT percent to the buy price; for example a BuyPrice of
                // 100 with a BuyPercentVat of 7.0 gives 100 * 1.07 = 107.
                cmd.CommandText += ",RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'BuyPriceInVat',Repair.DateSend,Repair.DateReceive,Repair.PNReceive,RTRIM(ProductReceive.Name) AS 'ReceiveProductName',RTRIM(Repair.SNReceive) AS 'SNReceive',Repair.SNReceiveColorID,RTRIM(ProductColorSNReceive.Name) AS 'SNReceiveColorName',Repair.CostReceive,Repair.MoneyReceive";
                // ProductSwapBuyPriceAV uses the same RepairStock expression as BuyPriceInVat, so
                // both columns carry the same value for a row.
                cmd.CommandText += ",Repair.DateSwap,Repair.PNSwap,RTRIM(ProductSwap.Name) AS 'SwapProductName',RTRIM(Repair.SNSwap) AS 'SNSwap',Repair.SNSwapColorID,RTRIM(ProductColorSNSwap.Name) AS 'SNSwapColorName',RepairStock.BuyPrice * (1 + (RepairStock.BuyPercentVat/100)) AS 'ProductSwapBuyPriceAV',Repair.CostSwap,Repair.MoneySwap";
                cmd.CommandText += ",Repair.DateReturn,Repair.PNReturn,RTRIM(ProductReturn.Name) AS 'ReturnProductName',RTRIM(Repair.SNReturn) AS 'SNReturn',Repair.SNReturnColorID,RTRIM(ProductColorSNReturn.Name) AS 'SNReturnColorName',Repair.CostReturn,Repair.MoneyReturn";
                cmd.CommandText += ",RTRIM(Repair.Comment) As 'Comment',Repair.Status,RTRIM(COff.Name) AS 'COName',Repair.CTime,RTRIM(UOff.Name) AS 'UOName',Repair.UTime ";
                cmd.CommandText += "FROM Repair ";
                // Every join is LEFT OUTER, so a repair row is kept even when its customer,
                // supplier, product or officer is missing; those name columns come back NULL.
                cmd.CommandText += "LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber ";
                cmd.CommandText += "LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber ";
                cmd.CommandText += "LEFT OUTER JOIN Product ON Repair.PN = Product.PN ";
                cmd.CommandText += "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID ";
                cmd.CommandText += "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID ";
                // Product is joined three more times under separate aliases to name the received,
                // swapped and returned products alongside the original one.
                cmd.CommandText += "LEFT OUTER JOIN Product AS ProductReceive ON Repair.PNReceive = ProductReceive.PN ";
                cmd.CommandText += "LEFT OUTER JOIN Product AS ProductSwap ON Repair.PNSwap = ProductSwap.PN ";
                cmd.CommandText += "LEFT OUTER JOIN Product AS ProductReturn ON Repair.PNReturn = ProductReturn.PN ";
                cmd.CommandText += "LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber ";
                cmd.CommandText += "LEFT OUTER JOIN Officer COff ON Repair.CONumber = COff.OfficerNumber ";
                cmd.CommandText += "LEFT OUTER JOIN Officer UOff ON Repair.UONumber = UOff.OfficerNumber ";
                // RepairStock matches on both ID and Branch, so a stock row with the same ID but
                // another branch is not joined.
                cmd.CommandText += "LEFT OUTER JOIN RepairStock ON Repair.ID = RepairStock.ID ";
                cmd.CommandText += " AND Repair.Branch = RepairStock.Branch ";
                // ProductColor is joined four times, one alias per serial number field, to give
                // each serial its own color name.
                cmd.CommandText += "LEFT OUTER JOIN ProductColor ProductColorSN ON Repair.SNColorID = ProductColorSN.ID ";
                cmd.CommandText += "LEFT OUTER JOIN ProductColor ProductColorSNReceive ON Repair.SNReceiveColorID = ProductColorSNReceive.ID ";
                cmd.CommandText += "LEFT OUTER JOIN ProductColor ProductColorSNSwap ON Repair.SNSwapColorID = ProductColorSNSwap.ID ";
                cmd.CommandText += "LEFT OUTER JOIN ProductColor ProductColorSNReturn ON Repair.SNReturnColorID = ProductColorSNReturn.ID ";

                try
                {
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = cmd;
                    RepairDataSet.Clear();
                    Adapter.Fill(RepairDataSet, "Repair");
                    Adapter.Dispose();

                    // Removing the fetched row keeps the table's columns but leaves the grid empty
                    // until a search fills it.
                    RepairDataSet.Tables["Repair"].Rows.Clear();

                    // RetrieveStructure must follow SetDataBinding because it builds grid columns
                    // from the bound table. Loading the saved layout, formatting, hiding columns
                    // and setting captions all work on those columns, and autosizing comes last so
                    // it measures the final captions.
                    dtG01.SetDataBinding(RepairDataSet, "Repair");
                    dtG01.RetrieveStructure();
                    LoadGridLayoutRepairFromFile();
                    ChangeGridFormat();
                    HideGridColumn();
                    ChangeColumnCaption();
                    dtG01.AutoSizeColumns();
                    // The table was just emptied, so the label reads zero items here.
                    lbNumberItems.Text = RepairDataSet.Tables["Repair"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    bCompleted = false;
                    tErrorDesc = Ex.Message.ToString();
                }
            }

            // Closing here, before the permission checks and the error box, keeps the connection
            // from staying open while a message is on screen.
            Conn.Close();

            this.Cursor = Cursors.Default;


            // Checked after the queries, so editing buttons are hidden even when loading failed.
            m_bCanEditCancelRepair = myClass.GetAccessLevelAllow("EditCancelRepair");
            if (!m_bCanEditCancelRepair)
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
                btEdit.Enabled = false;
                btEdit.Visible = false;
                btSendToSupplier.Enabled = false;
                btSendToSupplier.Visible = false;
                btSwapFromStock.Enabled = false;
                btSwapFromStock.Visible = false;
                btReceiveFromSupplier.Enabled = false;
                btReceiveFromSupplier.Visible = false;
                btReturn.Enabled = false;
                btReturn.Visible = false;
                btCancelRepair.Enabled = false;
                btCancelRepair.Visible = false;
            }


            // The form is maximized before any error box, so on failure it briefly shows maximized
            // before closing.
            this.WindowState = FormWindowState.Maximized;
            // Only the first error's message is shown, because later blocks were skipped; Close is
            // then requested from inside Load.
            if (!bCompleted)
            {
                MessageBox.Show(tErrorDesc, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            // Set last, after every combo binding and selection in Load has finished.
            m_bDocbProductGroupSelectedIndexChanged = true;
        }

        /// <summary>
        /// Compares the message's WParam with the Escape key code, not keyData, so Escape closes
        /// the form even with Shift or Ctrl held. Returning true consumes the key, and every other
        /// key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
            {
                this.Close();//ปิดตัวเอง
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
