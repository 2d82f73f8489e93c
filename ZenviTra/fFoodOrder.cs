/*
 * Lets staff either pick hot products for a new food order or view the rows already ordered for a
 * table, depending on m_iMode. Callers must set myClass, lLoginONumber, m_iMode and m_lTableFoodID
 * before the form loads. On load it reads server time, officer name and access rights, then opens
 * one SqlConnection for all queries. In mode 0 it loads hot product groups, hot products, branch
 * exclusions and comments, then builds a pool of group buttons. In mode 1 it repositions the
 * panels and copies the table's top-level order rows into ProductDataSet for the grid. Escape
 * closes the form, and Ctrl+Shift+Alt+L opens the form-language editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using ZenviTra.Properties;

namespace ZenviTra
{
    public partial class fFoodOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Name of the extra group row with ID -1 that Load inserts at the top of the group list.
        /// </summary>
        public const String tAllHotProductGroup = "All Product Group (ทุกกลุ่ม)";
        /// <summary>
        /// Replaces the name of the group row whose ID is 0.
        /// </summary>
        public const String tHotProductGroupNoGroup = "No Group (ไม่มีกลุ่ม)";

        System.Windows.Forms.ListView lvHotProduct;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        public Janus.Windows.GridEX.GridEX dtGProduct;
        private System.Windows.Forms.Label lbHotProductGroupPage;
        private System.Windows.Forms.Button btHotProductGroupPageRight;
        private System.Windows.Forms.Button btHotProductGroupPageLeft;
        private System.Windows.Forms.Panel pnHotProductGroup;
        private System.Windows.Forms.Panel pnHotProduct;
        private System.Windows.Forms.Label lbHotProductPage;
        private System.Windows.Forms.Button btHotProductPageLeft;
        private System.Windows.Forms.Button btHotProductPageRight;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btPageDown;
        private System.Windows.Forms.Button btPageUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btNumber;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Button btHotProductImageSizeUp;
        private System.Windows.Forms.Button btHotProductImageSizeDown;
        private System.Windows.Forms.Button btHotProductFontSizeUp;
        private System.Windows.Forms.Button btHotProductFontSizeDown;
        private System.Windows.Forms.Panel pnOrderDetail;
        private System.Windows.Forms.Label lbOrderDetail;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btDelete1;
        private System.Windows.Forms.Button btDeleteRow;
        private System.Windows.Forms.Label lbTotalUnit;
        private System.Windows.Forms.Button btComment;
        private System.Windows.Forms.Button btTakeHome;
        public System.Windows.Forms.Label lbTitleDetail;
        public System.Windows.Forms.Label lbZoneName;
        public System.Windows.Forms.Label lbTableNumber;
        private System.Windows.Forms.Button btEditLangPageFoodOrder;
        private System.Windows.Forms.Button btAutoInput;

        /// <summary>
        /// Supplies the connection string, branch number, server time, access checks and language
        /// helpers; Load uses it on its first line, so it must be set before the form is shown.
        /// </summary>
        public MyClass myClass = null;
        public Int64 lLoginONumber = 0;
        /// <summary>
        /// Checked only in Load: 0 loads the hot-product picking UI, 1 loads the existing rows of
        /// m_lTableFoodID; any other value loads neither set of data.
        /// </summary>
        public int m_iMode = 0;//0 = Add Order , 1 = View Order
        /// <summary>
        /// Used by the mode 1 query together with myClass.BranchNumber to select the table's order
        /// rows.
        /// </summary>
        public Int64 m_lTableFoodID = 0;
        public DataSet HotProductGroupDataSet = new DataSet();
        public DataSet HotProductDataSet = new DataSet();
        public DataSet HotProductExceptBranchDataSet = new DataSet();
        public DataSet TableFoodOrderDataSet = new DataSet();
        /// <summary>
        /// Replaced in Load by DataSet.Copy of TableFoodOrderDataSet taken straight after Fill, so
        /// later edits to the original, such as Name written for type 1 and 2 lines, do not reach
        /// it.
        /// </summary>
        public DataSet TableFoodOrderBeforeEditDataSet = new DataSet();
        /// <summary>
        /// Load adds rows to its "Product" table in mode 1, so that table must already exist with
        /// every column Load writes, such as NumNotServed, Serve and PrinterID.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();
        public DataSet FoodOrderCommentDataSet = new DataSet();
        public DataSet LangPageFoodOrderDataSet = new DataSet();
        public DataSet PrintOrderDataSet = new DataSet();

        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        public Color ColorServe = Color.SpringGreen;
        public Color ColorTakeHome = Color.Pink;

        /// <summary>
        /// Local time only until Load replaces it with myClass.GetServerDateTime().
        /// </summary>
        public DateTime m_dtServerDateTime = DateTime.Now;
        public String m_strLoginOName = "";
        /// <summary>
        /// Filled from access rights in Load: EditLanguage shows the language button in mode 0, and
        /// a false CancelOrder hides the removal buttons in mode 1.
        /// </summary>
        bool m_bCanEditLanguage = false;
        bool m_bCanCancelOrder = false;
        bool m_bCanCancelOrderWhenServe = false;

        #region HotProductGroup
        /// <summary>
        /// Fixed pool created in mode 0, holding m_iMaxHotProductGroupButton buttons that all start
        /// hidden.
        /// </summary>
        private System.Windows.Forms.Button[] m_btHotProductGroup = null;
        /// <summary>
        /// Becomes true only at the end of Load, after both mode branches have finished loading.
        /// </summary>
        bool m_bDoRefreshHotProductGroup = false;
        /// <summary>
        /// Buttons are placed at x = i * 100 and are 100 pixels wide, so 50 buttons cover x from 0
        /// to 4999.
        /// </summary>
        Int32 m_iMaxHotProductGroupButton = 50;
        Int32 m_iHotProductGroupMaxPage = 1;
        Int32 m_iHotProductGroupPage = 1;
        Int32 m_iNumHotProductGroupPerPage = 0;
        /// <summary>
        /// Starts at -2, which matches neither the "all groups" ID -1 nor the "no group" ID 0.
        /// </summary>
        Int64 m_lSelectHotProductGroup = -2;
        #endregion
        #region HotProduct
        DataRow[] m_drHotProductRow = null;
        Int32 m_iHotProductMaxPage = 1;
        Int32 m_iHotProductPage = 1;
        Int32 m_iNumHotProductPerPage = 0;
        /// <summary>
        /// Default image size is 70 by 70 pixels, with bounds of 40 and 130 held in the fields
        /// below; Load calls ReadFoodOrderHotProductImageSize after the buttons exist.
        /// </summary>
        Int32 m_iHotProductImageSizeWidth = 70;
        Int32 m_iHotProductImageSizeHeight = 70;
        Int32 m_iHotProductImageSizeWidthMin = 40;
        Int32 m_iHotProductImageSizeWidthMax = 130;
        Int32 m_iHotProductImageSizeHeightMin = 40;
        Int32 m_iHotProductImageSizeHeightMax = 130;
        /// <summary>
        /// Default font size of 10 points, with bounds of 7 and 15 held in the fields below; Load
        /// calls ReadFoodOrderHotProductFontSize.
        /// </summary>
        float m_fHotProductFontSize = 10F;
        float m_fHotProductFontSizeMax = 15F;
        float m_fHotProductFontSizeMin = 7F;
        #endregion

        public String m_strPrintProductName = "";
        public String m_strPrintComment = "";
        public Boolean m_bPrintTakeHome = false;
        public String m_strPrintTakeHome = "Take Home";
        public String m_strPrintNumber = "1";
        public String m_strPrintLUnit = "";

        #region Font
        public String m_strLangPageFoodOrderFileName = "LangPageFoodOrder.dat";
        #endregion

        #region FormLang
        public DataSet FormLangDataSet = new DataSet();
        public DataSet FormLangDefaultDataSet = new DataSet();
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// File name passed to myClass.LoadFormLangDataSetFromFile at the end of Load.
        /// </summary>
        public String m_strFormLangFileName = "fFoodOrder.dat";
        /// <summary>
        /// Receives text looked up by key, such as "tList" in mode 1, which is appended to the
        /// row-count label.
        /// </summary>
        public String m_strFormLangObjectText = "";
        public String m_strFormLangObjectText2 = "";
        public String m_strFormLangObjectText3 = "";
        public String m_strFormLangObjectText4 = "";
        public String m_strFormLangObjectText5 = "";
        public String m_strFormLangObjectText6 = "";
        public String m_strFormLangObjectText7 = "";
        public System.Drawing.Font m_fFormLangFont = null;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls; all data loading waits for Load, so public fields
        /// assigned after construction still take effect.
        /// </summary>
        public fFoodOrder()
        {
            InitializeComponent();
        }

        #region function

        private void fFoodOrder_Load(object sender, EventArgs e)
        {
            // One connection is opened before the mode branches and closed after them, and every
            // adapter Fill in between uses it while it is already open.
            SqlConnection oC = new SqlConnection(myClass.ConnectionString);
            SqlCommand oCmd = oC.CreateCommand();
            SqlDataAdapter odA;

            // Language data is set up before any lookup in mode 1 uses FormLangDataSet; texts
            // saved to file are applied only at the end of Load.
            InitFormLanguage();
            this.Cursor = Cursors.WaitCursor;
            // Runs before mode 1 adds rows to ProductDataSet.
            InitialDataSet();
            m_dtServerDateTime = myClass.GetServerDateTime();
            m_strLoginOName = myClass.GetOfficerName(lLoginONumber);
            m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
            m_bCanCancelOrder = myClass.GetAccessLevelAllow("CancelOrder");
            m_bCanCancelOrderWhenServe = myClass.GetAccessLevelAllow("CancelOrderWhenServe");

            //***
            oC.Open();
            if (m_iMode == 0)
            {
                //***HotProductGroup
                oCmd.CommandText = "SELECT DISTINCT Product.GroupID AS 'ID',RTRIM(ProductGroup.Name) AS 'Name' FROM Product"
                    + " LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID"
                    + " WHERE Product.HotProduct = 1 AND Product.Status IS NULL"
                    + " UNION"
                    + " SELECT DISTINCT ProductSet.GroupID AS 'ID',RTRIM(ProductGroup.Name) AS 'Name' FROM ProductSet"
                    + " LEFT OUTER JOIN ProductGroup ON ProductSet.GroupID = ProductGroup.ID"
                    + " WHERE ProductSet.HotProduct = 1 AND ProductSet.Status IS NULL"
                    + " ORDER BY 'Name' ASC";
                odA = new SqlDataAdapter();
                odA.SelectCommand = oCmd;
                // Clearing before Fill keeps a repeated load from appending duplicate rows.
                HotProductGroupDataSet.Clear();
                odA.Fill(HotProductGroupDataSet, "HotProductGroup");
                odA.Dispose();
                //Add All GroupID [ค้นหาให้ค้นได้ทุกกลุ่ม]
                DataRow drTmp = HotProductGroupDataSet.Tables["HotProductGroup"].NewRow();
                drTmp["ID"] = -1;
                drTmp["Name"] = tAllHotProductGroup;
                // Inserting the row at index 0 keeps the "all groups" row first, whatever the name
                // sort put there.
                HotProductGroupDataSet.Tables["HotProductGroup"].Rows.InsertAt(drTmp, 0);
                //เปลี่ยนชื่อกลุ่มไม่มีให้สื่อความหมายได้ดีขึ้น
                DataRow[] drA = HotProductGroupDataSet.Tables["HotProductGroup"].Select("ID = 0");
                // Only the first row with ID 0 is renamed.
                if (drA.Length > 0)
                {
                    drA[0]["Name"] = tHotProductGroupNoGroup;
                }
                //***HotProduct
                oCmd.CommandText = "SELECT Product.PN,Cast(0 AS int) AS 'HotProductType',RTRIM(Product.Name) AS 'Name',Product.GroupID,RTRIM(Product.PicName) AS 'PicName' FROM Product"
                    + " WHERE Product.HotProduct = 1 AND Product.Status IS NULL"
                    + " UNION"
                    + " SELECT ProductSet.PSN AS 'PN',Cast(1 AS int) AS 'HotProductType',RTRIM(ProductSet.Name) AS 'Name',ProductSet.GroupID,RTRIM(ProductSet.PicName) AS 'PicName'"
                    + "FROM ProductSet WHERE ProductSet.HotProduct = 1 AND ProductSet.Status IS NULL"
                    + " ORDER BY 'Name' ASC";
                odA = new SqlDataAdapter();
                odA.SelectCommand = oCmd;
                HotProductDataSet.Clear();
                odA.Fill(HotProductDataSet, "HotProduct");
                odA.Dispose();
                //***HotProductExceptBranch
                oCmd.CommandText = "SELECT HotProductExceptBranch.PN FROM HotProductExceptBranch"
                    + " WHERE HotProductExceptBranch.BranchNumber = " + myClass.BranchNumber.ToString()
                    + " AND HotProductExceptBranch.Status IS NULL ";
                odA = new SqlDataAdapter();
                odA.SelectCommand = oCmd;
                HotProductExceptBranchDataSet.Clear();
                odA.Fill(HotProductExceptBranchDataSet, "HotProductExceptBranch");
                odA.Dispose();
                //Remove PN in HotProductExceptBranchDataSet from HotProductDataSet 
                if (HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows.Count > 0)
                {
                    Int64 lPN01 = 0;

                    for (Int32 i = 0; i < HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows.Count; i++)
                    {
                        // Each excluded PN removes only matching rows with HotProductType 0, so a
                        // product set with the same number stays in the list.
                        lPN01 = Convert.ToInt32(HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows[i]["PN"]);
                        drA = HotProductDataSet.Tables["HotProduct"].Select("PN = " + lPN01.ToString() + " AND HotProductType = 0");//ลบเฉพาะ HotProductType = 0 เพราะลบสินค้าเดี่ยว
                        // Delete only marks the rows, and AcceptChanges then removes them from the
                        // table before the next PN is checked.
                        for (Int32 j = drA.Length - 1; j >= 0; j--)
                        {
                            drA[j].Delete();
                        }
                        HotProductDataSet.Tables["HotProduct"].AcceptChanges();
                    }
                    // Walks the groups backwards and only marks empty ones, so indexes stay valid
                    // until AcceptChanges. For example, if group 5 held only PN 12 and PN 12 is
                    // excluded, Select("GroupID = 5") finds nothing and group 5 is removed. The -1
                    // row is skipped, so it always remains.
                    for (Int32 i = HotProductGroupDataSet.Tables["HotProductGroup"].Rows.Count - 1; i >= 0; i--)//ตอนนี้ Row ยังไม่ถูก Delete จริง
                    {
                        Int64 lID01 = Convert.ToInt32(HotProductGroupDataSet.Tables["HotProductGroup"].Rows[i]["ID"]);
                        if (lID01 != -1)
                        {
                            DataRow[] drsTmp2 = HotProductDataSet.Tables["HotProduct"].Select("GroupID = " + lID01.ToString());
                            if (drsTmp2.Length == 0)
                            {
                                HotProductGroupDataSet.Tables["HotProductGroup"].Rows[i].Delete();//ตอนนี้ Row ยังไม่ถูก Delete จริง
                            }
                        }
                    }
                    HotProductGroupDataSet.Tables["HotProductGroup"].AcceptChanges();//เพราะพอ Remove PN in HotProductExceptBranchDataSet from HotProductDataSet พวก Product ในกลุ่มนั้นอาจหายไปหมด จึงต้องลบ Group ที่ไม่มีสินค้าเหลือออกด้วย
                }
                //***FoodOrderComment
                oCmd.CommandText = "SELECT FoodOrderComment.ID,RTRIM(FoodOrderComment.Name) AS 'Name' FROM FoodOrderComment"
                    + " WHERE FoodOrderComment.Status IS NULL"
                    + " ORDER BY FoodOrderComment.Name ASC";
                odA = new SqlDataAdapter();
                odA.SelectCommand = oCmd;
                FoodOrderCommentDataSet.Clear();
                odA.Fill(FoodOrderCommentDataSet, "FoodOrderComment");
                odA.Dispose();
                //***Add Button For HotProductGroup
                m_btHotProductGroup = new System.Windows.Forms.Button[m_iMaxHotProductGroupButton];
                for (Int32 i = 0; i < m_iMaxHotProductGroupButton; i++)
                {
                    m_btHotProductGroup[i] = new System.Windows.Forms.Button();
                    m_btHotProductGroup[i].BackColor = System.Drawing.SystemColors.Control;
                    m_btHotProductGroup[i].Location = new System.Drawing.Point(i * 100, 0);
                    m_btHotProductGroup[i].Name = "btHotProductGroup" + i.ToString();
                    // Button height is one pixel less than the group panel's height.
                    m_btHotProductGroup[i].Size = new System.Drawing.Size(100, pnHotProductGroup.Height - 1);
                    m_btHotProductGroup[i].TabIndex = i;
                    m_btHotProductGroup[i].Text = i.ToString();
                    m_btHotProductGroup[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    m_btHotProductGroup[i].Font = new System.Drawing.Font(lbHotProductGroupPage.Font.Name, 11F);
                    m_btHotProductGroup[i].BackColor = Color.LemonChiffon;
                    m_btHotProductGroup[i].BackgroundImage = Resources.Texture01;
                    m_btHotProductGroup[i].BackgroundImageLayout = ImageLayout.Center;
                    m_btHotProductGroup[i].Visible = false;
                    // Every group button shares one click handler, which must tell them apart by
                    // the sender.
                    m_btHotProductGroup[i].Click += new System.EventHandler(m_btHotProductGroup_Click);
                    pnHotProductGroup.Controls.Add(m_btHotProductGroup[i]);
                }
                ReadFoodOrderHotProductImageSize();
                ReadFoodOrderHotProductFontSize();

                // The language-edit button appears only in mode 0 and only with the EditLanguage
                // right.
                if (m_bCanEditLanguage == true)
                {
                    btEditLangPageFoodOrder.Visible = true;
                }
            }
            else if (m_iMode == 1)
            {
                // Without the CancelOrder right, the buttons for removing one unit, deleting a row
                // and clearing are hidden.
                if (m_bCanCancelOrder == false)
                {
                    btDelete1.Visible = false;
                    btDeleteRow.Visible = false;
                    btClear.Visible = false;
                }

                //*** View Order Detail
                pnOrderDetail.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
                pnHotProductGroup.Visible = false;
                pnHotProduct.Visible = false;
                // The detail panel takes over the area of both hidden panels, from the group
                // panel's top-left corner to the hot-product panel's bottom. For example, a top of
                // 50 and a bottom of 600 give a height of 550. Its right edge uses
                // lbTitleDetail.Right before that label is moved below.
                pnOrderDetail.Left = pnHotProductGroup.Left;
                pnOrderDetail.Top = pnHotProductGroup.Top;
                pnOrderDetail.Width = lbTitleDetail.Right- pnOrderDetail.Left;
                pnOrderDetail.Height = pnHotProduct.Bottom - pnOrderDetail.Top;
                // The title label moves just under the table number label and is widened to the
                // right edge of the zone name label.
                lbTitleDetail.Left = lbTableNumber.Left;
                lbTitleDetail.Width = lbZoneName.Right - lbTitleDetail.Left;
                lbTitleDetail.Top = lbTableNumber.Bottom + 1;
                // View mode adds no new lines, so OK is disabled and the take-home, comment and
                // auto-input buttons are hidden.
                btOK.Enabled = false;
                btTakeHome.Visible = false;
                btComment.Visible = false;
                btAutoInput.Visible = false;

                // Loads every row of this table order in this branch, joined to product, color,
                // size and officer names. Number is read twice, the second time as
                // NumberBeforeEdit, and TakeHome is cast to a bit so it reads as a bool.
                oCmd.CommandText = "SELECT TableFoodOrder.Type,TableFoodOrder.Item,TableFoodOrder.SItem,CAST (TableFoodOrder.TakeHome AS BIT) AS 'TakeHome',TableFoodOrder.PN,TableFoodOrder.PSN,RTRIM(TableFoodOrder.LineText) AS 'LineText',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',TableFoodOrder.Number,TableFoodOrder.Number AS 'NumberBeforeEdit',RTRIM(TableFoodOrder.LUnit) AS 'LUnit',TableFoodOrder.NumSPerLUnit,RTRIM(TableFoodOrder.Comment) AS 'Comment',TableFoodOrder.NumServe,TableFoodOrder.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',TableFoodOrder.Printed,TableFoodOrder.CTime,Product.AllowDecimal,Product.PrinterID "
                    + " FROM TableFoodOrder"
                    + " LEFT OUTER JOIN Product ON Product.PN = TableFoodOrder.PN"
                    + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                    + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID"
                    + " LEFT OUTER JOIN Officer ON Officer.OfficerNumber = TableFoodOrder.OfficerNumber"
                    + " WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString()
                    + " AND TableFoodOrder.ID = " + m_lTableFoodID.ToString()
                    + " ORDER BY TableFoodOrder.Item ASC, TableFoodOrder.SItem ASC";
                odA = new SqlDataAdapter();
                odA.SelectCommand = oCmd;
                TableFoodOrderDataSet.Clear();
                odA.Fill(TableFoodOrderDataSet, "TableFoodOrder");
                odA.Dispose();
                //*** Do copy before edit
                TableFoodOrderBeforeEditDataSet = TableFoodOrderDataSet.Copy();//ต้อง Copy หลักจาก .Fill แล้ว
                //*** Group OrderDetail
                DataRow[] drA = TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("SItem = 0", "Item ASC");//ต้อง Sort ด้วยเพราะ ใน SQL เป็นความเร็ว ไม่ได้การันตรี
                for (Int32 i = 0; i < drA.Length; i++)
                {
                    DataRow dr01 = ProductDataSet.Tables["Product"].NewRow();
                    // Type chooses where the name comes from: 0 uses the joined product, color and
                    // size names with NULL turned into "", while 1 and 2 use LineText. Any other
                    // type leaves those columns unset.
                    Int64 lType = Convert.ToInt32(drA[i]["Type"]);
                    Int64 lItem = Convert.ToInt32(drA[i]["Item"]);
                    dr01["Type"] = lType;
                    dr01["Item"] = lItem;
                    dr01["TakeHome"] = Convert.ToBoolean(drA[i]["TakeHome"]);
                    dr01["PN"] = Convert.ToInt32(drA[i]["PN"]);
                    dr01["PSN"] = Convert.ToInt32(drA[i]["PSN"]);

                    if (lType == 0)
                    {
                        if (drA[i]["Name"] != System.DBNull.Value)
                        {
                            dr01["Name"] = Convert.ToString(drA[i]["Name"]).TrimEnd();
                        }
                        else
                        {
                            dr01["Name"] = "";
                        }
                        if (drA[i]["ProductColorName"] != System.DBNull.Value)
                        {
                            dr01["ProductColorName"] = Convert.ToString(drA[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            dr01["ProductColorName"] = "";
                        }
                        if (drA[i]["ProductSizeName"] != System.DBNull.Value)
                        {
                            dr01["ProductSizeName"] = Convert.ToString(drA[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            dr01["ProductSizeName"] = "";
                        }
                    }
                    else if (lType == 1 || lType == 2)
                    {
                        // Convert.ToString turns DBNull into an empty string, so a NULL LineText
                        // gives an empty name. The name is also written back into the source row.
                        String Str01 = Convert.ToString(drA[i]["LineText"]).TrimEnd();
                        dr01["Name"] = Str01;
                        dr01["ProductColorName"] = "";
                        dr01["ProductSizeName"] = "";
                        drA[i]["Name"] = Str01;
                    }

                    Decimal decNumber = Convert.ToDecimal(drA[i]["Number"]);
                    dr01["Number"] = decNumber;
                    dr01["LUnit"] = Convert.ToString(drA[i]["LUnit"]).TrimEnd();
                    dr01["NumSPerLUnit"] = Convert.ToDecimal(drA[i]["NumSPerLUnit"]);
                    if (drA[i]["Comment"] != System.DBNull.Value)
                    {
                        dr01["Comment"] = Convert.ToString(drA[i]["Comment"]).TrimEnd();
                    }
                    else
                    {
                        dr01["Comment"] = "";
                    }
                    Decimal decNumServe = Convert.ToDecimal(drA[i]["NumServe"]);
                    dr01["NumServe"] = decNumServe;
                    // The unserved count is Number minus NumServe, and Serve is true when NumServe
                    // reaches Number. For example, 3 ordered with 1 served gives 2 unserved and
                    // Serve false, while 2 ordered with 2 served gives 0 and Serve true.
                    Decimal decNumNotServed = decNumber - decNumServe;
                    dr01["NumNotServed"] = decNumNotServed;
                    // These are NULL when the Product join finds no row, as for lines whose PN
                    // matches no product, and they then default to false and 0.
                    if (drA[i]["AllowDecimal"] != System.DBNull.Value)
                    {
                        dr01["AllowDecimal"] = Convert.ToBoolean(drA[i]["AllowDecimal"]);
                    }
                    else
                    {
                        dr01["AllowDecimal"] = false;
                    }
                    if (drA[i]["PrinterID"] != System.DBNull.Value)
                    {
                        dr01["PrinterID"] = Convert.ToInt32(drA[i]["PrinterID"]);
                    }
                    else
                    {
                        dr01["PrinterID"] = 0;
                    }
                    if (decNumber <= decNumServe)
                    {
                        dr01["Serve"] = true;
                    }
                    else
                    {
                        dr01["Serve"] = false;
                    }
                    dr01["OfficerNumber"] = Convert.ToInt32(drA[i]["OfficerNumber"]);
                    dr01["OfficerName"] = Convert.ToString(drA[i]["OfficerName"]).TrimEnd();
                    // CTime is stored as its string form, not as a DateTime.
                    dr01["CTime"] = Convert.ToString(drA[i]["CTime"]).TrimEnd();
                    ProductDataSet.Tables["Product"].Rows.Add(dr01);

                    // The count label is rewritten on every pass and ends up showing the grid's
                    // row count followed by the "tList" text; when there are no rows it is left
                    // unchanged.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbNumberItems.Text = dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                }
                // Columns are sized once, after every row has been added.
                dtGProduct.AutoSizeColumns();
                //*** Calculate Total Unit
                CalculateTotalUnit();
            }

            //***
            oC.Close();
            this.Cursor = Cursors.Default;
            //***
            m_bDoRefreshHotProductGroup = true;

            // Maximizing after loading lets the anchored mode 1 panel grow with the window.
            WindowState = FormWindowState.Maximized;

            #region FormLang
            // Saved language texts override the defaults set by InitFormLanguage, and only when
            // the file loads.
            LoadFormLangFromFile();
            #endregion
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code in WParam, so Escape closes the form even with modifier
            // keys held; returning true stops any further handling of the key.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                EditFormLanguage();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region FormLang
        public void InitFormLanguage()
        {
            // Prepares the language data sets and then fills them with the form's default texts.
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }
        public void LoadFormLangFromFile()
        {
            // RefreshFormLanguage runs only when the file loads; otherwise the defaults stay in
            // place.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName) == true)
            {
                RefreshFormLanguage();
            }
        }
        #endregion
    }
}
