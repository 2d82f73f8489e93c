/*
 * Lets a user keep per-branch reorder points for products, meaning an alert quantity (NumAlert)
 * and a must-have quantity (NumMustHave) stored in the ProductAlert table. Load fills the group,
 * brand and branch combos and binds an empty grid to get its columns. Search then fills the grid
 * for the chosen branch. Edits come from the custom decimal editor, the Cancel checkbox, or the
 * Mark/UnMark buttons. Each of these sets the row's IsUpdate flag and clears bIsSave, and row
 * formatting then shows the Save button. Save writes every flagged row to m_lBranchNumber.
 * Keyboard moves are queued in m_idtG01ColMoveTo/RowMoveTo and applied on KeyUp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fProductAlert : Form
    {
        /// <summary>
        /// Must be assigned by the caller before the form is shown, because Load reads the
        /// connection string, access levels, branch number and formatting helpers from it straight
        /// away.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written into CONumber and UONumber by Save, and handed on to the product and Excel child
        /// forms.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Set to false by a changed quantity cell, a Cancel checkbox click, or Mark/UnMark. It
        /// goes back to true only after a successful save, a new search, or a confirmed branch
        /// change. Search, branch change and form closing read it to decide whether to ask before
        /// discarding edits.
        /// </summary>
        public bool bIsSave = true; //ตัวบ่งชี้ว่ามีการบันทึกในอยู่ในสถานะปัจจุบันหรือยัง ถ้าเท่ากับ True แสดงว่าบันทึกแล้ว ถ้า False แสดงว่ายังมีสิ่งใหม่ๆ ที่ยังไม่ได้บันทึก
        private bool m_bCanCopyGridDataToClipboard = false; //ตัวแปรบอกว่าสามารถ Copy ข้อมูลใน Grid ลง Clipboard ได้หรือไม่

        /// <summary>
        /// Text of the ID 0 row that Load inserts at index 0 of the group list. Search treats
        /// SelectedIndex 0 as "no group filter", so this row has to stay first.
        /// </summary>
        public const string tProductGroupName = "- ไม่ระบุกลุ่มสินค้า -";
        /// <summary>
        /// Text of the ID 0 row put first in the brand list. It is inserted in Load and again every
        /// time a group change refills the brand table.
        /// </summary>
        public const string tBrandName = "- ไม่ระบุยี่ห้อ -";

        //ตัวแปร DataSet ที่เช้ครีดิชั่น ไม่ต้องเก็บใน myClass หรือ Global ที่จริงก็เก็บได้ แต่จะทำให้สิ้นเปลือง Memory โดยใช่เหตุ เนื่องจากมีการเรียกใช้เพิยงแค่ไม่กี้ที่
        public DataSet ProductGroupDataSet = new DataSet();
        /// <summary>
        /// Refilled by myClass.GetRelationsBrandAndProductGroup when the product group changes, so
        /// its rows can be a subset of what Load read.
        /// </summary>
        public DataSet BrandDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();
        /// <summary>
        /// Its "ProductAlert" table is bound to dtG01. The handlers index this table's Rows by the
        /// grid row's RowIndex, so they assume grid rows line up one-to-one with table rows.
        /// </summary>
        public DataSet ProductAlertDataSet = new DataSet();

        /// <summary>
        /// Light grey foreground used by dtG01_FormattingRow to fade quantity cells whose value is
        /// zero.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Branch whose rows are shown and the one Save writes to. It changes only in Load, after a
        /// successful search, or on a branch change the user accepts. cbBranch_SelectedIndexChanged
        /// compares the combo against it to tell a real change from a re-selection.
        /// </summary>
        public long m_lBranchNumber = 0;
        /// <summary>
        /// Branch name kept alongside m_lBranchNumber, so the unsaved-changes warnings name the
        /// branch that was edited rather than the one now picked in the combo.
        /// </summary>
        public string m_strBranchName = "";
        /// <summary>
        /// Grid column position to jump to once Enter is released, with -1 meaning none. It is set
        /// in dtG01_KeyDown or dtG01_EndCustomEdit, used and reset in dtG01_KeyUp, and cleared by
        /// search and branch change.
        /// </summary>
        private int m_idtG01ColMoveTo = -1;
        /// <summary>
        /// Grid row to jump to once Enter is released, with -1 meaning none. It follows the same
        /// set, use and reset cycle as m_idtG01ColMoveTo.
        /// </summary>
        private int m_idtG01RowMoveTo = -1;
        /// <summary>
        /// Raised by tbCustomDecimal_KeyDown when a left or right arrow is pressed at the edge of
        /// the text. tbCustomDecimal_KeyUp then selects the whole text and lowers it, so the next
        /// press of the same arrow leaves the cell.
        /// </summary>
        private bool bCustomDecimalSelectAll = false;
        /// <summary>
        /// Kept false during Load. Binding cbProductGroup raises SelectedIndexChanged before the
        /// brand combo is bound, and the brand-filtering handler must not run then. It is set to
        /// true once Load has finished.
        /// </summary>
        private bool m_bDocbProductGroupSelectedIndexChanged = false;


        public fProductAlert()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------------------------------------
        private void fProductAlert_Load(object sender, EventArgs e)
        {
            // Load runs four steps, each only while bGo is still true. The first failure records
            // its message and skips the remaining steps. Load then shows that message and closes
            // the form.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyDataAdapter;
            DataRow NewRow; //สำหรับเพิ่มข้อมูลใหม่
            bool bGo = true;
            string tMessage = "";

            this.Cursor = Cursors.WaitCursor;

            //----------------------------------------
            MyConnection.Open();

            // Status index meaning used by btSearch_Click: 0 adds no status filter, 1 keeps rows
            // whose Status IS NULL (active), and 2 keeps rows with Status = 1 (cancelled). Index 1
            // is the default.
            cbStatus.Items.Insert(0, "- ไม่ระบุสถานะ -");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ยกเลิก");
            cbStatus.SelectedIndex = 1;

            // สิทธิ์ ในการ Copy Text ใน Grid ลง Clipboard
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");

            if (bGo == true)
            {
                try
                {
                    // Only groups whose Status is NULL are listed. Names are right-trimmed and
                    // sorted by name.
                    MyCommand.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name' FROM ProductGroup "
                                          + "WHERE ProductGroup.Status IS NULL ORDER BY ProductGroup.Name ASC ";

                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    // Clearing before Fill keeps a reload from appending a second copy of the
                    // rows.
                    this.ProductGroupDataSet.Clear();
                    MyDataAdapter.Fill(this.ProductGroupDataSet, "ProductGroup");
                    MyDataAdapter.Dispose();

                    //****** เพิ่มแถวบนสุดสำหรับ None
                    NewRow = this.ProductGroupDataSet.Tables["ProductGroup"].NewRow();
                    // ID 0 marks "no group". Search skips the group filter at index 0, and the
                    // group-change handler passes this value to the brand relation lookup.
                    NewRow["ID"] = 0;
                    NewRow["Name"] = tProductGroupName;
                    this.ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(NewRow, 0);
                    //****** 

                    this.cbProductGroup.ValueMember = "ID";
                    this.cbProductGroup.DisplayMember = "Name";
                    // Setting DataSource raises cbProductGroup_SelectedIndexChanged. The handler
                    // does nothing yet because m_bDocbProductGroupSelectedIndexChanged is still
                    // false.
                    this.cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];

                    this.cbProductGroup.SelectedIndex = 0;
                }
                catch (Exception Ex)
                {
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }

            if (bGo == true)
            {
                try
                {
                    // Brands are loaded the same way as groups: only rows with Status NULL,
                    // trimmed and sorted, with an ID 0 "no brand" row put first.
                    MyCommand.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name' FROM Brand "
                                          + "WHERE Brand.Status IS NULL ORDER BY Brand.Name ASC ";

                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    this.BrandDataSet.Clear();
                    MyDataAdapter.Fill(this.BrandDataSet, "Brand");
                    MyDataAdapter.Dispose();

                    //****** เพิ่มแถวบนสุดสำหรับ None
                    NewRow = this.BrandDataSet.Tables["Brand"].NewRow();
                    // Same sentinel rule as the group list. btSearch_Click adds a brand condition
                    // only when SelectedIndex is above 0.
                    NewRow["ID"] = 0;
                    NewRow["Name"] = tBrandName;
                    this.BrandDataSet.Tables["Brand"].Rows.InsertAt(NewRow, 0);
                    //****** 

                    this.cbBrand.ValueMember = "ID";
                    this.cbBrand.DisplayMember = "Name";
                    this.cbBrand.DataSource = BrandDataSet.Tables["Brand"];

                    this.cbBrand.SelectedIndex = 0;
                }
                catch (Exception Ex)
                {
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }

            if (bGo == true)
            {
                try
                {
                    // Every branch is listed, with no status filter and no "none" row, so the
                    // combo always names a concrete branch for search and save.
                    MyCommand.CommandText = "SELECT Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' FROM Branch "
                                          + "ORDER BY Branch.BranchNumber ASC ";

                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    this.BranchDataSet.Clear();
                    MyDataAdapter.Fill(this.BranchDataSet, "Branch");
                    MyDataAdapter.Dispose();

                    this.cbBranch.ValueMember = "BranchNumber";
                    this.cbBranch.DisplayMember = "BranchName";
                    this.cbBranch.DataSource = BranchDataSet.Tables["Branch"];

                    // m_lBranchNumber is set before SelectedValue on purpose. Assigning
                    // SelectedValue fires cbBranch_SelectedIndexChanged, which then sees no change
                    // and leaves everything alone. The earlier DataSource assignment may already
                    // have fired it with the first branch; that effect is overwritten here.
                    m_lBranchNumber = myClass.BranchNumber;
                    cbBranch.SelectedValue = (int)m_lBranchNumber;
                    m_strBranchName = cbBranch.Text;
                    lbFocusBranch.Text = "สาขา : " + cbBranch.Text;
                }
                catch (Exception Ex)
                {
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }

            //แสดงรายการสินค้าที่ตั้งเตือน
            if (bGo == true)
            {
                // This query has the same column list as the search query but returns at most one
                // row. Its only job is to give the grid a column structure. Column names must
                // match the search query, because the formatting methods look columns up by these
                // aliases.
                MyCommand.CommandText = "SELECT TOP 1 CAST(1 AS BIT) AS 'IsUpdate',CAST(CASE WHEN ProductAlert.Status IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Cancel'"
                                      + ",ProductAlert.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',ProductAlert.PN"
                                      + ",RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName'"
                                      + ",Product.ColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',Product.SizeID,RTRIM(ProductSize.Name) AS 'ProductSizeName'"
                                      + ",ProductAlert.NumAlert,ProductAlert.NumMustHave"
                                      + ",RTRIM(Product.SUnit) AS 'SUnit'"
                                      + ",Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName'"
                                      + ",RTRIM(Product.MainSupplier) AS 'MainSupplier'"
                                      + ",RTRIM(COff.Name) AS 'COName',ProductAlert.CTime,RTRIM(UOff.Name) AS 'UOName',ProductAlert.UTime "
                                      + "FROM ProductAlert "
                                      + "LEFT OUTER JOIN Branch ON ProductAlert.BranchNumber = Branch.BranchNumber "
                                      + "LEFT OUTER JOIN Product ON ProductAlert.PN = Product.PN "
                                      + "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID "
                                      + "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID "
                                      + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                                      + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                                      + "LEFT OUTER JOIN Officer COff ON ProductAlert.CONumber = COff.OfficerNumber "
                                      + "LEFT OUTER JOIN Officer UOff ON ProductAlert.UONumber = UOff.OfficerNumber ";
                try
                {
                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    this.ProductAlertDataSet.Clear();
                    MyDataAdapter.Fill(this.ProductAlertDataSet, "ProductAlert");
                    MyDataAdapter.Dispose();

                    // The structural row is removed at once, so the grid opens empty with all its
                    // columns until the user searches. The count label then reads 0.
                    this.ProductAlertDataSet.Tables["ProductAlert"].Rows.Clear();

                    // RetrieveStructure rebuilds the grid columns from the bound table, so the
                    // format, caption, hide, edit-type and autosize calls must follow it each time
                    // it runs. btSearch_Click repeats the same sequence.
                    this.dtG01.SetDataBinding(ProductAlertDataSet, "ProductAlert");
                    this.dtG01.RetrieveStructure();
                    this.ChangeGridFormat();
                    this.ChangeColumnCaption();
                    this.HideGridColumn();
                    this.SetColumnEditType();
                    this.dtG01.AutoSizeColumns();
                    lbNumberItems.Text = this.ProductAlertDataSet.Tables["ProductAlert"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }
            //*********************************************
            //OK
            MyConnection.Close();
            this.Cursor = Cursors.Default;

            // Group-change handling is switched on only after both the group and brand combos are
            // bound.
            m_bDocbProductGroupSelectedIndexChanged = true;
            //----------------------------------------
            WindowState = FormWindowState.Maximized;

            // bIsSave is still true here, so the Close call passes through FormClosing without the
            // unsaved-changes prompt.
            if (bGo == false)
            {
                MessageBox.Show(tMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Pressing Escape in any control closes the form. The test uses the message's WParam key
        /// code instead of keyData. Close still runs fProductAlert_FormClosing, so unsaved edits
        /// are still confirmed first.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == Convert.ToInt32(Keys.Escape))
            {
                Close();
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }
        //---------------------------------------------------------
        //จัด Fromat ให้แสดง
        private void ChangeGridFormat()
        {
            // Formats columns by their DataTable type. Int16/32/64 columns use "N0" and are
            // right-aligned, so 1234 shows as 1,234 with the culture's separator. Decimals use
            // myClass's comma format, right-aligned. DateTimes show day, full month name, year and
            // time, centred. Any other type, such as the bit columns and strings, keeps the grid
            // default.
            Type dataType;
            foreach (DataColumn col in ProductAlertDataSet.Tables["ProductAlert"].Columns)
            {
                dataType = col.DataType;
                if (dataType == Type.GetType("System.Int16") || dataType == Type.GetType("System.Int32") || dataType == Type.GetType("System.Int64"))
                {
                    this.dtG01.RootTable.Columns[col.ColumnName].FormatString = "N0"; ;
                    this.dtG01.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.Decimal"))
                {
                    this.dtG01.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtG01.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.DateTime"))
                {
                    this.dtG01.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    this.dtG01.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        //----------------------------------
        //ซ่อนข้อมูล Column บางอย่าง
        private void HideGridColumn()
        {
            // The ID columns are hidden but stay in the table. Save reads PN from the table, not
            // from the grid. Colour and size name columns are hidden when
            // myClass.bCanUseProductColorAndSize is false, and tbCustomDecimal_KeyDown checks that
            // visibility when moving left.
            this.dtG01.RootTable.Columns["BranchNumber"].Visible = false;
            this.dtG01.RootTable.Columns["ColorID"].Visible = false;
            this.dtG01.RootTable.Columns["SizeID"].Visible = false;
            this.dtG01.RootTable.Columns["GroupID"].Visible = false;
            this.dtG01.RootTable.Columns["BrandID"].Visible = false;
            if (myClass.bCanUseProductColorAndSize == false)
            {
                this.dtG01.RootTable.Columns["ProductColorName"].Visible = false;
                this.dtG01.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }
        //----------------------------------
        //เปลี่ยน caption ของ column ให้เป็นภาษาไทย 
        private void ChangeColumnCaption()
        {
            // Only the columns named here get new captions. Cancel and the hidden ID columns keep
            // their SQL alias as header text.
            this.dtG01.RootTable.Columns["IsUpdate"].Caption = "Update";
            this.dtG01.RootTable.Columns["BranchName"].Caption = "สาขา";
            this.dtG01.RootTable.Columns["PN"].Caption = "ID";
            this.dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            this.dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            this.dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            this.dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            this.dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            this.dtG01.RootTable.Columns["NumAlert"].Caption = "Alert (จำนวนที่เตือน)";
            this.dtG01.RootTable.Columns["NumMustHave"].Caption = "Must Have (จำนวนที่ต้องมี)";
            this.dtG01.RootTable.Columns["SUnit"].Caption = "หน่วย";
            this.dtG01.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้า";
            this.dtG01.RootTable.Columns["BrandName"].Caption = "ยี่ห้อสินค้า";
            this.dtG01.RootTable.Columns["MainSupplier"].Caption = "ผู้จำหน่ายหลัก";
            this.dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
            this.dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
            this.dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
            this.dtG01.RootTable.Columns["UTime"].Caption = "Update Time";
        }
        //-------------------------------------
        //ปรับปรุงประเภท การ Edit ข้อมูล Column 
        private void SetColumnEditType()
        {
            // Columns are classed by DataMember. NumAlert and NumMustHave get a custom editor
            // (tbCustomDecimal, supplied by dtG01_InitCustomEdit) and red text. Cancel becomes an
            // editable checkbox whose clicks reach dtG01_CellValueChanged. Every other column is
            // read-only on a Honeydew background. dtG01_CurrentCellChanged relies on NoEdit to
            // restore the focus frame.
            string tDataMember = "";

            for (int i = 0; i < dtG01.RootTable.Columns.Count; i++)
            {
                tDataMember = dtG01.RootTable.Columns[i].DataMember;

                if (tDataMember == "NumAlert" || tDataMember == "NumMustHave")
                {
                    dtG01.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.Custom;
                    Janus.Windows.GridEX.GridEXFormatStyle StyleNum = new Janus.Windows.GridEX.GridEXFormatStyle();
                    StyleNum.ForeColor = Color.Red;
                    dtG01.RootTable.Columns[i].CellStyle = StyleNum;
                }
                else if (tDataMember == "Cancel")
                {
                    dtG01.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.CheckBox;
                }
                else
                {
                    dtG01.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                    Style.BackColor = Color.Honeydew;
                    dtG01.RootTable.Columns[i].CellStyle = Style;
                }
            }
        }
        //--------------------------
        //Event หลังจากเลือกทั้งหมดก่อนจะพิมพ์
        private void tbName_Enter(object sender, EventArgs e)
        {
            // Selecting on entry lets a new search term replace the old one without deleting it
            // first.
            this.tbName.SelectAll();
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus along a fixed chain: name, product code, barcode, main
            // supplier, status, product group, branch, and back to name. The group combo jumps
            // straight to branch, so the brand combo is not part of this chain.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.tbProductCode.Focus();
            }
        }
        //--------------------------
        //Event หลังจากเลือกทั้งหมดก่อนจะพิมพ์
        private void tbProductCode_Enter(object sender, EventArgs e)
        {
            this.tbProductCode.SelectAll();
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void tbProductCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.tbBarcode.Focus();
            }
        }
        //--------------------------
        //Event หลังจากเลือกทั้งหมดก่อนจะพิมพ์
        private void tbBarcode_Enter(object sender, EventArgs e)
        {
            this.tbBarcode.SelectAll();
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void tbBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.tbMainSupplier.Focus();
            }
        }
        //--------------------------
        //Event หลังจากเลือกทั้งหมดก่อนจะพิมพ์
        private void tbMainSupplier_Enter(object sender, EventArgs e)
        {
            this.tbMainSupplier.SelectAll();
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void tbMainSupplier_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.cbStatus.Focus();
            }
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.cbProductGroup.Focus();
            }
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void cbProductGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.cbBranch.Focus();
            }
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void cbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.cbBranch.Focus();
            }
        }
        //------------------------------------------
        //ถ้ากดปุ่ม Enter ให้ Focus ไปช่องถัดไป
        private void cbBranch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.tbName.Focus();
            }
        }
        //------------------------------------------
        //ตัดช่องว่างท้ายข้อความที่ใช้ค้นหา
        private void MakeTrueValue()
        {
            //ตัดช่องว่างท้าย
            tbProductCode.Text = tbProductCode.Text.TrimEnd();
            // Only code, barcode and supplier are trimmed. tbName is left as typed, so trailing
            // spaces in a name become part of its LIKE pattern.
            tbBarcode.Text = tbBarcode.Text.TrimEnd();
            tbMainSupplier.Text = tbMainSupplier.Text.TrimEnd();
        }
        //-----------------------------------------
        //Event ตอนกดปุ่ม Search
        private void btSearch_Click(object sender, EventArgs e)
        {
            // Flow: ask before discarding unsaved edits, build the WHERE clause, open the
            // connection, fill and rebind the grid, then reset the edit state. bGo false with an
            // empty tMessage means the user declined, and nothing is shown.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyDataAdapter;
            string tFilter = "";
            bool bGo = true;
            string tMessage = "";

            if (bGo == true)
            {
                // The warning's default button is 2 (No), so pressing Enter keeps the edits.
                // Declining stops the search and returns focus to the grid.
                if (bIsSave == false)
                {
                    fWarningMessage fMessage = new fWarningMessage();
                    fMessage.lbHead.Text = "WARNING (คำเตือน)";
                    fMessage.lbMessage.Text = "มีการแก้ไขรายการตั้งเตือนสินค้าใกล้หมดของสาขา " + m_strBranchName + "\n"
                                            + "แล้วยังไม่ได้ทำการบันทึก" + "\n"
                                            + "คุณต้องการค้นหารายการใหม่ โดยที่ไม่บันทึกข้อมูลที่มีการแก้ไขอยู่ ใช่หรือไม่ ?";
                    fMessage.btOK.Text = "&Yes";
                    fMessage.btCancel.Text = "&No";
                    fMessage.m_bDefaultButton = 2;
                    //*********************************************
                    if (fMessage.ShowDialog() == DialogResult.OK)
                    {
                        //เอ้า . ทำต่อซี๊
                    }
                    else
                    {
                        bGo = false;
                        dtG01.Focus();
                    }
                }
            }
            if (bGo == true)
            {
                this.Cursor = Cursors.WaitCursor;

                MakeTrueValue(); //ตัดช่องว่างท้ายข้อความที่ใช้ค้นหา

                //ตรวจสอบ และ ประกอบ Filter
                tFilter = "ProductAlert.BranchNumber = " + Convert.ToInt32(cbBranch.SelectedValue).ToString();
                if (tbName.Text != "")
                {
                    if (tFilter != "") tFilter += " AND ";
                    // Typed text goes in as a parameter and is wrapped in % on the server, giving
                    // a contains-match anywhere in the name. The numeric group, brand and branch
                    // IDs from the combos are concatenated directly.
                    tFilter += "Product.Name LIKE N'%' + @Name + N'%'";
                    MyCommand.Parameters.AddWithValue("@Name", tbName.Text);
                }
                if (tbProductCode.Text != "")
                {
                    if (tFilter != "") tFilter += " AND ";
                    tFilter += "Product.ProductCode LIKE N'%' + @ProductCode + N'%'";
                    MyCommand.Parameters.AddWithValue("@ProductCode", tbProductCode.Text);
                }
                if (tbBarcode.Text != "")
                {
                    if (tFilter != "") tFilter += " AND ";
                    tFilter += "Product.Barcode LIKE N'%' + @Barcode + N'%'";
                    MyCommand.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
                }
                if (tbMainSupplier.Text != "")
                {
                    if (tFilter != "") tFilter += " AND ";
                    tFilter += "Product.MainSupplier LIKE N'%' + @MainSupplier + N'%'";
                    MyCommand.Parameters.AddWithValue("@MainSupplier", tbMainSupplier.Text);
                }
                //Product Group
                if (cbProductGroup.SelectedIndex > 0)
                {
                    // Index 0 is the "no group" sentinel row, so only a real group adds a
                    // condition. The same holds for brand below.
                    if (tFilter != "") tFilter += " AND ";
                    tFilter += "Product.GroupID = " + cbProductGroup.SelectedValue.ToString();
                }
                //Brand
                if (cbBrand.SelectedIndex > 0)
                {
                    if (tFilter != "") tFilter += " AND ";
                    tFilter += "Product.BrandID = " + cbBrand.SelectedValue.ToString();
                }
                //Status
                if (cbStatus.SelectedIndex == 1)
                {
                    // Matches the status mapping set up in Load and the Status values that Save
                    // writes: NULL for active, 1 for cancelled.
                    if (tFilter != "") tFilter += " AND ";
                    tFilter += "ProductAlert.Status IS NULL";
                }
                else if (cbStatus.SelectedIndex == 2)
                {
                    if (tFilter != "") tFilter += " AND ";
                    tFilter += "ProductAlert.Status = 1";
                }
            }
            //****************************
            if (bGo)
            {
                try
                {
                    // Only the open is wrapped here. A failure sets bGo false with a message,
                    // which later closes the form.
                    MyConnection.Open();
                }
                catch (Exception Ex)
                {
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }
            if (bGo == true)
            {
                //แสดงรายการสินค้าที่ตั้งเตือน
                try
                {
                    // Each loaded row starts with IsUpdate 0 so nothing is pending right after a
                    // search. Cancel is 1 exactly when Status is non-null. The column list must
                    // stay identical to the one in Load.
                    MyCommand.CommandText = "SELECT CAST(0 AS BIT) AS 'IsUpdate',CAST(CASE WHEN ProductAlert.Status IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Cancel'"
                                          + ",ProductAlert.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',ProductAlert.PN"
                                          + ",RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName'"
                                          + ",Product.ColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',Product.SizeID,RTRIM(ProductSize.Name) AS 'ProductSizeName'"
                                          + ",ProductAlert.NumAlert,ProductAlert.NumMustHave"
                                          + ",RTRIM(Product.SUnit) AS 'SUnit'"
                                          + ",Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName'"
                                          + ",RTRIM(Product.MainSupplier) AS 'MainSupplier'"
                                          + ",RTRIM(COff.Name) AS 'COName',ProductAlert.CTime,RTRIM(UOff.Name) AS 'UOName',ProductAlert.UTime "
                                          + "FROM ProductAlert "
                                          + "LEFT OUTER JOIN Branch ON ProductAlert.BranchNumber = Branch.BranchNumber "
                                          + "LEFT OUTER JOIN Product ON ProductAlert.PN = Product.PN "
                                          + "LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID "
                                          + "LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID "
                                          + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                                          + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                                          + "LEFT OUTER JOIN Officer COff ON ProductAlert.CONumber = COff.OfficerNumber "
                                          + "LEFT OUTER JOIN Officer UOff ON ProductAlert.UONumber = UOff.OfficerNumber ";

                    if (tFilter != "") //ถ้า Filter ไม่เป็น "" แสดงว่่ามีข้อความ Filter อยู่ จงนำ Filter นำหน้าคำสั่ง Select ด้วย
                    {
                        MyCommand.CommandText += " WHERE " + tFilter;
                    }

                    // Rows sort by product name, with PN breaking ties between products of the
                    // same name.
                    MyCommand.CommandText += " ORDER BY Product.Name ASC, ProductAlert.PN ASC";

                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    // Clearing throws away any unsaved edits still in the table. The user has
                    // already agreed to that if any were pending.
                    this.ProductAlertDataSet.Clear();
                    MyDataAdapter.Fill(this.ProductAlertDataSet, "ProductAlert");
                    MyDataAdapter.Dispose();

                    this.dtG01.SetDataBinding(ProductAlertDataSet, "ProductAlert");
                    this.dtG01.RetrieveStructure();
                    this.ChangeGridFormat();
                    this.ChangeColumnCaption();
                    this.HideGridColumn();
                    this.SetColumnEditType();
                    this.dtG01.AutoSizeColumns();
                    lbNumberItems.Text = this.ProductAlertDataSet.Tables["ProductAlert"].Rows.Count.ToString() + " รายการ";
                    this.dtG01.Focus();
                    // The cursor lands in the NumAlert column so the user can start typing
                    // quantities straight away.
                    this.dtG01.Col = this.dtG01.RootTable.Columns["NumAlert"].Position;
                    // The working branch is taken from the combo only after the data loaded. This
                    // keeps Save writing to the branch whose rows are on screen.
                    this.bIsSave = true;
                    this.btSave.Visible = false;
                    this.m_lBranchNumber = Convert.ToInt32(cbBranch.SelectedValue);
                    this.m_strBranchName = cbBranch.Text;
                    this.lbFocusBranch.Text = "สาขา : " + cbBranch.Text;
                    // Any Enter move queued against the previous contents no longer applies to the
                    // new rows.
                    m_idtG01ColMoveTo = -1;
                    m_idtG01RowMoveTo = -1;

                    this.dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
                }
                catch (Exception Ex)
                {
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }
            //*********************************************
            //OK
            MyConnection.Close();
            this.Cursor = Cursors.Default;

            // A failure that carries a message is shown and the form is closed. A declined prompt
            // leaves tMessage empty and the form open.
            if (bGo == false)
            {
                if (tMessage != "")
                {
                    MessageBox.Show(tMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
        }
        //-------------------------------------------------

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Opens the product form as a modal dialog. It receives a reference to this form, the
            // mode value 22, myClass and the login number. Nothing here reloads the grid
            // afterwards, so any rows the product form contributes must arrive through the public
            // members of this form it was handed.
            fProduct fP = new fProduct();
            fP.fPProductAlert = this;
            fP.iMode = 22;
            fP.WindowState = FormWindowState.Normal;
            fP.myClass = myClass;
            fP.lLoginONumber = lLoginONumber;
            fP.ShowDialog(); //เข้าหน้า Product เลือกสินค้ามาเพิ่มตั้งเตือน
            if (dtG01.RowCount > 0) this.dtG01.Focus();
        }
        //-----------------------------------------
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Runs for each record row as the grid draws it. Besides colouring cells, it makes
            // btSave visible whenever a drawn row has IsUpdate set, which is how the Save button
            // appears after any edit. It never hides the button; hiding happens in save, search
            // and branch change.
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                bool bIsUpdate = false;
                bool bCancel = false;
                decimal NumAlert = 0;
                decimal NumMustHave = 0;

                bIsUpdate = Convert.ToBoolean(e.Row.Cells["IsUpdate"].Value);
                bCancel = Convert.ToBoolean(e.Row.Cells["Cancel"].Value);
                NumAlert = Convert.ToDecimal(e.Row.Cells["NumAlert"].Value);
                NumMustHave = Convert.ToDecimal(e.Row.Cells["NumMustHave"].Value);

                if (bIsUpdate == true)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                    Style.BackColor = Color.Yellow;
                    e.Row.Cells["IsUpdate"].FormatStyle = Style;

                    btSave.Visible = true;
                }

                // A zero alert quantity is faded grey. A non-zero one in a cancelled row takes
                // myClass's cancel colour.
                if (NumAlert == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                    Style.ForeColor = ColorZeroFore;
                    e.Row.Cells["NumAlert"].FormatStyle = Style;
                }
                else
                {
                    if (bCancel == true)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                        Style.ForeColor = myClass.ColorCancelFore;
                        e.Row.Cells["NumAlert"].FormatStyle = Style;
                    }
                }

                // The zero check comes first, so a must-have of 0 is greyed and never highlighted.
                // Example: NumAlert 10 with NumMustHave 5 in an active row shows the must-have
                // cell white on black. NumMustHave 0 shows grey. NumMustHave 12 keeps the column's
                // red style.
                if (NumMustHave == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                    Style.ForeColor = ColorZeroFore;
                    e.Row.Cells["NumMustHave"].FormatStyle = Style;
                }
                else
                {
                    if (bCancel == true)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                        Style.ForeColor = myClass.ColorCancelFore;
                        e.Row.Cells["NumMustHave"].FormatStyle = Style;
                    }
                    else if (NumMustHave < NumAlert)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                        Style.ForeColor = Color.White;
                        Style.BackColor = Color.Black;
                        e.Row.Cells["NumMustHave"].FormatStyle = Style;
                    }
                }


                // A cancelled row gets myClass's cancel foreground and background for the whole
                // row and is drawn struck through.
                if (bCancel == true)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
                    Style.ForeColor = myClass.ColorCancelFore;
                    Style.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = Style;

                    e.Row.RowStyle.FontStrikeout = Janus.Windows.GridEX.TriState.True;
                }
            }
        }
        //---------------------------------------------------
        //เมื่อมีการเปลี่ยนแปลง Cell Value ในแต่ละ Row
        private void dtG01_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Only the Cancel checkbox is handled here. UpdateData pushes the clicked value into
            // the DataTable before the row is flagged, so Save reads the new Cancel state.
            if (e.Column.DataMember == "Cancel")
            {
                dtG01.UpdateData();
                ProductAlertDataSet.Tables["ProductAlert"].Rows[dtG01.GetRow(dtG01.Row).RowIndex]["IsUpdate"] = true;
                bIsSave = false;
            }
        }
        //----------------------------
        //กดปุ่มจะให้ Edit แบบ Manual
        private void dtG01_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            // Hands tbCustomDecimal to the grid as the editor for the two quantity columns. When
            // the edit starts from a typed character, the box holds just that character with the
            // caret after it, so the keystroke is kept and typing continues. Otherwise the current
            // value is shown in myClass's decimal-places format with the text selected.
            if (e.Column.DataMember == "NumAlert" || e.Column.DataMember == "NumMustHave")
            {
                decimal Num = 0;

                if (e.EditChar != '\0') //ถ้ามีการพิมพ์ตัวเลข
                {
                    tbCustomDecimal.Text = e.EditChar.ToString();
                    tbCustomDecimal.SelectionStart = tbCustomDecimal.Text.Length;
                }
                else //ถ้าไม่ใช่การพิมพ์ตัวเลข แต่อาจใช่ กดเมาด์รือกดนิ้วตรวจรว่างๆ
                {
                    // An empty cell opens an empty box. A value that cannot be converted is shown
                    // as 0.
                    if (e.Value == null) tbCustomDecimal.Text = "";
                    else
                    {
                        try { Num = Convert.ToDecimal(e.Value); }
                        catch { Num = 0; }
                        tbCustomDecimal.Text = Num.ToString(myClass.GetDecimalPlacesFormatString());
                    }

                    tbCustomDecimal.SelectionLength = tbCustomDecimal.Text.Length;
                }

                e.EditControl = tbCustomDecimal;
            }
        }
        //------------------
        //ปิด edit แบบ manual
        private void dtG01_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            // Only a completed edit, not a cancelled one, is considered. Both the old cell value
            // and the typed text are parsed, with failures counted as 0. The row is flagged only
            // if they differ. Example: old 5 and typed "5" leave the row clean. Old 5 with an
            // emptied box stores 0 and flags the row.
            if (e.Column.DataMember == "NumAlert" || e.Column.DataMember == "NumMustHave")
            {
                if (e.CancelUpdate == false)
                {
                    decimal Num1 = 0;
                    decimal Num2 = 0;

                    try { Num1 = Convert.ToDecimal(e.Value); }
                    catch { Num1 = 0; }

                    try { Num2 = Convert.ToDecimal(tbCustomDecimal.Text); }
                    catch { Num2 = 0; }

                    //เพราะ อาจจะมีการ edit แบบอื่น เช่น click นิ้วตรว แล้วแก้ไข แล้วเปลี่ยน
                    if (Num1 != Num2)
                    {
                        e.Value = Num2.ToString(myClass.GetDecimalPlacesFormatString());

                        ProductAlertDataSet.Tables["ProductAlert"].Rows[e.Row.RowIndex]["IsUpdate"] = true;
                        bIsSave = false;
                    }

                    // Queues the next cell for dtG01_KeyUp: NumAlert goes to NumMustHave in the
                    // same row, and NumMustHave goes to NumAlert in the next row. On the last row
                    // at NumMustHave nothing is queued. FocusStyle None hides the focus frame
                    // until KeyUp or another handler sets it back to Solid.
                    if (dtG01.Col == dtG01.RootTable.Columns["NumAlert"].Position) // ถ้าที่ Cell เป็น NumAlert สั่ง Move ไป NumMustHave
                    {
                        m_idtG01ColMoveTo = dtG01.RootTable.Columns["NumMustHave"].Position;
                        m_idtG01RowMoveTo = dtG01.Row;
                    }
                    else if (dtG01.Col == dtG01.RootTable.Columns["NumMustHave"].Position) // ถ้าที่ Cell เป็น NumMustHave สั่ง Move ไป Row ถัดไป และ คนล้ะ Column
                    {
                        if (dtG01.Row < dtG01.RowCount - 1) // ถ้ายังอยู่ไม่ถึง Row สุดท้าย เพราะส่ง Error ได้เหมือนกัน
                        {
                            m_idtG01ColMoveTo = dtG01.RootTable.Columns["NumAlert"].Position;
                            m_idtG01RowMoveTo = dtG01.Row + 1;
                        }
                    }

                    dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.None;
                }
            }
        }


        //-------------------------------------------------------
        private void tbCustomDecimal_KeyDown(object sender, KeyEventArgs e)
        {
            // Key values are Keys codes: 37 left, 38 up, 39 right, 40 down. When the whole text is
            // selected (also true for an empty box, since 0 equals 0), right moves from NumAlert
            // to NumMustHave and from NumMustHave to SUnit. Other columns stay put. A right press
            // with the caret at the end only raises the select-all flag.
            if (e.KeyValue == 39) //กดลูกศรขวา
            {
                if (tbCustomDecimal.SelectionLength == tbCustomDecimal.Text.Length) //สัญลักษณ์ว่าเลือกทุกอย่าง
                {
                    if (dtG01.Col == dtG01.RootTable.Columns["NumAlert"].Position)
                    {
                        dtG01.Col = dtG01.RootTable.Columns["NumMustHave"].Position;
                    }
                    else if (dtG01.Col == dtG01.RootTable.Columns["NumMustHave"].Position)
                    {
                        dtG01.Col = dtG01.RootTable.Columns["SUnit"].Position;
                    }
                    dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
                }
                else if (tbCustomDecimal.SelectionStart == tbCustomDecimal.Text.Length) //กดลูกศรขวา ในช่องสุดท้าย แล้ว Focus หาย
                {
                    this.bCustomDecimalSelectAll = true;
                }
            }
            else if (e.KeyValue == 37) // กดปุ่มลูกของข้างหน้า
            {
                // Left mirrors right: NumMustHave goes to NumAlert, and NumAlert goes to
                // ProductSizeName when it is visible, else to ProductName. This follows the
                // visible column order from the query. A left press with the caret at position 0
                // only raises the flag.
                if (tbCustomDecimal.SelectionLength == tbCustomDecimal.Text.Length) //สัญลักษณ์ว่าเลือกทุกอย่าง
                {
                    if (dtG01.Col == dtG01.RootTable.Columns["NumMustHave"].Position)
                    {
                        dtG01.Col = dtG01.RootTable.Columns["NumAlert"].Position;
                    }
                    else if (dtG01.Col == dtG01.RootTable.Columns["NumAlert"].Position)
                    {
                        if (dtG01.RootTable.Columns["ProductSizeName"].Visible == true)
                        {
                            dtG01.Col = dtG01.RootTable.Columns["ProductSizeName"].Position;
                        }
                        else
                        {
                            dtG01.Col = dtG01.RootTable.Columns["ProductName"].Position;
                        }
                    }
                    dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
                }
                else if (tbCustomDecimal.SelectionStart == 0) //กดลูกศรซ้าย ในช่องแรกแรก แล้ว Focus หาย
                {
                    this.bCustomDecimalSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) //กดลูกศรขึ้น
            {
                // Up and down commit the edit with UpdateData first, so the typed value goes
                // through dtG01_EndCustomEdit. The row then moves one step, but never past the
                // first or last row.
                dtG01.UpdateData();
                if (dtG01.Row > 0) dtG01.Row--;
                dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            }
            else if (e.KeyValue == 40) //กดลูกศรลง
            {
                dtG01.UpdateData();
                if (dtG01.Row < dtG01.RowCount - 1) dtG01.Row++;
                dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            }
        }
        //---------------------------------
        //เช็คว่าตัวเลขถูกหรือป่าว
        private void tbCustomDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // myClass.CheckMoney sees the key, the current text and the selection, and decides
            // whether the character may go in. Any character it rejects is swallowed before it
            // reaches the box.
            if (myClass.CheckMoney(e.KeyChar, tbCustomDecimal.Text, tbCustomDecimal.SelectionStart, tbCustomDecimal.SelectionLength) == false)
            {
                e.Handled = true; //ไม่อ่านข้อความ ปล่อยทิ้งไป
            }
        }
        //-------------------------------------------------------
        private void tbCustomDecimal_KeyUp(object sender, KeyEventArgs e)
        {
            // Selecting all on KeyUp, after the box has handled the arrow, turns the first edge
            // press into "select all". The second press of the same arrow then meets the
            // full-selection case in KeyDown and leaves the cell. Example: text "12" with the
            // caret at 2: the first right press selects "12", the second moves to the next column.
            if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (this.bCustomDecimalSelectAll == true)
                {
                    tbCustomDecimal.SelectAll();

                    bCustomDecimalSelectAll = false;
                }
            }
        }
        //----------------------------------------
        private void dtG01_KeyDown(object sender, KeyEventArgs e)
        {
            // Same queuing as dtG01_EndCustomEdit, for an Enter pressed on a cell that is not
            // being edited. On the last row at NumMustHave it queues the current row, so KeyUp
            // puts the cursor back there instead of leaving it wherever the grid moved it.
            if (e.KeyValue == 13)
            {
                if (dtG01.Col == dtG01.RootTable.Columns["NumAlert"].Position) // ถ้าที่ Cell เป็น NumAlert สั่ง Move ไป NumMustHave
                {
                    m_idtG01ColMoveTo = dtG01.RootTable.Columns["NumMustHave"].Position;
                    m_idtG01RowMoveTo = dtG01.Row;
                }
                else if (dtG01.Col == dtG01.RootTable.Columns["NumMustHave"].Position) // ถ้าที่ Cell เป็น NumMustHave สั่ง Move ไป Row ถัดไป และ คนล้ะ Column
                {
                    if (dtG01.Row < dtG01.RowCount - 1) // ถ้ายังอยู่ไม่ถึง Row สุดท้าย เพราะส่ง Error ได้เหมือนกัน
                    {
                        m_idtG01ColMoveTo = dtG01.RootTable.Columns["NumAlert"].Position;
                        m_idtG01RowMoveTo = dtG01.Row + 1;
                    }
                    else
                    {
                        m_idtG01RowMoveTo = dtG01.Row;
                    }
                }

                dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.None;
            }
        }
        //----------------------------
        private void dtG01_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A minus sign pressed while the grid has focus is dropped, so it never reaches the
            // grid as a character that could start a quantity edit.
            if (e.KeyChar == '-') e.Handled = true; //ไม่อ่านข้อความ ปล่อยทิ้งไป
        }
        //----------------------------
        private void dtG01_KeyUp(object sender, KeyEventArgs e)
        {
            // The queued move is applied on KeyUp, after the grid has finished its own Enter
            // handling on KeyDown, so the queued cell wins. The column is set before the row, each
            // target is reset to -1 once used, and nothing happens on an empty grid.
            if (e.KeyValue == 13)
            {
                if (dtG01.RowCount > 0)
                {
                    if (m_idtG01ColMoveTo != -1)
                    {
                        dtG01.Col = m_idtG01ColMoveTo;
                        m_idtG01ColMoveTo = -1;
                    }
                    if (m_idtG01RowMoveTo != -1)
                    {
                        dtG01.Row = m_idtG01RowMoveTo;
                        m_idtG01RowMoveTo = -1;
                    }
                    dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
                }
            }
        }
        //-------------------------------------------
        //Event ของปุ่ม Close
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        //----------------------------------------------
        private void btSave_Click(object sender, EventArgs e)
        {
            btSaveClick();
        }

        private void btSaveClick()
        { 
            // Writes every row with IsUpdate set to m_lBranchNumber, not to the branch now showing
            // in the combo. Each row gets an existence check on PN plus branch, followed by an
            // UPDATE or an INSERT. The rows are not sent in one transaction.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataReader MyDataReader = null;
            bool bGo = true;
            string tMessage = "";
            bool bIsExist = false; // ตัวบอกว่า พบ Record นั้นแล้ว เฉยๆ
            decimal NumAlert = 0;
            decimal NumMustHave = 0;
            int iCancel = 0;
            long PN = 0;
            DataRow[] RowSelect = null;

            this.Cursor = Cursors.WaitCursor;

            if (bGo == true)
            {
                // Nothing to save when the grid is empty. This message goes to the error box,
                // unlike a declined confirmation, which leaves tMessage empty.
                if (dtG01.RowCount == 0)
                {
                    bGo = false;
                    tMessage = "กรุณาค้นหา หรือ เพิ่มรายการที่ต้องการตั้งเตือนป้อนชื่อสินค้าก่อนกดปุ่ม OK!";
                }
            }
            if (bGo == true)
            {
                // Unlike the discard warnings, this question defaults to Yes (Button1).
                if (MessageBox.Show("คุณต้องการบันทึก รายการที่มีการแก้ไข ใช่หรือไม่ ?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    bGo = false;
                }                	
            }
            //*************************
            if (bGo == true)
            {
                try
                {
                    MyConnection.Open();
                }
                catch (Exception Ex)
                {
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }
            //*************************
            //บันทึกรายการที่มีการแก้ไข ถ้าพบแล้วให้ UPDATE ถ้ายังไม่พบให้ INSERT
            if (bGo == true)
            {
                try
                {
                    // The DataTable filter picks only rows flagged by edits or by Mark/UnMark.
                    // Rows loaded by a search start with IsUpdate 0 and are skipped unless
                    // touched.
                    RowSelect = this.ProductAlertDataSet.Tables["ProductAlert"].Select("IsUpdate = true");

                    this.pbPercent.Visible = true;
                    // The bar's maximum is the number of flagged rows, and Value is set to the
                    // loop index before each row. With 4 rows it shows 0, 1, 2, 3 against a
                    // maximum of 4, and is then reset and hidden.
                    this.pbPercent.Maximum = RowSelect.Length;
                    this.pbPercent.Minimum = 0;
                    this.pbPercent.Value = 0;

                    for (int i = 0; i < RowSelect.Length; i++)
                    {
                        this.pbPercent.Value = i;

                        PN = Convert.ToInt32(RowSelect[i]["PN"]);
                        NumAlert = Convert.ToDecimal(RowSelect[i]["NumAlert"]);
                        NumMustHave = Convert.ToDecimal(RowSelect[i]["NumMustHave"]);
                        // The checkbox maps to the stored Status: unchecked writes NULL (active)
                        // and checked writes 1 (cancelled), the same values the status filter in
                        // search tests for.
                        if (Convert.ToBoolean(RowSelect[i]["Cancel"]) == true) iCancel = 1;
                        else iCancel = 0;

                        //พบในรายการหรือไม่
                        MyCommand.CommandText = "SELECT ProductAlert.PN FROM ProductAlert "
                                              + "WHERE ProductAlert.PN = " + PN.ToString()
                                              + " AND ProductAlert.BranchNumber = " + this.m_lBranchNumber.ToString();
                        // HasRows is only used as an existence test. The reader must be closed
                        // before the next command runs on the same connection, because
                        // SqlConnection without MARS allows only one open reader at a time.
                        MyDataReader = MyCommand.ExecuteReader();
                        bIsExist = false;
                        if (MyDataReader.HasRows == true) bIsExist = true;
                        MyDataReader.Close();

                        if (bIsExist == true) //ถ้าพบให้ Update
                        {
                            //************
                            //ให้ Update
                            MyCommand.CommandText = "UPDATE ProductAlert SET NumAlert = " + NumAlert.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumMustHave = " + NumMustHave.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            // An update rewrites both quantities and Status, and stamps the
                            // updater and server time. CONumber and CTime keep their original
                            // values.
                            if (iCancel == 0) MyCommand.CommandText += "Status = NULL,";
                            else MyCommand.CommandText += "Status = 1,";
                            MyCommand.CommandText += "UONumber = " + this.lLoginONumber.ToString() + ",UTime = GetDate() " 
                                                  + " WHERE PN = " + PN.ToString()
                                                  + " AND BranchNumber = " + this.m_lBranchNumber.ToString();
                            MyCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            //ให้ Insert
                            MyCommand.CommandText = "INSERT INTO ProductAlert(BranchNumber,PN,NumAlert,NumMustHave,Status,CONumber,UONumber,CTime,UTime) Values("
                                                  + this.m_lBranchNumber.ToString() + "," + PN.ToString() + ","
                                                  + NumAlert.ToString(myClass.GetDecimalPlacesFormatString()) + "," + NumMustHave.ToString(myClass.GetDecimalPlacesFormatString()) + ",";
                            // A new record gets the login number as both creator and updater, with
                            // both timestamps from the server's GetDate().
                            if (iCancel == 0) MyCommand.CommandText += "NULL,";
                            else MyCommand.CommandText += "1,";

                            MyCommand.CommandText += this.lLoginONumber.ToString() + "," + this.lLoginONumber.ToString() + ",GetDate(),GetDate())";
                            MyCommand.ExecuteNonQuery();
                        }

                        // Clearing the flag row by row means that if a later row throws, the rows
                        // already written are not sent again on the next save. The failed row and
                        // the ones after it stay flagged.
                        RowSelect[i]["IsUpdate"] = false; //บอกว่าบันทึกแล้ว
                    }
                }
                catch (Exception Ex)
                {
                    // After a failure bIsSave and the Save button are left as they were, so the
                    // remaining flagged rows still count as unsaved.
                    bGo = false;
                    tMessage = Ex.Message;
                }
            }

            //*************************
            this.pbPercent.Value = 0;
            // The bar is hidden whether the save succeeded, failed or was declined.
            this.pbPercent.Visible = false;
            
            //OK
            MyConnection.Close();
            this.Cursor = Cursors.Default;

            // Only a complete pass marks the form clean and hides Save. dtG01_FormattingRow only
            // ever shows the button, so hiding it here is needed.
            if (bGo == true)
            {
                this.bIsSave = true;
                btSave.Visible = false;
                MessageBox.Show("บันทึกข้อมูลเรียบร้อยแล้ว.", "Save Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (tMessage != "")
                {
                    MessageBox.Show(tMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }        
        }
        //-------------------------------------------
        private void fProductAlert_Shown(object sender, EventArgs e)
        {
        }
        //--------------------------------
        //ตรวจสอบว่าสั่งเซฟไฟล์แล้วหรือยัง
        private void fProductAlert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When myClass.m_bForceExitProgram is set, closing skips the prompt and leaves
            // e.Cancel untouched. Otherwise unsaved edits need a Yes to close. A No cancels the
            // close and sets myClass.m_bCancelExitProgram, which is how the refusal is reported
            // outside this form.
            if (myClass.m_bForceExitProgram == false)
            {
                if (this.bIsSave == false)
                {
                    fWarningMessage fMessage = new fWarningMessage();
                    fMessage.lbHead.Text = "WARNING (คำเตือน)";
                    fMessage.lbMessage.Text = "มีการแก้ไขรายการตั้งเตือนสินค้าใกล้หมด" + "\n"
                                            + "ของสาขา " + m_strBranchName + "\n"
                                            + "แล้วยังไม่ได้ทำการบันทึก" + "\n"
                                            + "คุณต้องออกจากหน้านี้ โดยไม่ทำการบันทึกใช่หรือไม่ ?";
                    fMessage.btOK.Text = "&Yes";
                    fMessage.btCancel.Text = "&No";
                    fMessage.m_bDefaultButton = 2;
                    //*********************************************
                    if (fMessage.ShowDialog() == DialogResult.OK)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                        myClass.m_bCancelExitProgram = true;
                    }
                }
                else e.Cancel = false;
            }
        }
        //-------------------------------------
        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip string for the current selection is placed in the hidden tbCopy and
            // copied from there with TextBox.Copy, which puts it on the system clipboard.
            tbCopy.Text = dtG01.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }
        //-------------------------------------------
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // Clears any current selection, then adds every row index from 0 to RowCount - 1, so
            // "Copy to Clipboard" can take the whole grid.
            dtG01.SelectedItems.Clear();

            for (int i = 0; i < dtG01.RowCount; i++)
            {
                dtG01.SelectedItems.Add(i);
            }
        }
        //--------------------------------------------------
        //ถ้าเปลี่ยน cbBranch
        private void cbBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on every selection change, including ones made in code. With unsaved edits and
            // a real change, the user must confirm with Yes. Otherwise the old branch is selected
            // again. That re-selection fires this handler once more, but the values then match, so
            // it does nothing.
            bool bGo = true;

            if (this.bIsSave == false)
            {
                if (m_lBranchNumber != Convert.ToInt32(cbBranch.SelectedValue))
                {
                    fWarningMessage fMessage = new fWarningMessage();
                    fMessage.lbHead.Text = "WARNING (คำเตือน)";
                    fMessage.lbMessage.Text = "มีการแก้ไขรายการตั้งเตือนสินค้าใกล้หมดของสาขา " + m_strBranchName + "\n"
                                            + "แล้วยังไม่ได้ทำการบันทึก" + "\n"
                                            + "คุณต้องการเปลี่ยนสาขาเป็น " + cbBranch.Text + "\n"
                                            + "โดยที่ไม่บันทึกข้อมูลของสาขาที่มีการแก้ไขอยู่ ใช่หรือไม่ ?";
                    fMessage.btOK.Text = "&Yes";
                    fMessage.btCancel.Text = "&No";
                    fMessage.m_bDefaultButton = 2;
                    //*********************************************
                    if (fMessage.ShowDialog() == DialogResult.OK)
                    {
                        //เอ้า . ทำต่อซี๊
                    }
                    else
                    {
                        bGo = false;
                    }
                }
            }
            if (bGo == false)
            {
                cbBranch.SelectedValue = (int)m_lBranchNumber;
                dtG01.Focus();
            }
            else
            {
                // A confirmed real change makes the new branch the working one and drops rows that
                // belonged to the old branch. The grid stays empty until the next search.
                if (m_lBranchNumber != Convert.ToInt32(cbBranch.SelectedValue))
                {
                    m_lBranchNumber = Convert.ToInt32(cbBranch.SelectedValue);
                    m_strBranchName = cbBranch.Text;
                    this.lbFocusBranch.Text = "สาขา : " + cbBranch.Text;

                    // Rows are cleared only when the grid has any. The edit state is reset either
                    // way, because the dropped edits can no longer be saved.
                    if (dtG01.RowCount > 0) ProductAlertDataSet.Tables["ProductAlert"].Rows.Clear();

                    this.bIsSave = true;
                    this.btSave.Visible = false;
                    m_idtG01ColMoveTo = -1;
                    m_idtG01RowMoveTo = -1;
                }
            }
        }
        //--------------------------------------------
        //เมื่อ Enter เข้ามา Focus ในตาราง
        private void dtG01_Enter(object sender, EventArgs e)
        {
            // Restores the focus frame that the Enter-move and end-edit handlers switch off.
            dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
        }
        //--------------------------------------------
        //เมื่อ Cell เลือกใหม่ 
        private void dtG01_CurrentCellChanged(object sender, EventArgs e)
        {
            // Landing on a read-only cell brings the focus frame back. Col is below 0 when no cell
            // is current, so that case is skipped.
            if (dtG01.Col >= 0)
            {
                if (dtG01.RootTable.Columns[dtG01.Col].EditType == Janus.Windows.GridEX.EditType.NoEdit)
                {
                    dtG01.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
                }
            }
        }
        //-------------------------------
        //เมื่อ ProductGroup เปลี่ยน แล้ว
        private void cbProductGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Restricts the brand list to brands related to the chosen group through myClass. The
            // sentinel row is added back first, then the previous brand is kept if it is still
            // listed, else the sentinel is chosen. Example: brand 7 selected and the new group
            // relates to brands 3 and 7, so 7 stays. Had it related only to 3, the selection falls
            // to "no brand".
            if (m_bDocbProductGroupSelectedIndexChanged == true)
            {
                long ProductGroupNumber = 0;
                long BrandNumber = 0;
                DataRow NewRow;
                DataRow[] SelectRow;

                this.Cursor = Cursors.WaitCursor;

                // Both IDs are read before the brand table is refilled, because refilling changes
                // the brand combo's selection.
                ProductGroupNumber = Convert.ToInt32(cbProductGroup.SelectedValue);
                BrandNumber = Convert.ToInt32(cbBrand.SelectedValue);

                // The brand list and selection change only when myClass reports true. Otherwise
                // they are left as they were.
                if (myClass.GetRelationsBrandAndProductGroup(ProductGroupNumber, BrandDataSet.Tables["Brand"]) == true)
                {
                    //****** เพิ่มแถวบนสุดสำหรับ None
                    NewRow = BrandDataSet.Tables["Brand"].NewRow();
                    NewRow["ID"] = 0;
                    NewRow["Name"] = tBrandName;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(NewRow, 0);
                    //******

                    SelectRow = BrandDataSet.Tables["Brand"].Select("ID = " + BrandNumber.ToString());
                    if (SelectRow.Length > 0)
                    {
                        cbBrand.SelectedValue = (int)BrandNumber;
                    }
                    else
                    {
                        // 0 is the ID of the "no brand" sentinel row.
                        cbBrand.SelectedValue = 0;
                    }
                }

                this.Cursor = Cursors.Default;
            }
        }
        //----------------------------------
        //เมื่อกดปุ่ม Mark Cancel (ทำเครื่องหมายยกเลิกรายการที่เลือก)
        private void btMarkCancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel and IsUpdate on every selected row, after a Yes to a question that
            // defaults to No. Declining clears tMessage, so no error box follows. The
            // strike-through and Save button appear when dtG01_FormattingRow redraws the rows.
            bool bGo = true;
            string tMessage = "";

            if (bGo == true)
            {
                if (dtG01.RowCount == 0)
                {
                    bGo = false;
                    tMessage = "กรุณาเลือกรายการที่ต้องการทำเครื่องหมายยกเลิก\nก่อนกดปุ่ม Mark Cancel (ทำเครื่องหมายว่ายกเลิก) !";
                }
            }
            if (bGo == true)
            {
                if (MessageBox.Show("คุณต้องทำเครื่องหมายยกเลิก จากรายการที่ได้เลือกไว้ ใช่หรือไม่?", "Mark Cancel?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                }
                else
                {
                    bGo = false;
                    tMessage = "";
                }
            }
            if (bGo == true)
            {
                // Each selected item is mapped to a table row through its grid RowIndex, so this
                // relies on the one-to-one grid and table row order.
                for (int i = 0; i < this.dtG01.SelectedItems.Count; i++)
                {
                    this.ProductAlertDataSet.Tables["ProductAlert"].Rows[this.dtG01.SelectedItems[i].GetRow().RowIndex]["IsUpdate"] = true;
                    this.ProductAlertDataSet.Tables["ProductAlert"].Rows[this.dtG01.SelectedItems[i].GetRow().RowIndex]["Cancel"] = true;
                }

                // AcceptChanges only resets the DataRow states. Save picks rows by the IsUpdate
                // column, not by row state, so the flags set above still get saved.
                this.ProductAlertDataSet.Tables["ProductAlert"].AcceptChanges();
                this.bIsSave = false;
            }
            //***************************
            if (bGo == false)
            {
                if (tMessage != "")
                {
                    MessageBox.Show(tMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //-----------------------------------
        //เมื่อกดปุ่ม UnMark Cancel (ยกเลิกเครื่องหมายยกเลิกของรายการที่เลือก)
        private void btUnMarkCancel_Click(object sender, EventArgs e)
        {
            // Mirror of btMarkCancel_Click: it sets Cancel to false and IsUpdate to true on the
            // selected rows, and Save then writes Status NULL for them.
            bool bGo = true;
            string tMessage = "";

            if (bGo == true)
            {
                if (dtG01.RowCount == 0)
                {
                    bGo = false;
                    tMessage = "กรุณาเลือกรายการที่ต้องการ ไม่ทำเครื่องหมายยกเลิก\nก่อนกดปุ่ม UnMark Cancel (ไม่ทำเครื่องหมายยกเลิก) !";
                }
            }
            if (bGo == true)
            {
                if (MessageBox.Show("คุณต้องที่จะ ไม่ทำเครื่องหมายยกเลิก จากรายการที่ได้เลือกไว้ ใช่หรือไม่?", "UnMark Cancel?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                }
                else
                {
                    bGo = false;
                    tMessage = "";
                }
            }
            if (bGo == true)
            {
                for (int i = 0; i < this.dtG01.SelectedItems.Count; i++)
                {
                    this.ProductAlertDataSet.Tables["ProductAlert"].Rows[this.dtG01.SelectedItems[i].GetRow().RowIndex]["IsUpdate"] = true;
                    this.ProductAlertDataSet.Tables["ProductAlert"].Rows[this.dtG01.SelectedItems[i].GetRow().RowIndex]["Cancel"] = false;
                }

                this.ProductAlertDataSet.Tables["ProductAlert"].AcceptChanges();
                this.bIsSave = false;
            }
            //***************************
            if (bGo == false)
            {
                if (tMessage != "")
                {
                    MessageBox.Show(tMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //------------------------------
        //เมื่อกดปุ่ม เพิ่ม / แก้ไข จาก Excel
        private void btAddEditFromExcelFile_Click(object sender, EventArgs e)
        {
            // The Excel import form gets this form as its parent plus the login and myClass. Its
            // branch comes from the combo's current selection rather than m_lBranchNumber; the two
            // match whenever no branch change is pending. The grid here is not reloaded after the
            // dialog closes.
            fProductAlertAddEditFromExcelFile fNew = new fProductAlertAddEditFromExcelFile();
            fNew.fParent = this;
            fNew.lLoginONumber = lLoginONumber;
            fNew.myClass = myClass;
            fNew.m_lBranchNumber = Convert.ToInt32(cbBranch.SelectedValue);
            fNew.m_strBranchName = cbBranch.Text;
            fNew.ShowDialog();
        }
    }
}
