/*
 * Records a new repair or warranty claim in a Windows form and saves it to SQL Server through
 * ADO.NET. The item can come from a serial lookup, a barcode or a product picker, and customer and
 * supplier come from their own picker forms. The serial lookup fills the product, owner, supplier
 * and warranty fields from a stock row, then walks back through earlier claims to show that unit's
 * history. The choices are kept in shared fields where 0 means nothing chosen, and the Enter-key
 * handlers move focus to the first one still missing. Load must run first: it builds the empty
 * history table from a schema query and the colour list with its placeholder row. btOK_Click then
 * validates and, in one transaction, assigns the bill number and ID, inserts the claim, advances
 * the bill counter in auto mode and, for a shop-owned item, moves one unit from Stock into
 * RepairStock, before adding the claim to fParent's grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;

namespace ZenviTra
{
	/// <summary>
	/// Intake form for one repair or warranty claim. myClass and fParent must be assigned by the
	/// caller before it is shown.
	/// </summary>
	public class fRepair : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before OK; a saved claim is appended to its Repair table and grid.
        /// </summary>
        public ZenviTra.fRepairDetail fParent;
        /// <summary>
        /// Must be set before the form loads; Load reads the connection string and settings from
        /// it.
        /// </summary>
        public ZenviTra.MyClass myClass;

        /// <summary>
        /// Text of the "no colour" placeholder row, which has ID 0.
        /// </summary>
        public const string tProductColorName = "- ไม่ระบุสี -";

        /// <summary>
        /// Stored as CONumber and UONumber on the claim and passed on to the picker forms.
        /// </summary>
        public long lLoginONumber = 0;
        
        #region Windows Forms Controls
        private System.Windows.Forms.Button btCustomer;
        public System.Windows.Forms.Label lbCustomerName;
        /// <summary>
        /// Holds the one Repair table that is bound to dtG01. Its columns come from the schema
        /// query in Load, and its rows are the history of the unit chosen in btSpecifySerial_Click,
        /// cleared on each new choice.
        /// </summary>
        private System.Data.DataSet RepairDataSet = new System.Data.DataSet();
        /// <summary>
        /// Index 0 is the customer's item and index 1 is the shop's. The index itself is saved as
        /// Repair.Type and drives every type-dependent check in btOK_Click.
        /// </summary>
        public System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btProduct;
        private System.Windows.Forms.Button btBarcode;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Button btSpecifySerial;
        public System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.Label lbSerialNumber;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbSymtom;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Required at save for both types. The serial picker fills it from the stock row's
        /// VoidSupplier, which may leave it empty.
        /// </summary>
        public System.Windows.Forms.TextBox tbVoidSupplier;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Required at save only for a customer's item. The serial picker fills it with an expiry
        /// text or with the row's own VoidShop text.
        /// </summary>
        public System.Windows.Forms.TextBox tbVoidShop;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Button btSupplier;
        public System.Windows.Forms.Label lbSupplierName;
        /// <summary>
        /// Shows the purchase date next to the supplier warranty after a serial pick, and only when
        /// the row has a supplier.
        /// </summary>
        private System.Windows.Forms.Label lbAfterVoidSupplier;
        /// <summary>
        /// Shows the sale date next to the shop warranty after a serial pick. btSpecifySerial_Click
        /// also uses it being non-empty as its test that a sale date was read.
        /// </summary>
        private System.Windows.Forms.Label lbAfterVoidShop;
        /// <summary>
        /// Read-only history grid. It is bound in Load and hidden unless serial use is on.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Label lbClaimDetail;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label lbClaimSN;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lbGroupName;
        public System.Windows.Forms.Label lbBrandName;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tbModel;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbAccessory;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Disabled and cleared while Auto is checked. In auto mode btOK_Click writes the generated
        /// code into it, and the duplicate check and the insert then read it from here.
        /// </summary>
        public System.Windows.Forms.TextBox tbBillNumber;
        /// <summary>
        /// Its Checked state, not iAutoInvoice, decides at save whether a number is generated and
        /// whether the counter is advanced.
        /// </summary>
        private System.Windows.Forms.CheckBox cbAutoInvoice;
        private System.Windows.Forms.Label lbBillNumberPre;
        /// <summary>
        /// Bound to ProductColorDataSet in Load. SelectedValue is the colour ID, and index 0 is the
        /// placeholder that is saved as NULL.
        /// </summary>
        public System.Windows.Forms.ComboBox cbProductColor;
        #endregion
        
        /// <summary>
        /// 0 means nothing chosen yet; the checks in btOK_Click depend on that.
        /// </summary>
        private long lCustomerNumber = 0;
        /// <summary>
        /// Same 0-means-unset rule as lCustomerNumber. btOK_Click refuses to save while
        /// lSupplierNumber or lPN is 0, whatever the type.
        /// </summary>
        private long lSupplierNumber = 0;
        private long lPN = 0;
        /// <summary>
        /// lGroupID and lBrandID are not validated and are not written to Repair. They only go into
        /// the row added to fParent's grid.
        /// </summary>
        private long lGroupID = 0;
        private long lBrandID = 0;

        /// <summary>
        /// 0 means a typed bill number, 1 means automatic. After Load it mirrors cbAutoInvoice.
        /// </summary>
        public int iAutoInvoice = 0;
        /// <summary>
        /// Colour list with the ID 0 placeholder at index 0.
        /// </summary>
        public DataSet ProductColorDataSet = new DataSet();

        #region Windows Forms Designer Default
        /// <summary>
        /// Not assigned in InitializeComponent, so Dispose finds it null unless other code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. Nothing reads myClass until Load, so the caller sets myClass,
		/// fParent and lLoginONumber between construction and showing the form.
		/// </summary>
		public fRepair()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

        /// <summary>
        /// Runs once when the form first loads. It reads the numbering default and hides the serial
        /// controls when serial use is off. Then, on one connection, it fetches the Repair schema
        /// for the history grid and then the colour list. Each query runs only while bRunning
        /// holds, and the message of the step that failed is shown at the end.
        /// </summary>
        private void fRepair_Load(object sender, System.EventArgs e)
        {
            // myClass must already be set here.
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            // One command object serves both queries by having its CommandText replaced. Each
            // SqlDataAdapter wraps it and uses the connection already opened below.
            SqlCommand Command = Conn.CreateCommand();
            SqlDataAdapter adapter;
            DataRow dr;

            // bRunning gates each later query, and strError keeps the message of the step that
            // failed. After a failure only the layout and checkbox setup still run before the
            // warning.
            bool bRunning = true;
            string strError = "";

            // Only lResult is used. dResult and strResult exist because GetDefaultProperty has
            // those out parameters.
            long lResult;
            decimal dResult;
            string strResult;

            // โหลดค่า Default
            cbType.SelectedIndex = 0;   // Default เป็น Type ของลูกค้า

            if (myClass.GetDefaultProperty("REPAIR010", out lResult, out dResult, out strResult))
            {
                // Any non-zero default turns auto numbering on. If the property cannot be read,
                // iAutoInvoice stays 0 and the bill number is typed by hand.
                iAutoInvoice = (int)lResult;
            }

            // tbSerialNumber is disabled as well as hidden. The Enter-key handlers test
            // tbSerialNumber.Enabled to skip it.
            if (myClass.bCanUseSerial == false)
            {
                // ถ้าเป็นกรณี ไม่ใช้ Serial ก็ซ่อน ปุ่ม Specify Serial ไป
                btSpecifySerial.Visible = false;
                lbSerialNumber.Visible = false;
                tbSerialNumber.Enabled = false;
                tbSerialNumber.Visible = false;

                // The colour combo is hidden along with the serial controls, because this code
                // picks a colour only from the serial picker and from a shop item's serial check.
                cbProductColor.Visible = false;
            }
                    
            // The wait cursor covers both queries and is reset right after Conn.Close below.
            this.Cursor = Cursors.WaitCursor;
            Conn.Open();
            
            // โหลดข้อมูล Items
            if (bRunning)
            {
                // สร้างตาราง Items สำหรับโหมด New
                Command.CommandText = "SELECT TOP 1" +
                    " RTRIM(Branch.BranchName) AS 'BranchName'" +
                    ",Repair.ID" +
                    ",Repair.DateStart" +
                    ",Repair.PN" +
                    ",RTRIM(Product1.Name) AS 'ProductName'" +
                    ",RTRIM(Repair.SN) AS 'SN'" +
                    ",Repair.DateReturn" +
                    ",RTRIM(Product2.Name) AS 'ReturnProductName'" +
                    ",RTRIM(Repair.SNReturn) AS 'SNReturn'" +
                    ",RTRIM(Repair.VoidSupplier) AS 'VoidSupplier'" +
                    ",RTRIM(Repair.VoidShop) AS 'VoidShop'" +
                    ",RTRIM(Customer.Name) AS 'CustomerName'" +
                    ",RTRIM(Customer.Tel) AS 'CustomerTel'" +
                    ",RTRIM(Customer.Mobile) AS 'CustomerMobile'" +
                    ",RTRIM(Supplier.Name) AS 'SupplierName'" +
                    ",RTRIM(Repair.Symtom) AS 'Symtom'" +
                    ",RTRIM(Repair.Comment) AS 'Comment'" +
                    ",RTRIM(COff.Name) AS 'COName'" +
                    ",Repair.CTime" +
                    ",RTRIM(UOff.Name) AS 'UOName'" +
                    ",Repair.UTime" +

                    " FROM Repair LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber" +
                    " LEFT OUTER JOIN Product AS Product1 ON Repair.PN = Product1.PN" +
                    " LEFT OUTER JOIN Product AS Product2 ON Repair.PNReturn = Product2.PN" +
                    " LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber" +
                    " LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber" +
                    " LEFT OUTER JOIN Officer COff ON Repair.CONumber = COff.OfficerNumber" +
                    " LEFT OUTER JOIN Officer UOff ON Repair.UONumber = UOff.OfficerNumber" +
                    " ";
                try
                {
                    // Fill finds Conn already open, so it uses that connection and leaves it open
                    // for the colour query.
                    adapter = new SqlDataAdapter();
                    adapter.SelectCommand = Command;

                    RepairDataSet.Clear();
                    // TOP 1 with no WHERE is used only to obtain the column names and types; the
                    // rows are cleared right after. RetrieveStructure, the three grid helpers and
                    // the history rows built in btSpecifySerial_Click all depend on these aliases,
                    // so they must stay in step.
                    adapter.Fill(RepairDataSet, "Repair");

                    adapter.Dispose();
                    RepairDataSet.Tables["Repair"].Rows.Clear();

                    // The grid is bound before RetrieveStructure so its columns are generated from
                    // this table. The helpers that follow look columns up by name and need them to
                    // exist.
                    dtG01.SetDataBinding(RepairDataSet, "Repair");

                    // Change Grid Format
                    dtG01.RetrieveStructure();
                    ChangeGridFormat();
                    HideGridColumn();
                    ChangeColumnCaption();
                    // Sizing the empty grid here sets widths before any data exists.
                    // btSpecifySerial_Click sizes the columns again after it adds history rows.
                    dtG01.AutoSizeColumns();

                    // This shows 0 at this point because the rows were just cleared.
                    // btSpecifySerial_Click writes the same label after it fills the history.
                    lbNumberItems.Text = RepairDataSet.Tables["Repair"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception ex)
                {
                    // A failure here leaves bRunning false. That skips the colour list and shows
                    // ex.Message at the end of Load.
                    bRunning = false;
                    strError = ex.Message;
                }
            }
            
            // โหลดสีสินค้า
            if (bRunning)
            {
                try
                {
                    // Name is RTRIM'd and aliased back to Name, which is the column that
                    // DisplayMember below refers to.
                    Command.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor ORDER BY ProductColor.Name ASC ";

                    adapter = new SqlDataAdapter();
                    adapter.SelectCommand = Command;

                    ProductColorDataSet.Clear();
                    adapter.Fill(ProductColorDataSet, "ProductColor");

                    adapter.Dispose();

                    // 11/07/2549 เพิ่มการเลือก None ในสี
                    dr = ProductColorDataSet.Tables["ProductColor"].NewRow();
                    // SelectedValue = 0 elsewhere selects this row. This matters because
                    // btOK_Click maps a NULL stock colour to 0 before it sets SelectedValue.
                    dr["ID"] = 0;
                    dr["Name"] = fRepair.tProductColorName;
                    // InsertAt(0) rather than Rows.Add keeps the placeholder first, ahead of the
                    // name-sorted colours. Index 0 is what btOK_Click treats as "no colour" and
                    // stores as NULL.
                    ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(dr, 0);

                    // ValueMember and DisplayMember are set before DataSource, so the list binds
                    // with the right columns from the start.
                    cbProductColor.ValueMember = "ID";
                    cbProductColor.DisplayMember = "Name";
                    cbProductColor.DataSource = ProductColorDataSet.Tables["ProductColor"];

                    cbProductColor.SelectedIndex = 0;   // Default
                }
                catch (Exception ex)
                {
                    bRunning = false;
                    strError = ex.Message;
                }
            }

            // Closed here after both queries, whether or not one failed, because each catch only
            // records the error and lets Load go on.
            Conn.Close();
            this.Cursor = Cursors.Default;

            // The history label, count and grid are hidden in the designer and shown only in
            // serial mode.
            if (myClass.bCanUseSerial == true)
            {
                lbClaimDetail.Visible = true;
                lbClaimSN.Visible = true;
                lbNumberItems.Visible = true;
                dtG01.Visible = true;
            }
            else
            {
                // Centres the form vertically in the primary screen's working area, using the
                // height the form has after the assignment. Example: a 1040-pixel working area and
                // a 390-pixel form give Top = (1040 − 390) / 2 = 325.
                int iScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                this.Height = 390;
                this.Top = (int)((Convert.ToDouble(iScreenHeight) - Convert.ToDouble(this.Height)) / 2);
            }

            //*** สำคัญ ตรงนี้เป็นการเลือก Auto Invoice หรือ ไม่ใช้ Auto เมื่อโหลดฟอร์ม เริ่มแรก
            if (iAutoInvoice == 0)
            {
                // Unchecked is also the designer default, so this assignment fires no
                // CheckedChanged, and tbBillNumber keeps its designer state, which is enabled.
                cbAutoInvoice.Checked = false;
            }
            else            
            {
                // Checking fires cbAutoInvoice_CheckedChanged, which sets iAutoInvoice to 1 and
                // clears and disables tbBillNumber. Example: a stored default of 2 enters this
                // branch and leaves iAutoInvoice at 1.
                cbAutoInvoice.Checked = true;
            }

            // The error is shown after setup, so the form still opens. A failed schema query also
            // skips loading the colour list.
            if (bRunning == false)
            {
                MessageBox.Show(strError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }            
        }

        /// <summary>
        /// 27 is the Escape key code. Handling it at form level closes the form from any control.
        /// Returning true keeps the key from the focused control, and Close on a modal form leaves
        /// DialogResult as Cancel. Other keys go to the base so mnemonics and Enter still work.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape ปิดฟอร์ม
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #region Function เกี่ยวกับ Grid
        /// <summary>
        /// Must run after RetrieveStructure. It formats each grid column by the CLR type of the
        /// matching table column.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type t;
            // Walks the table's columns, not the grid's, and looks each one up by name in
            // RootTable. Columns of any other type, such as String, keep the grid's default format
            // and alignment.
            foreach (DataColumn dc in this.RepairDataSet.Tables["Repair"].Columns)
            {
                t = dc.DataType;
                // Type.GetType with the full name returns the same Type object as typeof, so ==
                // here is an identity comparison.
                if (t == System.Type.GetType("System.Int16") ||
                    t == System.Type.GetType("System.Int32") ||
                    t == System.Type.GetType("System.Int64"))
                {
                    // ถ้าเป็น Int ให้แสดงผลโดยการแยก Comma และ ไม่มีทศนิยม
                    // ถ้าเป็น Int ให้จัดชิดขวา ตามค่าเริ่มต้นของ Windows
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (t == System.Type.GetType("System.Decimal"))
                {
                    // ถ้าเป็น Decimal ให้แสดงผลโดยการแยก Comma
                    // และ แสดงผลหลังจุดทศนิยม ตาม Config ของแต่ละเครื่อง
                    // ถ้าเป็น Decimal ให้จัดชิดขวา ตามค่าเริ่มต้นของ Windows
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }                
                else if (t == System.Type.GetType("System.DateTime"))
                {
                    // ถ้าเป็น DateTime ให้แสดงผล วัน เดือน ปี
                    // ให้จัดกึ่งกลาง
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy";
                    // Shows the date with the month name in the current culture and no time. CTime
                    // and UTime therefore show no time of day in the grid, even though the values
                    // carry one.
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// PN stays in the table because history rows fill it, but it is not shown.
        /// </summary>
        private void HideGridColumn()
        {
            dtG01.RootTable.Columns["PN"].Visible = false;
        }
        /// <summary>
        /// The names must equal the aliases in the SELECT. A column missing from the query fails
        /// the lookup here.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา";
            dtG01.RootTable.Columns["ID"].Caption = "เลขที่ใบรับซ่อม";
            dtG01.RootTable.Columns["DateStart"].Caption = "วันที่รับซ่อม";

            // Captions change only the header text. Code in this form still reads and writes these
            // columns by their alias names.
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้าที่รับซ่อม";
            dtG01.RootTable.Columns["SN"].Caption = "Serial ที่รับซ่อม";
            dtG01.RootTable.Columns["DateReturn"].Caption = "วันที่คืนของให้ลูกค้า";

            dtG01.RootTable.Columns["ReturnProductName"].Caption = "ชื่อสินค้าที่ส่งคืนให้ลูกค้า/ร้าน";
            dtG01.RootTable.Columns["SNReturn"].Caption = "Serial ที่ส่งคืนให้ลูกค้า/ร้าน";
            dtG01.RootTable.Columns["VoidSupplier"].Caption = "ประกันผู้จำหน่าย";
            dtG01.RootTable.Columns["VoidShop"].Caption = "ประกันร้าน";
            dtG01.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
            dtG01.RootTable.Columns["CustomerTel"].Caption = "เบอร์โทรลูกค้า";
            dtG01.RootTable.Columns["CustomerMobile"].Caption = "เบอร์มือถือลูกค้า";
            dtG01.RootTable.Columns["SupplierName"].Caption = "ชื่อผู้จำหน่าย";
            dtG01.RootTable.Columns["Symtom"].Caption = "อาการเสีย";

            dtG01.RootTable.Columns["Comment"].Caption = "หมายเหตุ (Comment)";
            dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
            dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
            dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtG01.RootTable.Columns["UTime"].Caption = "Update Time";
        }
        #endregion

        /// <summary>
        /// The designer also sets DialogResult to Cancel on this button, so a modal caller gets
        /// Cancel. The form still closes itself here explicitly.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region btSpecifySerial_Click ส่วนของการระบุ Serial Number
        /// <summary>
        /// Opens fRepairAddBarcodeSN in mode 1 and takes the selected stock row. From it, it fills
        /// type, product, group, brand, serial, colour, customer, supplier and both warranty
        /// fields, then rebuilds the history grid from the row's RepairID. If the picker is
        /// cancelled, nothing changes and focus returns to cbType.
        /// </summary>
        private void btSpecifySerial_Click(object sender, System.EventArgs e)
        {
            fRepairAddBarcodeSN f = new fRepairAddBarcodeSN();
            DataRow dr = null;

            // These locals start at the current time only so they are assigned. Each date is read
            // after being set from the row, and dateSell's later use is guarded by the
            // lbAfterVoidShop test.
            long lType = 0;
            DateTime dateSell = System.DateTime.Now;
            DateTime dateExpire = System.DateTime.Now;
            DateTime dateBuy = System.DateTime.Now;
            long lRepairID = 0;
            long lRepairBranch = 0;

            // Mode 1 is used here and mode 0 in btBarcode_Click. This handler reads the picker's
            // ProductDataSet and selected grid row, while btBarcode_Click reads only its text box.
            f.iMode = 1;
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The selected row is mapped to a row of the child form's ProductDataSet through
                // the grid row's RowIndex.
                dr = f.ProductDataSet.Tables["Product"].Rows[f.dtGProduct.GetRow(f.m_iSelectRow).RowIndex];

                // BranchNumber, Type, PN, GroupID, BrandID, SupplierNumber and, for customer rows,
                // CustomerNumber go through Convert.ToInt32, which throws on DBNull. The picker's
                // row must have them filled.
                lRepairBranch = Convert.ToInt32(dr["BranchNumber"]);
                lType = Convert.ToInt32(dr["Type"]);
                // The row's Type is used directly as the cbType index: 0 for the customer's item,
                // 1 for the shop's, matching the designer's item order. The assignment fires
                // cbType_SelectedIndexChanged, which enables or disables btCustomer.
                cbType.SelectedIndex = Convert.ToInt32(lType);
                // Product, group and brand IDs and names are replaced together. These are the same
                // three pairs that btProduct_Click and btBarcode_Click set, so the IDs match the
                // names shown.
                lPN = Convert.ToInt32(dr["PN"]);
                lbProductName.Text = Convert.ToString(dr["ProductName"]).TrimEnd();
                lGroupID = Convert.ToInt32(dr["GroupID"]);
                lbGroupName.Text = Convert.ToString(dr["GroupName"]).TrimEnd();
                lBrandID = Convert.ToInt32(dr["BrandID"]);
                lbBrandName.Text = Convert.ToString(dr["BrandName"]).TrimEnd();
                // The serial is taken from what was typed in the picker, not from a column of the
                // selected row.
                tbSerialNumber.Text = f.tbBarcodeSN.Text;

                // 11/07/2549
                if (dr.IsNull("ProductColorID") == false)
                {
                    // A NULL ProductColorID falls back to the placeholder at index 0.
                    cbProductColor.SelectedValue = Convert.ToInt32(dr["ProductColorID"]);
                }
                else
                {
                    cbProductColor.SelectedIndex = 0;   // ไม่ระบุสี
                }

                // Only customer-owned rows carry a customer. A shop item clears it, so the save
                // stores CustomerNumber 0.
                if (lType == 0)
                {
                    lCustomerNumber = Convert.ToInt32(dr["CustomerNumber"]);
                    lbCustomerName.Text = Convert.ToString(dr["CustomerName"]).TrimEnd();
                }
                else
                {
                    lCustomerNumber = 0;
                    lbCustomerName.Text = "";
                }

                // The supplier is taken for both types, unlike the customer, which is kept only
                // for a customer's item.
                lSupplierNumber = Convert.ToInt32(dr["SupplierNumber"]);
                lbSupplierName.Text = Convert.ToString(dr["SupplierName"]).TrimEnd();

                // Check Void Shop
                if (dr["SellDate"] != System.DBNull.Value)
                {
                    // ToShortDateString follows the current culture's short date pattern, while
                    // the expiry text below uses a fixed dd/MM/yyyy.
                    dateSell = Convert.ToDateTime(dr["SellDate"]);
                    lbAfterVoidShop.Text = "ขายไปวันที่ " + dateSell.ToShortDateString();
                }
                else
                {
                    lbAfterVoidShop.Text = "";
                }
                // Cleared first so a previous pick's warranty text does not remain when this row
                // has neither an expiry date nor a VoidShop text.
                tbVoidShop.Text = "";
                if (dr["ExpireDate"] != System.DBNull.Value)
                {
                    dateExpire = Convert.ToDateTime(dr["ExpireDate"]);
                    // A non-empty lbAfterVoidShop stands in for "SellDate was present". Without
                    // it, dateSell would still be DateTime.Now from its initialiser.
                    if (lbAfterVoidShop.Text != "")
                    {
                        // Compares calendar days only and ignores the time. A sale and expiry on
                        // the same day give no text; different days give "Expire dd/MM/yyyy".
                        if (dateSell.Day != dateExpire.Day ||
                            dateSell.Month != dateExpire.Month ||
                            dateSell.Year != dateExpire.Year)
                        {
                            tbVoidShop.Text = "Expire " + 
                                dateExpire.ToString("dd/MM/yyyy");
                        }
                    }
                }
                // A non-blank VoidShop text from the row replaces the Expire text.
                if (dr["VoidShop"] != System.DBNull.Value)
                {
                    if (Convert.ToString(dr["VoidShop"]).TrimEnd() != "")
                    {
                        tbVoidShop.Text = Convert.ToString(dr["VoidShop"]).TrimEnd();
                    }
                }

                // Check Void Supplier
                lbAfterVoidSupplier.Text = "";
                if (dr["BuyDate"] != System.DBNull.Value)
                {
                    dateBuy = Convert.ToDateTime(dr["BuyDate"]);
                    // The purchase date is shown only when the row has a supplier.
                    if (Convert.ToInt32(dr["SupplierNumber"]) != 0)
                    {
                        lbAfterVoidSupplier.Text = "ซื้อมาวันที่ " + dateBuy.ToShortDateString();
                    }
                }
                else
                {
                    lbAfterVoidSupplier.Text = "";
                }
                // Always copied, unlike VoidShop. Convert.ToString turns a NULL into an empty
                // string, and btOK_Click then asks for this field before it will save.
                tbVoidSupplier.Text = Convert.ToString(dr["VoidSupplier"]).TrimEnd();



                // A NULL RepairID becomes 0, which skips the history search entirely.
                if (dr["RepairID"] != System.DBNull.Value)
                {
                    lRepairID = Convert.ToInt32(dr["RepairID"]);
                }
                else
                {
                    lRepairID = 0;
                }

                // Search Repair History of this item
                if (lType == 0)
                {
                    // The serial caption is set only for a customer's item. A shop item whose row
                    // has a RepairID still gets its history loaded, just without this caption.
                    lbClaimSN.Text = "Serial Number = " + tbSerialNumber.Text;
                }
                else
                {
                    lbClaimSN.Text = "";
                }
                // Cleared before the lookup, so an earlier selection's history does not linger
                // when this item has none.
                RepairDataSet.Tables["Repair"].Rows.Clear();
                dtG01.AutoSizeColumns();
                if (lRepairID > 0)
                {
                    // A separate connection is opened for the history. It serves the first query
                    // and every pass of the chain loop, with one reader open at a time.
                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Command = Conn.CreateCommand();
                    SqlDataReader rd;

                    int iOrd = 0;
                    bool bRunning = true;

                    // These two carry the PN and serial of the row added last, and they are the
                    // search key for the next pass of the loop.
                    long lOldPN = 0;
                    string strOldSN = "";

                    // Starts at the current time only so it is assigned. The starting claim's
                    // CTime replaces it before the loop can use it, and if no starting claim is
                    // found the loop stops first.
                    DateTime passDate = System.DateTime.Now;

                    this.Cursor = Cursors.WaitCursor;
                    Conn.Open();

                    // Uses the same column list as the schema query in Load, narrowed to the one
                    // claim named by the row's branch and RepairID.
                    Command.CommandText = "SELECT TOP 1" +
                        " RTRIM(Branch.BranchName) AS 'BranchName'" +
                        ",Repair.ID" +
                        ",Repair.DateStart" +
                        ",Repair.PN" +
                        ",RTRIM(Product1.Name) AS 'ProductName'" +
                        ",RTRIM(Repair.SN) AS 'SN'" +
                        ",Repair.DateReturn" +
                        ",RTRIM(Product2.Name) AS 'ReturnProductName'" +
                        ",RTRIM(Repair.SNReturn) AS 'SNReturn'" +
                        ",RTRIM(Repair.VoidSupplier) AS 'VoidSupplier'" +
                        ",RTRIM(Repair.VoidShop) AS 'VoidShop'" +
                        ",RTRIM(Customer.Name) AS 'CustomerName'" +
                        ",RTRIM(Customer.Tel) AS 'CustomerTel'" +
                        ",RTRIM(Customer.Mobile) AS 'CustomerMobile'" +
                        ",RTRIM(Supplier.Name) AS 'SupplierName'" +
                        ",RTRIM(Repair.Symtom) AS 'Symtom'" +
                        ",RTRIM(Repair.Comment) AS 'Comment'" +
                        ",RTRIM(COff.Name) AS 'COName'" +
                        ",Repair.CTime" +
                        ",RTRIM(UOff.Name) AS 'UOName'" +
                        ",Repair.UTime" +

                        " FROM Repair LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber" +
                        " LEFT OUTER JOIN Product AS Product1 ON Repair.PN = Product1.PN" +
                        " LEFT OUTER JOIN Product AS Product2 ON Repair.PNReturn = Product2.PN" +
                        " LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber" +
                        " LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber" +
                        " LEFT OUTER JOIN Officer COff ON Repair.CONumber = COff.OfficerNumber" +
                        " LEFT OUTER JOIN Officer UOff ON Repair.UONumber = UOff.OfficerNumber" +

                        " WHERE Repair.Branch = " + lRepairBranch.ToString() +
                        " AND Repair.ID = " + lRepairID.ToString();
                    // lRepairBranch comes from the selected stock row, so the history can start at
                    // a claim made in another branch. The chain queries below have no branch
                    // filter.
                    rd = Command.ExecuteReader();
                    // When no claim matches, the table stays empty, strOldSN stays empty, and the
                    // loop below stops on its first check.
                    if (rd.HasRows == true)
                    {
                        if (rd.Read())
                        {
                            dr = RepairDataSet.Tables["Repair"].NewRow();

                            iOrd = rd.GetOrdinal("BranchName");
                            // BranchName, ID, PN, COName, CTime, UOName and UTime are read without
                            // a null test, so the matched claim must have them. The other columns
                            // are left DBNull in the row when they are NULL.
                            dr["BranchName"] = rd.GetString(iOrd).TrimEnd();
                            iOrd = rd.GetOrdinal("ID");
                            dr["ID"] = rd.GetInt32(iOrd);
                            iOrd = rd.GetOrdinal("DateStart");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["DateStart"] = rd.GetDateTime(iOrd);
                            }
                            iOrd = rd.GetOrdinal("ProductName");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["ProductName"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("PN");
                            lOldPN = rd.GetInt32(iOrd);
                            dr["PN"] = lOldPN;
                            iOrd = rd.GetOrdinal("SN");
                            // Reset before the test, so a starting claim with a NULL serial stops
                            // the chain at the first loop check.
                            strOldSN = "";
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                strOldSN = rd.GetString(iOrd).TrimEnd();
                                dr["SN"] = strOldSN;
                            }
                            iOrd = rd.GetOrdinal("DateReturn");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["DateReturn"] = rd.GetDateTime(iOrd);
                            }
                            iOrd = rd.GetOrdinal("ReturnProductName");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["ReturnProductName"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("SNReturn");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["SNReturn"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("VoidSupplier");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["VoidSupplier"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("VoidShop");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["VoidShop"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("CustomerName");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["CustomerName"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("CustomerTel");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["CustomerTel"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("CustomerMobile");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["CustomerMobile"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("SupplierName");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["SupplierName"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("Symtom");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["Symtom"] = rd.GetString(iOrd).TrimEnd();
                            }

                            iOrd = rd.GetOrdinal("Comment");
                            if (rd.IsDBNull(iOrd) == false)
                            {
                                dr["Comment"] = rd.GetString(iOrd).TrimEnd();
                            }
                            iOrd = rd.GetOrdinal("COName");
                            dr["COName"] = rd.GetString(iOrd).TrimEnd();
                            iOrd = rd.GetOrdinal("CTime");
                            // passDate starts at the shown claim's creation time, so the chain can
                            // only reach claims created before it.
                            passDate = rd.GetDateTime(iOrd);
                            dr["CTime"] = passDate;
                            iOrd = rd.GetOrdinal("UOName");
                            dr["UOName"] = rd.GetString(iOrd).TrimEnd();
                            iOrd = rd.GetOrdinal("UTime");
                            dr["UTime"] = rd.GetDateTime(iOrd);

                            // The starting claim is added first, so the grid lists it above the
                            // earlier claims the loop finds.
                            RepairDataSet.Tables["Repair"].Rows.Add(dr);
                        }
                    }
                    // Closed before the loop because each pass runs a new reader on the same
                    // connection, which allows only one open reader.
                    rd.Close();

                    // Walks the claim chain backwards. Each pass finds the latest earlier customer
                    // claim that returned the current row's PN and serial, adds it, then continues
                    // from that claim's own PN and serial. Each match must have a CTime strictly
                    // before passDate, and passDate then moves to the match's CTime, so the times
                    // keep falling and the loop ends. It also ends when a claim has no serial or
                    // nothing earlier matches. Example: the shown claim is for serial B, and an
                    // earlier claim on serial A returned serial B, so that claim is added next and
                    // the search goes on for a claim that returned A.
                    while (bRunning)
                    {
                        if (strOldSN == "")
                        {
                            bRunning = false;
                        }

                        if (bRunning)
                        {
                            Command.Parameters.Clear();
                            // The column list and aliases repeat the schema query from Load,
                            // because each hit becomes a row of that table. Only rows with a NULL
                            // Status and Type 0 are followed. TOP 1 with ORDER BY DateReturn DESC
                            // takes the most recent return when several match. The time literal is
                            // written month-day-year hour:minute:second.milliseconds, and "#000"
                            // always gives three millisecond digits, so 7 ms becomes .007.
                            // DateTime.Year is Gregorian under any thread culture.
                            Command.CommandText = "SELECT TOP 1" +
                                " RTRIM(Branch.BranchName) AS 'BranchName'" +
                                ",Repair.ID" +
                                ",Repair.DateStart" +
                                ",Repair.PN" +
                                ",RTRIM(Product1.Name) AS 'ProductName'" +
                                ",RTRIM(Repair.SN) AS 'SN'" +
                                ",Repair.DateReturn" +
                                ",RTRIM(Product2.Name) AS 'ReturnProductName'" +
                                ",RTRIM(Repair.SNReturn) AS 'SNReturn'" +
                                ",RTRIM(Repair.VoidSupplier) AS 'VoidSupplier'" +
                                ",RTRIM(Repair.VoidShop) AS 'VoidShop'" +
                                ",RTRIM(Customer.Name) AS 'CustomerName'" +
                                ",RTRIM(Customer.Tel) AS 'CustomerTel'" +
                                ",RTRIM(Customer.Mobile) AS 'CustomerMobile'" +
                                ",RTRIM(Supplier.Name) AS 'SupplierName'" +
                                ",RTRIM(Repair.Symtom) AS 'Symtom'" +
                                ",RTRIM(Repair.Comment) AS 'Comment'" +
                                ",RTRIM(COff.Name) AS 'COName'" +
                                ",Repair.CTime" +
                                ",RTRIM(UOff.Name) AS 'UOName'" +
                                ",Repair.UTime" +

                                " FROM Repair LEFT OUTER JOIN Branch ON Repair.Branch = Branch.BranchNumber" +
                                " LEFT OUTER JOIN Product AS Product1 ON Repair.PN = Product1.PN" +
                                " LEFT OUTER JOIN Product AS Product2 ON Repair.PNReturn = Product2.PN" +
                                " LEFT OUTER JOIN Customer ON Repair.CustomerNumber = Customer.CustomerNumber" +
                                " LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber" +
                                " LEFT OUTER JOIN Officer COff ON Repair.CONumber = COff.OfficerNumber" +
                                " LEFT OUTER JOIN Officer UOff ON Repair.UONumber = UOff.OfficerNumber" +

                                " WHERE Repair.PNReturn = " + lOldPN.ToString() +
                                " AND Repair.SNReturn = @SNReturn" +
                                " AND Repair.Status IS NULL" +
                                " AND Repair.Type = 0" +
                                " AND Repair.CTime < '" +
                                passDate.Month.ToString() + "-" +
                                passDate.Day.ToString() + "-" +
                                passDate.Year.ToString() + " " +
                                passDate.Hour.ToString() + ":" +
                                passDate.Minute.ToString() + ":" +
                                passDate.Second.ToString() + "." +
                                passDate.Millisecond.ToString("#000") + "'" +
                                " ORDER BY Repair.DateReturn DESC";
                            // Re-added on every pass because Parameters was cleared just above.
                            Command.Parameters.AddWithValue("@SNReturn", strOldSN);
                            rd = Command.ExecuteReader();
                            if (rd.HasRows == true)
                            {
                                if (rd.Read())
                                    dr = RepairDataSet.Tables["Repair"].NewRow();

                                iOrd = rd.GetOrdinal("BranchName");
                                dr["BranchName"] = rd.GetString(iOrd).TrimEnd();
                                iOrd = rd.GetOrdinal("ID");
                                dr["ID"] = rd.GetInt32(iOrd);
                                iOrd = rd.GetOrdinal("DateStart");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["DateStart"] = rd.GetDateTime(iOrd);
                                }
                                iOrd = rd.GetOrdinal("ProductName");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["ProductName"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("PN");
                                // Replacing lOldPN and strOldSN with this claim's PN and serial
                                // moves the search one step back. The next pass looks for a claim
                                // that returned this PN and serial.
                                lOldPN = rd.GetInt32(iOrd);
                                dr["PN"] = lOldPN;
                                iOrd = rd.GetOrdinal("SN");
                                strOldSN = "";
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    strOldSN = rd.GetString(iOrd).TrimEnd();
                                    dr["SN"] = strOldSN;
                                }
                                iOrd = rd.GetOrdinal("DateReturn");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["DateReturn"] = rd.GetDateTime(iOrd);
                                }
                                iOrd = rd.GetOrdinal("ReturnProductName");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["ReturnProductName"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("SNReturn");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["SNReturn"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("VoidSupplier");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["VoidSupplier"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("VoidShop");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["VoidShop"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("CustomerName");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["CustomerName"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("CustomerTel");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["CustomerTel"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("CustomerMobile");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["CustomerMobile"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("SupplierName");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["SupplierName"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("Symtom");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["Symtom"] = rd.GetString(iOrd).TrimEnd();
                                }

                                iOrd = rd.GetOrdinal("Comment");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dr["Comment"] = rd.GetString(iOrd).TrimEnd();
                                }
                                iOrd = rd.GetOrdinal("COName");
                                dr["COName"] = rd.GetString(iOrd).TrimEnd();
                                iOrd = rd.GetOrdinal("CTime");
                                passDate = rd.GetDateTime(iOrd);
                                dr["CTime"] = passDate;
                                iOrd = rd.GetOrdinal("UOName");
                                dr["UOName"] = rd.GetString(iOrd).TrimEnd();
                                iOrd = rd.GetOrdinal("UTime");
                                dr["UTime"] = rd.GetDateTime(iOrd);

                                RepairDataSet.Tables["Repair"].Rows.Add(dr);
                            }
                            else
                            {
                                // When nothing earlier matches, the loop ends. The rows added so
                                // far stay in the grid, newest first by creation time.
                                bRunning = false;
                            }
                            rd.Close();
                        }
                    }

                    // Closed after the last pass, whether the loop ended on a missing serial or on
                    // a failed search.
                    Conn.Close();
                    this.Cursor = Cursors.Default;
                    dtG01.AutoSizeColumns();
                    // The count includes the starting claim. Example: a claim with two earlier
                    // links in its chain shows 3.
                    lbNumberItems.Text = RepairDataSet.Tables["Repair"].Rows.Count.ToString() + " รายการ";
                }
                // After any pick, focus moves to the model field, whether or not history was
                // found.
                tbModel.Focus();
            }
            else
            {
                // Cancelling the picker leaves every field as it was.
                cbType.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Focus is set in Shown, not Load, because a control cannot take focus before the form is
        /// visible.
        /// </summary>
        private void fRepair_Shown(object sender, System.EventArgs e)
        {
            if (myClass.bCanUseSerial == true)
            {
                // ให้ริ่มเริ่มเลือกสินค้าของบริษัท
                btSpecifySerial.Focus();
            }
            else
            {
                // ให้ริ่มเริ่มเลือกกรณี ไม่ใช้ Serial
                cbType.Focus();
            }
        }

        #region cbType Controls Function
        /// <summary>
        /// Enter jumps to the first thing still missing, in order: bill number, customer, supplier,
        /// product, model. tbBillNumber is disabled in auto mode and btCustomer for shop items, so
        /// those are skipped.
        /// </summary>
        private void cbType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // cbType
            if (e.KeyChar == (char)13)
            {
                if (tbBillNumber.Enabled == true)
                {
                    tbBillNumber.Focus();
                }
                else if (btCustomer.Enabled == true && lCustomerNumber == 0)
                {
                    btCustomer.Focus();
                }
                else if (lSupplierNumber == 0)
                {
                    btSupplier.Focus();
                }
                else if (lPN == 0)
                {
                    btProduct.Focus();
                }
                else
                {
                    tbModel.Focus();
                }
            }
        }
        #endregion

        #region btCustomer_Click ส่วนของการระบุข้อมูลลูกค้า
        /// <summary>
        /// Focus moves on even when the picker is cancelled, using the same order without the
        /// customer step.
        /// </summary>
        private void btCustomer_Click(object sender, System.EventArgs e)
        {
            // The picker gets the shared myClass and login number. Only sCustomerNumber and sName
            // are read back, and only when it returns OK.
            ZenviTra.fCustomer f = new fCustomer();

            f.iMode = 1;
            f.WindowState = FormWindowState.Normal;
            f.lLoginONumber = this.lLoginONumber;
            f.myClass = this.myClass;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The picker returns the number as text. 0 means "no customer" and is what
                // btOK_Click checks.
                lCustomerNumber = Convert.ToInt32(f.sCustomerNumber);
                lbCustomerName.Text = f.sName;
            }
            if (lSupplierNumber == 0)
            {
                btSupplier.Focus();
            }
            else if (lPN == 0)
            {
                btProduct.Focus();
            }
            else
            {
                tbModel.Focus();
            }
        }
        #endregion

        #region btSupplier_Click ส่วนของการระบุข้อมูลผู้จำหน่าย
        /// <summary>
        /// Same pattern as btCustomer_Click. On OK it stores the picked supplier number and name,
        /// and focus then moves to product or model whether or not a supplier was picked.
        /// </summary>
        private void btSupplier_Click(object sender, System.EventArgs e)
        {
            ZenviTra.fSupplier f = new fSupplier();

            f.iMode = 1;
            f.WindowState = FormWindowState.Normal;
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // sSupplierNumber is text, so Convert.ToInt32 parses it. A result of 0 leaves the
                // supplier unset, and btOK_Click then refuses the save.
                lSupplierNumber = Convert.ToInt32(f.sSupplierNumber);
                lbSupplierName.Text = f.sName;
            }
            if (lPN == 0)
            {
                btProduct.Focus();
            }
            else
            {
                tbModel.Focus();
            }
        }
        #endregion

        #region btProduct_Click ส่วนของการระบุสินค้าที่ต้องการรับซ่อม
        /// <summary>
        /// Sets only product, group and brand. Unlike the serial path, it leaves customer, supplier
        /// and warranty fields as they are.
        /// </summary>
        private void btProduct_Click(object sender, System.EventArgs e)
        {
            ZenviTra.fProduct f = new fProduct();

            // Mode 6 is what this form passes. On OK the picker returns its choice through the
            // lSelect and strSelect fields read below.
            f.iMode = 6;
            f.WindowState = FormWindowState.Normal;
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A returned PN of 0 counts as no product, and btOK_Click then refuses the save.
                lPN = f.lSelectPN;
                lbProductName.Text = f.strSelectProductName;
                lGroupID = f.lSelectGroupID;
                lbGroupName.Text = f.strSelectGroupName;
                lBrandID = f.lSelectBrandID;
                lbBrandName.Text = f.strSelectBrandName;
            }

            // Focus moves to the model field even when the picker is cancelled.
            tbModel.Focus();
        }
        #endregion

        #region tbSerialNumber, tbSymtom, tbVoidSupplier, tbVoidShop, tbComment Control Function
        /// <summary>
        /// Selecting all on entry lets typing replace the whole value.
        /// </summary>
        private void tbSerialNumber_Enter(object sender, System.EventArgs e)
        {
            tbSerialNumber.SelectAll();
        }
        private void tbSymtom_Enter(object sender, System.EventArgs e)
        {
            tbSymtom.SelectAll();
        }
        private void tbVoidSupplier_Enter(object sender, System.EventArgs e)
        {
            tbVoidSupplier.SelectAll();
        }
        private void tbVoidShop_Enter(object sender, System.EventArgs e)
        {
            tbVoidShop.SelectAll();
        }
        private void tbComment_Enter(object sender, System.EventArgs e)
        {
            tbComment.SelectAll();
        }

        /// <summary>
        /// Keys rejected by myClass.CheckString are swallowed. Enter is tested separately, so it
        /// moves focus whether or not CheckString accepts it.
        /// </summary>
        private void tbSerialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                // The Enter chain runs from serial to symptom, supplier warranty, shop warranty
                // and comment. tbComment_KeyPress then loops back to the start.
                tbSymtom.Focus();
            }
        }
        private void tbSymtom_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbVoidSupplier.Focus();
            }
        }
        private void tbVoidSupplier_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbVoidShop.Focus();
            }
        }
        private void tbVoidShop_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbComment.Focus();
            }
        }
        private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // Enter in the comment wraps back to the serial when serial entry is enabled,
            // otherwise to the symptom.
            if (e.KeyChar == (char)13)
            {
                if (tbSerialNumber.Enabled == true)
                {
                    tbSerialNumber.Focus();
                }
                else
                {
                    tbSymtom.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Tries the product's main barcode first, then the JoinBarcode alias table. When neither
        /// matches, the current product stays as it was and a warning is shown.
        /// </summary>
        private void btBarcode_Click(object sender, System.EventArgs e)
        {
            ZenviTra.fRepairAddBarcodeSN f = new fRepairAddBarcodeSN();

            // Mode 0 is used here. Only the picker's tbBarcodeSN text is read back and matched
            // against the database.
            f.iMode = 0;
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // ถ้าค้นพบยอด
                SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                SqlCommand Command = Conn.CreateCommand();
                SqlDataReader rd;

                int iOrd = 0;
                bool bFound = false;

                this.Cursor = Cursors.WaitCursor;
                Conn.Open();

                // หา Barcode ในฐานข้อมูลสินค้า
                Command.CommandText =
                    "SELECT Product.PN,RTRIM(Product.Name) AS 'Name',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName'" +
                    " FROM Product LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID" +
                    " WHERE Barcode = @Barcode";
                // The barcode is sent as a parameter. The same binding serves the alias query
                // below.
                Command.Parameters.AddWithValue("@Barcode", f.tbBarcodeSN.Text);
                rd = Command.ExecuteReader();
                // Only the first row is read, so if several products share a barcode, one of them
                // is taken.
                if (rd.Read())
                {
                    iOrd = rd.GetOrdinal("PN");
                    lPN = rd.GetInt32(iOrd);

                    iOrd = rd.GetOrdinal("Name");
                    lbProductName.Text = rd.GetString(iOrd).TrimEnd();

                    iOrd = rd.GetOrdinal("GroupID");
                    lGroupID = rd.GetInt32(iOrd);

                    iOrd = rd.GetOrdinal("GroupName");
                    if (rd.IsDBNull(iOrd) == false)
                    {
                        lbGroupName.Text = rd.GetString(iOrd).TrimEnd();
                    }
                    else
                    {
                        lbGroupName.Text = "";
                    }

                    iOrd = rd.GetOrdinal("BrandID");
                    lBrandID = rd.GetInt32(iOrd);

                    iOrd = rd.GetOrdinal("BrandName");
                    if (rd.IsDBNull(iOrd) == false)
                    {
                        lbBrandName.Text = rd.GetString(iOrd).TrimEnd();
                    }
                    else
                    {
                        lbBrandName.Text = "";
                    }

                    bFound = true;
                }
                // The reader must be closed before the same command runs the alias query on this
                // connection.
                rd.Close();
                
                // The alias table is searched only when the main barcode found nothing, so a main
                // barcode wins over an alias with the same text.
                if (bFound == false)
                {
                    // หา Barcode ในฐานข้อมูล Alias
                    Command.CommandText =
                        "SELECT JoinBarcode.PN,RTRIM(Product.Name) AS 'Name',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName'" +
                        " FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID" +
                        " WHERE JoinBarcode.Barcode=@Barcode";
                    // @Barcode is still bound from the first query, because Parameters is not
                    // cleared in between.
                    rd = Command.ExecuteReader();
                    if (rd.Read())
                    {
                        iOrd = rd.GetOrdinal("PN");
                        lPN = rd.GetInt32(iOrd);

                        iOrd = rd.GetOrdinal("Name");
                        lbProductName.Text = rd.GetString(iOrd).TrimEnd();

                        iOrd = rd.GetOrdinal("GroupID");
                        lGroupID = rd.GetInt32(iOrd);

                        iOrd = rd.GetOrdinal("GroupName");
                        if (rd.IsDBNull(iOrd) == false)
                        {
                            lbGroupName.Text = rd.GetString(iOrd).TrimEnd();
                        }
                        else
                        {
                            lbGroupName.Text = "";
                        }

                        iOrd = rd.GetOrdinal("BrandID");
                        lBrandID = rd.GetInt32(iOrd);

                        iOrd = rd.GetOrdinal("BrandName");
                        if (rd.IsDBNull(iOrd) == false)
                        {
                            lbBrandName.Text = rd.GetString(iOrd).TrimEnd();
                        }
                        else
                        {
                            lbBrandName.Text = "";
                        }

                        bFound = true;
                    }
                    rd.Close();
                }

                // Closed whether or not either search matched. Product fields change only when a
                // row was read.
                Conn.Close();
                this.Cursor = Cursors.Default;

                if (bFound == false)
                {
                    MessageBox.Show("ไม่พบ Barcode นี้ในฐานข้อมูล กรุณาลองใหม่อีกครั้ง!", "Not Found Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // On a miss, focus stays put so the user can try another barcode.
                    tbModel.Focus();
                }
            }
        }

        #region cbType
        /// <summary>
        /// For a shop item the customer is cleared and the button locked. The save then stores
        /// CustomerNumber 0 and skips the customer and shop-warranty checks.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbType.SelectedIndex == 1)  // "ของร้าน"
            {
                btCustomer.Enabled = false;
                lCustomerNumber = 0;
                lbCustomerName.Text = "";
            }
            else  // "ของลูกค้า"
            {
                // Switching back to a customer's item re-enables the button but does not bring
                // back the customer cleared earlier.
                btCustomer.Enabled = true;
            }
        }
        #endregion


        /// <summary>
        /// Trims trailing spaces before validation. Whitespace-only input then counts as empty, and
        /// the serial compares equal to the RTRIM'd database values. It must run before the checks
        /// in btOK_Click.
        /// </summary>
        private void MakeTrueValue()
        {
            tbSerialNumber.Text = tbSerialNumber.Text.TrimEnd();
            tbSymtom.Text = tbSymtom.Text.TrimEnd();
            tbVoidSupplier.Text = tbVoidSupplier.Text.TrimEnd();
            tbVoidShop.Text = tbVoidShop.Text.TrimEnd();
            tbComment.Text = tbComment.Text.TrimEnd();

            // tbBillNumber is not trimmed here, so the duplicate check and the insert use it
            // exactly as typed.
            tbModel.Text = tbModel.Text.TrimEnd();
            tbAccessory.Text = tbAccessory.Text.TrimEnd();
        }
        #region btOK_Click ส่วนของการรับซ่อม
        /// <summary>
        /// Validates the entry and then saves in one transaction: optional automatic bill number,
        /// duplicate bill check, new ID, Repair insert, counter advance, and for shop-owned items
        /// the removal from stock. On success it commits and appends a row to fParent's grid. On
        /// any failure the form stays open and shows the message.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            // Conn, Command and trans are shared by the validation reads and by the transaction.
            // CommandText and Parameters are rewritten for each statement.
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Command = Conn.CreateCommand();
            SqlDataReader rd;
            SqlTransaction trans = null;
            int iOrd = 0;

            bool bRunning = true;
            string strError = "";

            // These sums are filled only by the shop-item stock check when no serial is given.
            decimal dSumNumberNS = 0;
            decimal dSumNumber = 0;

            // Bill type and number of the stock lot that a shop unit comes from. The StockSerial
            // or Stock read sets them, and they are written to RepairStock.
            long lBillType = 0;
            long lBillNumber = 0;

            // The new claim's ID. It is used in the Repair insert, the RepairStock row and the
            // parent grid row.
            long lID = 0;

            DateTime dateNow = System.DateTime.Now;

            // beforeVatAP and tVatRateAP stay 0 unless the shop-owned stock path reads a cost.
            decimal beforeVatAP = 0;
            decimal tVatRateAP = 0;
            decimal tVatAmount = 0;

            // Counts of the chosen stock lot before the deduction. In the serial path, dNumberNS
            // receives the NumberS column.
            decimal dNumber = 0;
            decimal dNumberNS = 0;
            
            // Filled for a customer's item and shown only in the parent grid. The Repair insert
            // does not store them.
            string strCustomerTel = "";
            string strCustomerMobile = "";

            // Filled only by the open-claim check on a customer's serial, and that check then
            // refuses the save.
            long lRepairID = 0;
            long lRepairStatus = 0;
            string strBranchName = "";
            // The counter value returned by GetNextBillNumberRun. After the insert it is written
            // back to BillNumberRun.
            long lNextInvoice = 0;
            // Declared without a value. It is assigned and used only inside the serial stock check
            // below.
            long lProductColorID;

            MakeTrueValue();
            // Server time drives bill numbering and the duplicate-year check, so the workstation
            // clock does not matter.
            dateNow = myClass.GetServerDateTime();

            // One connection serves the validation reads, the transaction and its commands. It is
            // closed once, after the save or the failure.
            Conn.Open();

            #region ตรวจสอบการกรอกข้อมูล
            // The checks run in a fixed order: customer, supplier, product, symptom, supplier
            // warranty, shop warranty, then the stock or open-claim lookups. Only the first
            // failure is reported, and focus moves to the field concerned where the check sets
            // one.
            if (bRunning == true)
            {
                // A customer is required only for customer-owned items, index 0.
                if (cbType.SelectedIndex == 0 && lCustomerNumber == 0)
                {
                    bRunning = false;
                    strError = "กรุณาระบุลูกค้าก่อนกดปุ่ม OK !";
                    btCustomer.Focus();
                }
            }
            if (bRunning == true)
            {
                // Required for both types. The supplier number is stored on the claim whatever its
                // type.
                if (lSupplierNumber == 0)
                {
                    bRunning = false;
                    strError = "กรุณาระบุผู้ขายก่อนกดปุ่ม OK !";
                    btSupplier.Focus();
                }
            }
            if (bRunning == true)
            {
                // lPN is set by any of the three item paths: the serial picker, the barcode search
                // or the product picker.
                if (lPN == 0)
                {
                    bRunning = false;
                    strError = "กรุณาระบุสินค้าที่ต้องการส่งซ่อม ก่อนกดปุ่ม OK!";
                    btProduct.Focus();
                }
            }
            if (bRunning == true)
            {
                if (tbSymtom.Text == "")
                {
                    bRunning = false;
                    strError = "กรุณาระบุอาการเสีย ก่อนกดปุ่ม OK!";
                    tbSymtom.Focus();
                }
            }
            if (bRunning == true)
            {
                if (tbVoidSupplier.Text == "")
                {
                    bRunning = false;
                    strError = "กรุณาระบุ ประกัน ผู้ขาย ก่อนกดปุ่ม OK!";
                    tbVoidSupplier.Focus();
                }
            }
            if (bRunning == true)
            {
                // The shop warranty is required only for customer-owned items.
                if (cbType.SelectedIndex == 0 && tbVoidShop.Text == "")
                {
                    bRunning = false;
                    strError = "กรุณาระบุ ประกันร้าน ก่อนกดปุ่ม OK!";
                    tbVoidShop.Focus();
                }
            }
            if (bRunning == true)
            {
                // A shop item must come from this branch's stock. The two sub-checks below differ
                // by whether a serial was typed.
                if (cbType.SelectedIndex == 1)
                {
                    // of store
                    if (tbSerialNumber.Text == "")
                    {
                        // Only rows with Number > 0 are summed. A zero total means the item is not
                        // in stock. A zero NumberNS total with a positive Number means every unit
                        // is serialised, so a serial is required. Example: Number 5 and NumberNS 0
                        // demand a serial; Number 5 and NumberNS 2 allow a claim without one.
                        Command.CommandText = "SELECT SUM(NumberNS) AS 'SumNumberNS',SUM(Number) AS 'SumNumber' FROM Stock WHERE BranchNumber = " +
                            myClass.BranchNumber.ToString() +
                            " AND Number > 0 " +
                            " AND PN = " + lPN.ToString();
                        rd = Command.ExecuteReader();
                        dSumNumberNS = 0;
                        dSumNumber = 0;
                        // An aggregate with no GROUP BY returns one row even when nothing matches,
                        // with NULL sums. The NULL tests turn that into 0, which the next check
                        // reports as not in stock.
                        if (rd.HasRows == true)
                        {
                            if (rd.Read())
                            {
                                iOrd = rd.GetOrdinal("SumNumberNS");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dSumNumberNS = rd.GetDecimal(iOrd);
                                }
                                else
                                {
                                    dSumNumberNS = 0;
                                }
                                iOrd = rd.GetOrdinal("SumNumber");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    dSumNumber = rd.GetDecimal(iOrd);
                                }
                                else
                                {
                                    dSumNumber = 0;
                                }
                            }
                        }
                        rd.Close();

                        if (dSumNumber == 0)
                        {
                            bRunning = false;
                            strError = "ไม่พบ สินค้า ID = " + lPN.ToString() +
                                "\nชื่อสินค้า = " + lbProductName.Text +
                                "\nในคลังสินค้า โปรแกรมไม่สามารถทำรายการรับซ่อม ใน Type ของร้าน ได้ !";
                        }
                        else
                        {
                            if (dSumNumberNS == 0)
                            {
                                bRunning = false;
                                strError = "สินค้า ID = " + lPN.ToString() +
                                    "\nชื่อสินค้า = " + lbProductName.Text +
                                    "\nเป็นสินค้าที่มี Serial Number กรุณาระบุ Serial Number ก่อนกดปุ่ม OK!";

                                tbSerialNumber.Focus();
                            }
                        }

                    }
                    else
                    {
                        Command.Parameters.Clear();
                        // The serial must be in this branch's StockSerial for this PN. The colour
                        // shown is taken from that stock row.
                        Command.CommandText = "SELECT StockSerial.BillType,StockSerial.BillNumber,StockSerial.ProductColorID FROM StockSerial WHERE BranchNumber = " +
                            myClass.BranchNumber.ToString() +
                            " AND PN = " + lPN.ToString() +
                            " AND SN = @SN";
                        Command.Parameters.AddWithValue("@SN", tbSerialNumber.Text);
                        rd = Command.ExecuteReader();
                        lBillType = 0;
                        lBillNumber = 0;
                        if (rd.HasRows == true)
                        {
                            if (rd.Read())
                            {
                                iOrd = rd.GetOrdinal("BillType");
                                lBillType = rd.GetInt32(iOrd);
                                iOrd = rd.GetOrdinal("BillNumber");
                                lBillNumber = rd.GetInt32(iOrd);

                                // 11/07/2549
                                iOrd = rd.GetOrdinal("ProductColorID");
                                if (rd.IsDBNull(iOrd) == false)
                                {
                                    lProductColorID = rd.GetInt32(iOrd);
                                }
                                else
                                {
                                    lProductColorID = 0;
                                }
                                // Setting 0 selects the placeholder row added in Load, so a NULL
                                // stock colour shows as no colour.
                                cbProductColor.SelectedValue = (int)lProductColorID;
                            }
                        }
                        else
                        {
                            bRunning = false;
                            strError = "ไม่พบ สินค้า ID = " + lPN.ToString() +
                                "\nชื่อสินค้า = " + lbProductName.Text +
                                "\nSerial Number = " + tbSerialNumber.Text +
                                "\nในคลังสินค้า โปรแกรมไม่สามารถทำรายการรับซ่อม ใน Type ของร้าน ได้ !";
                        }
                        rd.Close();
                    }
                }
                else
                {
                    // of customer
                    if (tbSerialNumber.Text != "")
                    {
                        // Check if this Serial already claim and is not finish
                        Command.Parameters.Clear();
                        // Refuses a second claim while an earlier claim on the same PN and serial
                        // is still open, meaning any RepairStatus other than 4 with a NULL Status.
                        // The message names the branch, the claim ID and the stage for statuses 0
                        // to 3. A customer item without a serial is not checked.
                        Command.CommandText = "SELECT TOP 1 Repair.ID,RTRIM(Branch.BranchName) AS 'BranchName',Repair.RepairStatus FROM Repair" +
                                " LEFT OUTER JOIN Branch ON Branch.BranchNumber = Repair.Branch" +
                                " WHERE Repair.PN = " + lPN.ToString() +
                                " AND Repair.SN = @SN" +
                                " AND Repair.RepairStatus != 4" +
                                " AND Repair.Status IS NULL" +
                                " ORDER BY Repair.CTime DESC";
                        Command.Parameters.AddWithValue("@SN", tbSerialNumber.Text);
                        rd = Command.ExecuteReader();
                        // Any returned row refuses the save. The message is built from the newest
                        // such claim by CTime.
                        if (rd.HasRows == true)
                        {
                            if (rd.Read())
                            {
                                iOrd = rd.GetOrdinal("ID");
                                lRepairID = rd.GetInt32(iOrd);

                                iOrd = rd.GetOrdinal("BranchName");
                                strBranchName = rd.GetString(iOrd).TrimEnd();

                                iOrd = rd.GetOrdinal("RepairStatus");
                                lRepairStatus = rd.GetInt32(iOrd);
                            }
                            bRunning = false;
                            strError = "สินค้า ID = " + lPN.ToString() +
                                "\nชื่อสินค้า = " + lbProductName.Text +
                                "\nSerial Number = " + tbSerialNumber.Text +
                                "\nยังอยู่ในระหว่างการเคลมสินค้า\nโดยมีสาขาที่รับเคลม คือสาขา " + strBranchName +
                                "\nเลขที่ใบรับซ่อม = " + lRepairID.ToString() +
                                "\nและยังอยู่ในขึ้นตอน ";
                            if (lRepairStatus == 0)
                            {
                                strError += "เพิ่งรับสินค้าจากลูกค้า/ร้าน";
                            }
                            else if (lRepairStatus == 1)
                            {
                                strError += "ส่งสินค้าให้ผู้จำหน่ายแล้ว แต่ยังไม่รับคืน";
                            }
                            else if (lRepairStatus == 2)
                            {
                                strError += "รับคืนจากผู้จำหน่ายแล้ว แต่ยังไม่ส่งคืนลูกค้า/ร้าน";
                            }
                            else if (lRepairStatus == 3)
                            {
                                strError += "เปลี่ยนสินค้าจากในคลังแล้ว แต่ยังไม่ส่งคืนลูกค้า";
                            }
                            // A RepairStatus outside 0 to 3 adds no stage text. Example: status 5
                            // goes straight from the claim ID line to this closing sentence.
                            strError += "\nไม่สามารถรับเคลมซ้ำซ้อนได้ !";
                        }
                        rd.Close();
                    }
                }
            }
            #endregion

            if (bRunning == true)
            {
                // For a shop item lCustomerNumber is 0, so no customer row is expected and the
                // phone fields stay empty.
                Command.CommandText = "SELECT RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile' FROM Customer WHERE Customer.CustomerNumber = " + lCustomerNumber.ToString();
                rd = Command.ExecuteReader();
                // If no customer matches, both phone fields stay empty. They feed only the parent
                // grid row.
                if (rd.Read())
                {
                    iOrd = rd.GetOrdinal("CustomerTel");
                    if (rd.IsDBNull(iOrd) == false)
                    {
                        strCustomerTel = rd.GetString(iOrd).TrimEnd();
                    }
                    iOrd = rd.GetOrdinal("CustomerMobile");
                    if (rd.IsDBNull(iOrd) == false)
                    {
                        strCustomerMobile = rd.GetString(iOrd).TrimEnd();
                    }
                }
                rd.Close();
            }

            // ----------------
            // Start Transaction
            if (bRunning == true)
            {
                try
                {
                    // The reads above run outside the transaction. Everything from here on — bill
                    // number, duplicate check, ID, insert and stock changes — runs inside it, so a
                    // failure leaves none of it behind.
                    trans = Conn.BeginTransaction();
                    // SqlClient requires every command on a connection with a pending transaction
                    // to carry that transaction. The shared Command is bound once here and reused
                    // for all later statements.
                    Command.Transaction = trans;
                }
                catch (Exception ex)
                {
                    bRunning = false;
                    strError = ex.Message;
                }
            }

            if (bRunning == true)
            {
                #region Invoice
                if (bRunning == true)
                {
                    // The checkbox state decides both whether a number is generated here and
                    // whether the counter is advanced after the insert.
                    if (cbAutoInvoice.Checked == true)
                    {
                        string strInvoiceCode = "";
                        string strErrMsg = "";
                        // The command handed to GetNextBillNumberRun is already bound to the
                        // transaction, so anything it runs through that command is rolled back
                        // with the rest. A false return stops the save with strErrMsg.
                        Command.Parameters.Clear();
                        // Bill type 5 here must match the BillType = 5 in the BillNumberRun update
                        // below. Otherwise the counter that gets advanced is not the one that was
                        // read.
                        if (myClass.GetNextBillNumberRun(Command, 
                            5,
                            myClass.BranchNumber, 
                            dateNow,
                            out strInvoiceCode,
                            out lNextInvoice,
                            out strErrMsg) == false)
                        {
                            strError = strErrMsg;
                            bRunning = false;
                        }
                        else
                        {
                            // The generated code goes into the disabled box, so the duplicate
                            // check and the insert below read it just like a typed number.
                            tbBillNumber.Text = strInvoiceCode;
                        }
                    }
                }

                if (bRunning == true)
                {
                    // An empty bill number skips the duplicate check, and the insert stores it as
                    // NULL.
                    if (tbBillNumber.Text != "")
                    {
                        Command.Parameters.Clear();
                        // A duplicate means the same branch, a NULL Status and a DateStart in the
                        // current server year. A number used in an earlier year is accepted.
                        Command.CommandText = "SELECT RTRIM(Repair.BillNumber) AS 'BillNumber' FROM Repair WHERE Repair.Status IS NULL " +
                            " AND Repair.Branch = " + myClass.BranchNumber.ToString() +
                            " AND Repair.BillNumber = @BillNumber" +
                            " AND YEAR(Repair.DateStart) = " + dateNow.Year.ToString();
                        Command.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                        rd = Command.ExecuteReader();
                        if (rd.HasRows)
                        {
                            bRunning = false;
                            if (iAutoInvoice == 0)
                            {
                                strError = "เลขที่ใบรับเคลม " +
                                    tbBillNumber.Text +
                                    " ซ้ำกับที่เคยมีอยู่แล้วในสาขานี้";
                            }
                            else
                            {
                                strError = "เลขที่ใบกำกับ เลขต่อไปควรจะเป็นเลขที่ = " + tbBillNumber.Text +
                                    "\nแต่ซ้ำกับที่เคยมีอยู่แล้วในสาขานี้" +
                                    "\nโปรแกรมจึงไม่สามารถทำการบันทึกเลขที่บิลได้" +
                                    "\nกรุณาใช้ระบบ ใส่เลขที่บิลเองเพื่อทำการบันทึกใบรับเคลมสินค้านี้ !";
                                // In auto mode a clash clears the number and unchecks Auto.
                                // CheckedChanged then enables tbBillNumber, so the next OK uses a
                                // typed number and the counter is not advanced.
                                tbBillNumber.Text = "";
                                cbAutoInvoice.Checked = false;
                            }
                            tbBillNumber.Focus();
                        }
                        rd.Close();
                    }
                }

                // Find ID
                Command.CommandText = "SELECT MAX(ID) AS 'ID' FROM Repair WHERE Branch = " + myClass.BranchNumber.ToString();
                // The new ID is the per-branch MAX(ID) + 1, and a branch with no claims starts at
                // 1. It is read inside the transaction together with the insert.
                rd = Command.ExecuteReader();
                // MAX over no rows returns one NULL row, which the IsDBNull test leaves at 0.
                // Example: a branch whose highest ID is 41 gets 42.
                lID = 0;
                if (rd.Read())
                {
                    iOrd = rd.GetOrdinal("ID");
                    if (rd.IsDBNull(iOrd) == false)
                    {
                        lID = rd.GetInt32(iOrd);
                    }
                                        
                }
                rd.Close();
                lID = lID + 1;

                try
                {
                    // Clears the @BillNumber left over from the duplicate check, so each parameter
                    // below is added once.
                    Command.Parameters.Clear();
                    // The value order must match the column list. The fixed tail gives server time
                    // to DateStart, DateSend, DateReceive, DateSwap and DateReturn. The receive,
                    // swap and return product, serial, colour, cost and money columns get 0, N''
                    // or NULL. RepairStatus is 0 and Comment comes last.
                    Command.CommandText = "INSERT INTO Repair(ID,Branch,BillNumber,Type,CustomerNumber,SupplierNumber,PN,Model,Accessory,SN,SNColorID,Symtom,VoidSupplier,VoidShop,DateStart,DateSend,DateReceive,PNReceive,SNReceive,SNReceiveColorID,CostReceive,MoneyReceive,DateSwap,PNSwap,SNSwap,SNSwapColorID,CostSwap,MoneySwap,DateReturn,PNReturn,SNReturn,SNReturnColorID,CostReturn,MoneyReturn,RepairStatus,Comment,CONumber,UONumber,CTime,UTime) VALUES(" +
                        lID.ToString() + "," +
                        myClass.BranchNumber.ToString();
                    // An empty bill number, model or accessory is stored as NULL. The serial is
                    // always passed as a parameter, so a claim without a serial stores an empty
                    // string.
                    if (tbBillNumber.Text != "")
                    {
                        Command.CommandText += ",@BillNumber";
                        Command.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                    }
                    else
                    {
                        Command.CommandText += ",NULL";
                    }
                    // Type is the cbType index, 0 or 1. CustomerNumber is 0 for a shop item
                    // because cbType_SelectedIndexChanged cleared it.
                    Command.CommandText += "," +
                        cbType.SelectedIndex.ToString() + "," +
                        lCustomerNumber.ToString() + "," +
                        lSupplierNumber.ToString() + "," +
                        lPN.ToString();
                    if (tbModel.Text != "")
                    {
                        Command.CommandText += ",@Model";
                        Command.Parameters.AddWithValue("@Model", tbModel.Text);
                    }
                    else
                    {
                        Command.CommandText += ",NULL";
                    }
                    if (tbAccessory.Text != "")
                    {
                        Command.CommandText += ",@Accessory";
                        Command.Parameters.AddWithValue("@Accessory", tbAccessory.Text);
                    }
                    else
                    {
                        Command.CommandText += ",NULL";
                    }
                    Command.CommandText += ",@SN";
                    Command.Parameters.AddWithValue("@SN", tbSerialNumber.Text);

                    // 11/07/2549
                    if (cbProductColor.SelectedIndex > 0)
                    {
                        // Placeholder index 0 stores NULL; any other choice inlines the selected
                        // colour ID.
                        Command.CommandText += "," + Convert.ToInt32(cbProductColor.SelectedValue);
                    }
                    else
                    {
                        Command.CommandText += ",NULL";
                    }

                    // lLoginONumber fills both CONumber and UONumber, and GetDate fills CTime and
                    // UTime, so a new claim has the same creator and last updater.
                    Command.CommandText += ",@Symtom" +
                        ",@VoidSupplier" +
                        ",@VoidShop" + 
                        ",GetDate(),GetDate(),GetDate(),0,N'',NULL,0,0,GetDate(),0,N'',NULL,0,0,GetDate(),0,N'',NULL,0,0,0,@Comment" +
                        "," + lLoginONumber.ToString() +
                        "," + lLoginONumber.ToString() +
                        ",GetDate(),GetDate())";
                    // Symptom, both warranties and the comment are always passed as parameters.
                    // Empty ones are stored as empty strings, not NULL.
                    Command.Parameters.AddWithValue("@Symtom", tbSymtom.Text);
                    Command.Parameters.AddWithValue("@VoidSupplier", tbVoidSupplier.Text);
                    Command.Parameters.AddWithValue("@VoidShop", tbVoidShop.Text);
                    Command.Parameters.AddWithValue("@Comment", tbComment.Text);

                    // An exception from the insert becomes strError. The later steps then skip,
                    // and the transaction is disposed at the end.
                    Command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bRunning = false;
                    strError = ex.Message;
                }
                if (bRunning == true)
                {
                    if (cbAutoInvoice.Checked == true)
                    {
                        try
                        {
                            // The stored next number is the number just used plus one. This runs
                            // only while Auto is still checked.
                            lNextInvoice = lNextInvoice + 1;
                            // BillYear gets the server's GetDate, while BillMonth and BillDay come
                            // from dateNow, which GetServerDateTime supplied at the start.
                            Command.CommandText = "UPDATE BillNumberRun SET BillYear = GetDate()" +
                                ",BillMonth = " + dateNow.Month.ToString() +
                                ",BillDay = " + dateNow.Day.ToString() +
                                ",NextNumber = " + lNextInvoice.ToString() + 
                                "WHERE BillNumberRun.BillType = 5" +
                                " AND BillNumberRun.BranchNumber = " +
                                myClass.BranchNumber.ToString();
                            Command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            bRunning = false;
                            strError = ex.Message;
                        }
                    }
                }
                #endregion

                #region Claim Item
                #region For Store Claim
                if (bRunning == true)
                {
                    // Only a shop-owned item touches stock. A customer's item is saved without any
                    // Stock, StockSerial or RepairStock change.
                    if (cbType.SelectedIndex == 1)  // Of Store
                    {
                        if (tbSerialNumber.Text != "")
                        {
                            // found serial number to claim
                            Command.Parameters.Clear();
                            // Re-read inside the transaction to find the purchase bill this unit
                            // came in on and its CanUseTime. dateNow is replaced by that
                            // CanUseTime, and it is written to RepairStock below.
                            Command.CommandText = "SELECT BillType,BillNumber,CanUseTime " +
                                " FROM StockSerial " +
                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                " AND PN = " + lPN.ToString() +
                                " AND SN = @SN";
                            Command.Parameters.AddWithValue("@SN", tbSerialNumber.Text);
                            rd = Command.ExecuteReader();
                            // The serial was found in the validation step. This second read runs
                            // inside the transaction and also fetches CanUseTime.
                            if (rd.Read())
                            {
                                iOrd = rd.GetOrdinal("BillType");
                                lBillType = rd.GetInt32(iOrd);
                                iOrd = rd.GetOrdinal("BillNumber");
                                lBillNumber = rd.GetInt32(iOrd);
                                iOrd = rd.GetOrdinal("CanUseTime");
                                dateNow = rd.GetDateTime(iOrd);   // give time from Stock Serial
                            }
                            else
                            {
                                // Finding no row here stops the save, and the claim insert made
                                // above is rolled back at the end.
                                bRunning = false;
                                lBillType = 0;
                                lBillNumber = 0;
                                dateNow = System.DateTime.Now;   // give time now
                                strError = "ไม่พอ Serial = " + tbSerialNumber.Text + " ใน คลังสินค้า !\nไม่สามารถทำรายการต่อได้";
                            }
                            rd.Close();

                            if (bRunning == true)
                            {
                                // Cost, VAT rate and counts come from the Stock row of that same
                                // bill.
                                Command.CommandText = "SELECT BuyPrice,PercentVat,Number,NumberS " +
                                    " FROM Stock " +
                                    " WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
                                    " AND BillType = " + lBillType.ToString() +
                                    " AND BillNumber = " + lBillNumber.ToString() +
                                    " AND PN = " + lPN.ToString();
                                rd = Command.ExecuteReader();
                                if (rd.Read())
                                {
                                    iOrd = rd.GetOrdinal("BuyPrice");
                                    beforeVatAP = rd.GetDecimal(iOrd);
                                    iOrd = rd.GetOrdinal("PercentVat");
                                    tVatRateAP = rd.GetDecimal(iOrd);
                                    iOrd = rd.GetOrdinal("Number");
                                    // Number and NumberS of this lot decide below whether the lot
                                    // row is deleted or decremented.
                                    dNumber = rd.GetDecimal(iOrd);
                                    iOrd = rd.GetOrdinal("NumberS");
                                    dNumberNS = rd.GetDecimal(iOrd);
                                }
                                else
                                {
                                    bRunning = false;
                                    beforeVatAP = 0;
                                    tVatRateAP = 0;
                                    strError = "Error ไม่พบข้อมูล ราคาทุนจาก Stock \nBuyPrice and PercentVat Cannot Read from Stock Table!";
                                }
                                rd.Close();
                            }

                            if (bRunning == true)
                            {
                                // add to RepairStock
                                try
                                {
                                    // BuyPrice and BuyPercentVat are written as text formatted
                                    // with GetDecimalPlacesFormatString, so they are rounded to
                                    // the configured places before they are stored.
                                    Command.Parameters.Clear();
                                    // The RepairStock row keeps the lot's cost and VAT rate under
                                    // the claim's ID. CanUseTime is written date-only,
                                    // month-day-year, so the time of day is dropped.
                                    Command.CommandText = "INSERT INTO RepairStock(ID" +
                                        ",Branch" +
                                        ",BillType" +
                                        ",BillNumber" +
                                        ",PN" +
                                        ",SN" +
                                        ",BuyPrice" +
                                        ",BuyPercentVat" +
                                        ",CanUseTime) VALUES(" +
                                        lID.ToString() +
                                        "," + myClass.BranchNumber.ToString() +
                                        "," + lBillType.ToString() +
                                        "," + lBillNumber.ToString() +
                                        "," + lPN.ToString() +
                                        ",@SN" +
                                        "," + beforeVatAP.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        "," + tVatRateAP.ToString(myClass.GetDecimalPlacesFormatString()) +                                        
                                        ",'" + dateNow.Month.ToString() + "-" +
                                        dateNow.Day.ToString() + "-" +
                                        dateNow.Year.ToString() +
                                        "')";
                                    Command.Parameters.AddWithValue("@SN", tbSerialNumber.Text);
                                    Command.ExecuteNonQuery();

                                    // --------------

                                    // delete StockSerial
                                    Command.CommandText = "DELETE FROM StockSerial" +
                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                        " AND PN = " + lPN.ToString() +
                                        " AND SN = @SN";
                                    // @SN is still bound from the RepairStock insert, because
                                    // Parameters is not cleared in between.
                                    Command.ExecuteNonQuery();

                                    // --------------

                                    // Deduct Stock at Stock table, CurrentNumber
                                    if (dNumber == 1)
                                    {
                                        // The lot's last unit deletes the Stock row. Otherwise
                                        // Number and NumberS each drop by one, so 3 and 3 become 2
                                        // and 2.
                                        Command.CommandText = "DELETE FROM Stock " +
                                            " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                            " AND BillType = " + lBillType.ToString() +
                                            " AND BillNumber = " + lBillNumber.ToString() +
                                            " AND PN = " + lPN.ToString();
                                        Command.ExecuteNonQuery();
                                    }
                                    else if (dNumber > 1)
                                    {
                                        // Reached only when Number is above 1. A lot whose Number
                                        // is 0 or less is neither deleted nor changed.
                                        dNumber = dNumber - 1;
                                        dNumberNS = dNumberNS - 1;
                                        Command.CommandText = "UPDATE Stock SET " +
                                            " Number = " + dNumber.ToString() + 
                                            ",NumberS = " + dNumberNS.ToString() +
                                            " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                            " AND BillType = " + lBillType.ToString() +
                                            " AND BillNumber = " + lBillNumber.ToString() +
                                            " AND PN = " + lPN.ToString();
                                        Command.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    bRunning = false;
                                    strError = ex.Message;
                                }
                            }
                        }
                        else
                        {
                            // found non serial number to claim
                            Command.CommandText = "SELECT BillType,BillNumber,BuyPrice,PercentVat,CanUseTime,Number,NumberNS " +
                                " FROM Stock " +
                                " WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
                                " AND PN = " + lPN.ToString() +
                                " AND NumberNS > 0" +   // สินค้าเกรดเอ ที่ยอดคงเหลือ > 0
                                " ORDER BY CanUseTime ASC";
                            // Takes the oldest lot first by CanUseTime among rows with NumberNS >
                            // 0. Example: with two such lots, the one with the earlier CanUseTime
                            // supplies the unit. The RepairStock row gets an empty serial.
                            rd = Command.ExecuteReader();
                            if (rd.Read())
                            {
                                iOrd = rd.GetOrdinal("BillType");
                                lBillType = rd.GetInt32(iOrd);
                                iOrd = rd.GetOrdinal("BillNumber");
                                lBillNumber = rd.GetInt32(iOrd);
                                iOrd = rd.GetOrdinal("BuyPrice");
                                beforeVatAP = rd.GetDecimal(iOrd);
                                iOrd = rd.GetOrdinal("PercentVat");
                                tVatRateAP = rd.GetDecimal(iOrd);
                                iOrd = rd.GetOrdinal("CanUseTime");
                                dateNow = rd.GetDateTime(iOrd);   // give time from Stock
                                iOrd = rd.GetOrdinal("Number");
                                dNumber = rd.GetDecimal(iOrd);
                                iOrd = rd.GetOrdinal("NumberNS");
                                dNumberNS = rd.GetDecimal(iOrd);
                            }
                            else
                            {
                                bRunning = false;
                                strError = "ไม่พบข้อมูล สินค้าที่ต้องการส่งซ๋อมในคลังสินค้า !\nไม่สามารถทำรายการต่อได้.";
                            }
                            rd.Close();

                            // The lot found above supplies the bill, cost, VAT rate and CanUseTime
                            // written to RepairStock.
                            if (bRunning == true)
                            {
                                // add to RepairStock
                                try
                                {
                                    Command.CommandText = "INSERT INTO RepairStock(ID" +
                                        ",Branch" +
                                        ",BillType" +
                                        ",BillNumber" +
                                        ",PN" +
                                        ",SN" +
                                        ",BuyPrice" +
                                        ",BuyPercentVat" +
                                        ",CanUseTime) VALUES(" +
                                        lID.ToString() +
                                        "," + myClass.BranchNumber.ToString() +
                                        "," + lBillType.ToString() +
                                        "," + lBillNumber.ToString() +
                                        "," + lPN.ToString() +
                                        ",''" +
                                        "," + beforeVatAP.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        "," + tVatRateAP.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        ",'" + dateNow.Month.ToString() + "-" +
                                        dateNow.Day.ToString() + "-" +
                                        dateNow.Year.ToString() +
                                        "')";
                                    Command.ExecuteNonQuery();

                                    // --------------

                                    // Deduct Stock at Stock table, CurrentNumber
                                    if (dNumber == 1)
                                    {
                                        // A lot with Number 1 is deleted. Otherwise Number and
                                        // NumberNS each drop by one, so 4 and 2 become 3 and 1.
                                        Command.CommandText = "DELETE FROM Stock " +
                                            " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                            " AND BillType = " + lBillType.ToString() +
                                            " AND BillNumber = " + lBillNumber.ToString() +
                                            " AND PN = " + lPN.ToString();
                                        Command.ExecuteNonQuery();
                                    }
                                    else if (dNumber > 1)
                                    {
                                        // The non-serial path lowers NumberNS together with
                                        // Number, while the serial path lowers NumberS. The two
                                        // paths change different counters.
                                        dNumber = dNumber - 1;
                                        dNumberNS = dNumberNS - 1;
                                        Command.CommandText = "UPDATE Stock SET " +
                                            " Number = " + dNumber.ToString() +
                                            ",NumberNS = " + dNumberNS.ToString() +
                                            " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                            " AND BillType = " + lBillType.ToString() +
                                            " AND BillNumber = " + lBillNumber.ToString() +
                                            " AND PN = " + lPN.ToString();
                                        Command.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    bRunning = false;
                                    strError = ex.Message;
                                }
                            }
                        }
                    }
                }
                #endregion
                #endregion

                if (bRunning == true)
                {
                    // Commit comes before the parent grid is touched, so the grid only ever shows
                    // committed claims.
                    trans.Commit();
                    trans = null;

                    DataRow dr;
                    // fParent's Repair table must have every column assigned here.
                    dr = fParent.RepairDataSet.Tables["Repair"].NewRow();
                    dr["Branch"] = myClass.BranchNumber;
                    // The branch name comes from myClass, not from a query, unlike the names in
                    // the history rows.
                    dr["BranchName"] = myClass.GetThisBranchName();
                    dr["ID"] = lID;
                    // The bill number, model and accessory show an empty string in the parent row
                    // when they were stored as NULL.
                    dr["BillNumber"] = tbBillNumber.Text;
                    dr["Type"] = cbType.SelectedIndex;
                    // lRepairStatus is set only on the refused duplicate path, so a saved claim
                    // always shows 0, matching the insert.
                    dr["RepairStatus"] = lRepairStatus;
                    dr["ProductName"] = lbProductName.Text;

                    dr["CustomerNumber"] = lCustomerNumber;
                    dr["CustomerName"] = lbCustomerName.Text;
                    dr["CustomerTel"] = strCustomerTel;
                    dr["CustomerMobile"] = strCustomerMobile;
                    dr["SupplierNumber"] = lSupplierNumber;
                    dr["SupplierName"] = lbSupplierName.Text;
                    dr["PN"] = lPN;
                    dr["GroupID"] = lGroupID;
                    dr["GroupName"] = lbGroupName.Text;
                    dr["BrandID"] = lBrandID;
                    dr["BrandName"] = lbBrandName.Text;
                    dr["Model"] = tbModel.Text;
                    dr["Accessory"] = tbAccessory.Text;
                    dr["SN"] = tbSerialNumber.Text;

                    // 11/07/2549
                    if (cbProductColor.SelectedIndex != 0)
                    {
                        // When the placeholder is selected, the colour columns stay DBNull.
                        dr["SNColorID"] = Convert.ToInt32(cbProductColor.SelectedValue);
                        // cbProductColor.Text is the display name of the selected colour row.
                        dr["SNColorName"] = cbProductColor.Text;
                    }

                    dr["Symtom"] = tbSymtom.Text;
                    dr["VoidSupplier"] = tbVoidSupplier.Text;
                    dr["VoidShop"] = tbVoidShop.Text;

                    // BuyPriceInVat is cost × (1 + rate / 100), rounded to the configured places
                    // by a format-string round trip. Example: 1000 at 7 gives 1070. Customer items
                    // never read stock cost, so they show 0.
                    tVatAmount = beforeVatAP * (1 + (tVatRateAP /
                                     100));//ตัวคูณภาษีซื้อ
                    tVatAmount = Convert.ToDecimal(tVatAmount.ToString(
                                     myClass.GetDecimalPlacesFormatString()));
                    dr["BuyPriceInVat"] = tVatAmount;

                    // The parent row uses the local clock for its dates, while the database row
                    // got the server's GetDate, so the two can differ by the clock offset.
                    dr["DateStart"] = System.DateTime.Now;
                    dr["DateSend"] = System.DateTime.Now;
                    dr["DateReceive"] = System.DateTime.Now;
                    // The receive, swap and return fields mirror the zeros and empty values of the
                    // insert. The name columns and ProductSwapBuyPriceAV are display columns of
                    // the parent's table that the insert does not write.
                    dr["PNReceive"] = 0;
                    dr["ReceiveProductName"] = "";
                    dr["SNReceive"] = "";
                    dr["CostReceive"] = 0;
                    dr["MoneyReceive"] = 0;

                    dr["DateSwap"] = System.DateTime.Now;
                    dr["PNSwap"] = 0;
                    dr["SwapProductName"] = "";
                    dr["SNSwap"] = "";
                    dr["ProductSwapBuyPriceAV"] = 0;
                    dr["CostSwap"] = 0;
                    dr["MoneySwap"] = 0;

                    dr["DateReturn"] = System.DateTime.Now;
                    dr["PNReturn"] = 0;
                    dr["ReturnProductName"] = "";
                    dr["SNReturn"] = "";
                    dr["CostReturn"] = 0;
                    dr["MoneyReturn"] = 0;

                    dr["Comment"] = tbComment.Text;
                    // The parent row shows the officer number as text, not the officer's name.
                    dr["COName"] = lLoginONumber.ToString();
                    dr["CTime"] = System.DateTime.Now;

                    dr["UOName"] = lLoginONumber.ToString();
                    dr["UTime"] = System.DateTime.Now;

                    fParent.RepairDataSet.Tables["Repair"].Rows.Add(dr);
                    fParent.dtG01.AutoSizeColumns();
                    // The count is read from the parent grid after the row is added, so it
                    // includes the new claim.
                    fParent.lbNumberItems.Text = fParent.dtG01.RowCount.ToString() + " รายการ";
                    fParent.dtG01.AutoSizeColumns();
                    // Selects the new claim, which was added last.
                    fParent.dtG01.Row = fParent.dtG01.RowCount - 1;
                }
                else
                {
                    // Disposing an uncommitted SqlTransaction rolls it back. That undoes the
                    // counter update, the claim insert and any stock changes together.
                    if (trans != null)
                    {
                        trans.Dispose();
                        trans = null;
                    }
                }

            }
            
            // Closing here, before the message boxes, frees the connection while the box waits for
            // the user.
            Conn.Close();

            if (bRunning == true)
            {
                MessageBox.Show("บันทึกรายการเสร็จเรียบร้อยแล้ว", 
                    "Save Done.", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                // Setting DialogResult closes the modal form. On failure the form stays open with
                // the entries intact.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Validation and database errors are both shown here. Where a check moved focus to
                // the field concerned, that focus remains after the box closes.
                MessageBox.Show(strError, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region tbModel Control Function
        private void tbModel_Enter(object sender, System.EventArgs e)
        {
            tbModel.SelectAll();
        }
        private void tbModel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbAccessory.Focus();
            }
        }
        private void tbAccessory_Enter(object sender, System.EventArgs e)
        {
            tbAccessory.SelectAll();
        }
        private void tbAccessory_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // Enter goes to the serial only while it is still empty.
            if (e.KeyChar == (char)13)
            {
                if (tbSerialNumber.Enabled == true)
                {
                    if (tbSerialNumber.Text == "")
                    {
                        tbSerialNumber.Focus();
                    }
                    else
                    {
                        tbSymtom.Focus();
                    }
                }
                else
                {
                    // With serial entry disabled, Enter skips straight to the symptom.
                    tbSymtom.Focus();
                }
            }
        }
        #endregion

        #region tbBillNumber Control Function
        private void tbBillNumber_Enter(object sender, System.EventArgs e)
        {
            tbBillNumber.SelectAll();
        }
        /// <summary>
        /// Enter follows the same order as cbType_KeyPress, without the bill number step.
        /// </summary>
        private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                if (btCustomer.Enabled == true && lCustomerNumber == 0)
                {
                    btCustomer.Focus();
                }
                else if (lSupplierNumber == 0)
                {
                    btSupplier.Focus();
                }
                else if (lPN == 0)
                {
                    btProduct.Focus();
                }
                else
                {
                    tbModel.Focus();
                }
            }

        }
        #endregion

        #region cbAutoInvoice Control Function
        /// <summary>
        /// In auto mode the number is generated at save, so the box is cleared and locked.
        /// iAutoInvoice mirrors the box and decides which duplicate message btOK_Click shows.
        /// </summary>
        private void cbAutoInvoice_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbAutoInvoice.Checked == true)
            {
                iAutoInvoice = 1;
                tbBillNumber.Text = "";
                tbBillNumber.Enabled = false;
            }
            else
            {
                iAutoInvoice = 0;
                // Unchecking enables the box but leaves it empty. A number cleared when Auto was
                // checked is not brought back.
                tbBillNumber.Enabled = true;
            }
        }
        #endregion

        #region Windows Forms Designer generated code
        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
				{
					components.Dispose();
				}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates, positions and wires the controls. The handlers above rely on these event
		/// hookups, on Load and Shown being attached at the end, and on cbType's items being in
		/// customer-then-shop order, because that index is saved as the claim type.
		/// </summary>
		private void InitializeComponent()
		{
            this.btCustomer = new System.Windows.Forms.Button();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btProduct = new System.Windows.Forms.Button();
            this.btBarcode = new System.Windows.Forms.Button();
            this.lbProductName = new System.Windows.Forms.Label();
            this.btSpecifySerial = new System.Windows.Forms.Button();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSymtom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbVoidSupplier = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbVoidShop = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.btSupplier = new System.Windows.Forms.Button();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.lbAfterVoidSupplier = new System.Windows.Forms.Label();
            this.lbAfterVoidShop = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.lbClaimDetail = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbClaimSN = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbGroupName = new System.Windows.Forms.Label();
            this.lbBrandName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbModel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbAccessory = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.cbAutoInvoice = new System.Windows.Forms.CheckBox();
            this.lbBillNumberPre = new System.Windows.Forms.Label();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // btCustomer
            // 
            this.btCustomer.BackColor = System.Drawing.Color.Gold;
            this.btCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCustomer.Location = new System.Drawing.Point(169, 60);
            this.btCustomer.Name = "btCustomer";
            this.btCustomer.Size = new System.Drawing.Size(132, 27);
            this.btCustomer.TabIndex = 8;
            this.btCustomer.Text = "C&ustomer (ลูกค้า)";
            this.btCustomer.UseVisualStyleBackColor = false;
            this.btCustomer.Click += new System.EventHandler(this.btCustomer_Click);
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerName.Location = new System.Drawing.Point(307, 62);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(689, 24);
            this.lbCustomerName.TabIndex = 9;
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbType.ForeColor = System.Drawing.Color.Brown;
            this.cbType.Items.AddRange(new object[] {
            "ของลูกค้า",
            "ของร้าน"});
            this.cbType.Location = new System.Drawing.Point(307, 36);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(173, 24);
            this.cbType.TabIndex = 4;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbType_KeyPress);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Location = new System.Drawing.Point(10, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(291, 19);
            this.label10.TabIndex = 3;
            this.label10.Text = "&Type (สินค้าที่ส่งซ่อมเป็นของ ลูกค้า / ของร้าน)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btProduct
            // 
            this.btProduct.BackColor = System.Drawing.Color.Coral;
            this.btProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btProduct.Location = new System.Drawing.Point(169, 112);
            this.btProduct.Name = "btProduct";
            this.btProduct.Size = new System.Drawing.Size(132, 50);
            this.btProduct.TabIndex = 13;
            this.btProduct.Text = "&Product (สินค้า)";
            this.btProduct.UseVisualStyleBackColor = false;
            this.btProduct.Click += new System.EventHandler(this.btProduct_Click);
            // 
            // btBarcode
            // 
            this.btBarcode.BackColor = System.Drawing.Color.Coral;
            this.btBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btBarcode.Location = new System.Drawing.Point(7, 112);
            this.btBarcode.Name = "btBarcode";
            this.btBarcode.Size = new System.Drawing.Size(162, 50);
            this.btBarcode.TabIndex = 12;
            this.btBarcode.Text = "Main &Barcode (ระบุโดยใช้บาร์โค้ด)";
            this.btBarcode.UseVisualStyleBackColor = false;
            this.btBarcode.Click += new System.EventHandler(this.btBarcode_Click);
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(307, 114);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(689, 48);
            this.lbProductName.TabIndex = 14;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSpecifySerial
            // 
            this.btSpecifySerial.BackColor = System.Drawing.Color.LightGreen;
            this.btSpecifySerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSpecifySerial.Location = new System.Drawing.Point(307, 3);
            this.btSpecifySerial.Name = "btSpecifySerial";
            this.btSpecifySerial.Size = new System.Drawing.Size(480, 30);
            this.btSpecifySerial.TabIndex = 2;
            this.btSpecifySerial.Text = "&Enter Serial Number (ระบุ Serial Number แล้วระบบจะดึงรายการขึ้นมาให้เอง )";
            this.btSpecifySerial.UseVisualStyleBackColor = false;
            this.btSpecifySerial.Click += new System.EventHandler(this.btSpecifySerial_Click);
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSerialNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbSerialNumber.Location = new System.Drawing.Point(307, 213);
            this.tbSerialNumber.MaxLength = 29;
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.Size = new System.Drawing.Size(247, 22);
            this.tbSerialNumber.TabIndex = 24;
            this.tbSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSerialNumber_KeyPress);
            this.tbSerialNumber.Enter += new System.EventHandler(this.tbSerialNumber_Enter);
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSerialNumber.Location = new System.Drawing.Point(13, 215);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(288, 19);
            this.lbSerialNumber.TabIndex = 23;
            this.lbSerialNumber.Text = "&Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(13, 238);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(288, 19);
            this.label2.TabIndex = 26;
            this.label2.Text = "S&ymtom (อาการเสีย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSymtom
            // 
            this.tbSymtom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSymtom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSymtom.ForeColor = System.Drawing.Color.Blue;
            this.tbSymtom.Location = new System.Drawing.Point(307, 236);
            this.tbSymtom.MaxLength = 149;
            this.tbSymtom.Name = "tbSymtom";
            this.tbSymtom.Size = new System.Drawing.Size(691, 22);
            this.tbSymtom.TabIndex = 27;
            this.tbSymtom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSymtom_KeyPress);
            this.tbSymtom.Enter += new System.EventHandler(this.tbSymtom_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(13, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(288, 19);
            this.label3.TabIndex = 28;
            this.label3.Text = "&Void Supplier (ประกันผู้จำหน่าย)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVoidSupplier
            // 
            this.tbVoidSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbVoidSupplier.ForeColor = System.Drawing.Color.Blue;
            this.tbVoidSupplier.Location = new System.Drawing.Point(307, 259);
            this.tbVoidSupplier.MaxLength = 29;
            this.tbVoidSupplier.Name = "tbVoidSupplier";
            this.tbVoidSupplier.Size = new System.Drawing.Size(173, 22);
            this.tbVoidSupplier.TabIndex = 29;
            this.tbVoidSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVoidSupplier_KeyPress);
            this.tbVoidSupplier.Enter += new System.EventHandler(this.tbVoidSupplier_Enter);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(127, 284);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 19);
            this.label4.TabIndex = 30;
            this.label4.Text = "Void S&hop (ประกันร้าน)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVoidShop
            // 
            this.tbVoidShop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbVoidShop.ForeColor = System.Drawing.Color.Blue;
            this.tbVoidShop.Location = new System.Drawing.Point(307, 282);
            this.tbVoidShop.MaxLength = 29;
            this.tbVoidShop.Name = "tbVoidShop";
            this.tbVoidShop.Size = new System.Drawing.Size(173, 22);
            this.tbVoidShop.TabIndex = 31;
            this.tbVoidShop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVoidShop_KeyPress);
            this.tbVoidShop.Enter += new System.EventHandler(this.tbVoidShop_Enter);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(13, 307);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(288, 19);
            this.label5.TabIndex = 34;
            this.label5.Text = "Co&mment (หมายเหตุ)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(307, 305);
            this.tbComment.MaxLength = 149;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(691, 22);
            this.tbComment.TabIndex = 35;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(769, 337);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 36;
            this.btOK.Text = "&OK (Save)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(893, 337);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(105, 32);
            this.btCancel.TabIndex = 37;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(872, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 25);
            this.label6.TabIndex = 0;
            this.label6.Text = "เลขที่";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbID.BackColor = System.Drawing.Color.Transparent;
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(928, 3);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(70, 25);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "0";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btSupplier
            // 
            this.btSupplier.BackColor = System.Drawing.Color.Aquamarine;
            this.btSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSupplier.Location = new System.Drawing.Point(169, 86);
            this.btSupplier.Name = "btSupplier";
            this.btSupplier.Size = new System.Drawing.Size(132, 27);
            this.btSupplier.TabIndex = 10;
            this.btSupplier.Text = "Supp&lier (ผู้จำหน่าย)";
            this.btSupplier.UseVisualStyleBackColor = false;
            this.btSupplier.Click += new System.EventHandler(this.btSupplier_Click);
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSupplierName.BackColor = System.Drawing.Color.Transparent;
            this.lbSupplierName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.ForeColor = System.Drawing.Color.Blue;
            this.lbSupplierName.Location = new System.Drawing.Point(307, 88);
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.Size = new System.Drawing.Size(689, 24);
            this.lbSupplierName.TabIndex = 11;
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAfterVoidSupplier
            // 
            this.lbAfterVoidSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAfterVoidSupplier.BackColor = System.Drawing.Color.Transparent;
            this.lbAfterVoidSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAfterVoidSupplier.ForeColor = System.Drawing.Color.Green;
            this.lbAfterVoidSupplier.Location = new System.Drawing.Point(486, 261);
            this.lbAfterVoidSupplier.Name = "lbAfterVoidSupplier";
            this.lbAfterVoidSupplier.Size = new System.Drawing.Size(512, 19);
            this.lbAfterVoidSupplier.TabIndex = 32;
            this.lbAfterVoidSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAfterVoidShop
            // 
            this.lbAfterVoidShop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAfterVoidShop.BackColor = System.Drawing.Color.Transparent;
            this.lbAfterVoidShop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAfterVoidShop.ForeColor = System.Drawing.Color.Green;
            this.lbAfterVoidShop.Location = new System.Drawing.Point(486, 284);
            this.lbAfterVoidShop.Name = "lbAfterVoidShop";
            this.lbAfterVoidShop.Size = new System.Drawing.Size(512, 19);
            this.lbAfterVoidShop.TabIndex = 33;
            this.lbAfterVoidShop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingColors = true;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataText;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(7, 390);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(991, 165);
            this.dtG01.TabIndex = 41;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.Visible = false;
            // 
            // lbClaimDetail
            // 
            this.lbClaimDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbClaimDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClaimDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbClaimDetail.Location = new System.Drawing.Point(7, 372);
            this.lbClaimDetail.Name = "lbClaimDetail";
            this.lbClaimDetail.Size = new System.Drawing.Size(255, 16);
            this.lbClaimDetail.TabIndex = 40;
            this.lbClaimDetail.Text = "Claim Detail (ข้อมูลการเคลมสินค้า ของลูกค้า)";
            this.lbClaimDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbClaimDetail.Visible = false;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(893, 372);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(105, 16);
            this.lbNumberItems.TabIndex = 39;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lbNumberItems.Visible = false;
            // 
            // lbClaimSN
            // 
            this.lbClaimSN.BackColor = System.Drawing.Color.Transparent;
            this.lbClaimSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClaimSN.ForeColor = System.Drawing.Color.Blue;
            this.lbClaimSN.Location = new System.Drawing.Point(268, 372);
            this.lbClaimSN.Name = "lbClaimSN";
            this.lbClaimSN.Size = new System.Drawing.Size(619, 16);
            this.lbClaimSN.TabIndex = 38;
            this.lbClaimSN.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbClaimSN.Visible = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(13, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(288, 24);
            this.label7.TabIndex = 15;
            this.label7.Text = "Product Group (กลุ่ม)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGroupName
            // 
            this.lbGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lbGroupName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGroupName.ForeColor = System.Drawing.Color.Blue;
            this.lbGroupName.Location = new System.Drawing.Point(307, 164);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(247, 24);
            this.lbGroupName.TabIndex = 16;
            this.lbGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBrandName
            // 
            this.lbBrandName.BackColor = System.Drawing.Color.Transparent;
            this.lbBrandName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbBrandName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBrandName.ForeColor = System.Drawing.Color.Blue;
            this.lbBrandName.Location = new System.Drawing.Point(731, 164);
            this.lbBrandName.Name = "lbBrandName";
            this.lbBrandName.Size = new System.Drawing.Size(265, 24);
            this.lbBrandName.TabIndex = 18;
            this.lbBrandName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(558, 164);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(167, 23);
            this.label9.TabIndex = 17;
            this.label9.Text = "Brand (ยี่ห้อ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbModel
            // 
            this.tbModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbModel.ForeColor = System.Drawing.Color.Blue;
            this.tbModel.Location = new System.Drawing.Point(307, 190);
            this.tbModel.MaxLength = 49;
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new System.Drawing.Size(247, 22);
            this.tbModel.TabIndex = 20;
            this.tbModel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbModel_KeyPress);
            this.tbModel.Enter += new System.EventHandler(this.tbModel_Enter);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(7, 193);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(294, 19);
            this.label8.TabIndex = 19;
            this.label8.Text = "Mo&del (รุ่นสินค้า)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAccessory
            // 
            this.tbAccessory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccessory.ForeColor = System.Drawing.Color.Blue;
            this.tbAccessory.Location = new System.Drawing.Point(731, 190);
            this.tbAccessory.MaxLength = 99;
            this.tbAccessory.Name = "tbAccessory";
            this.tbAccessory.Size = new System.Drawing.Size(265, 22);
            this.tbAccessory.TabIndex = 22;
            this.tbAccessory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAccessory_KeyPress);
            this.tbAccessory.Enter += new System.EventHandler(this.tbAccessory_Enter);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(560, 190);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(165, 19);
            this.label11.TabIndex = 21;
            this.label11.Text = "Accesso&ry (อุปกรณ์ที่นำมา)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbBillNumber.Location = new System.Drawing.Point(678, 38);
            this.tbBillNumber.MaxLength = 19;
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new System.Drawing.Size(221, 22);
            this.tbBillNumber.TabIndex = 6;
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            // 
            // cbAutoInvoice
            // 
            this.cbAutoInvoice.AutoSize = true;
            this.cbAutoInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAutoInvoice.Location = new System.Drawing.Point(906, 39);
            this.cbAutoInvoice.Name = "cbAutoInvoice";
            this.cbAutoInvoice.Size = new System.Drawing.Size(54, 20);
            this.cbAutoInvoice.TabIndex = 7;
            this.cbAutoInvoice.Text = "Auto";
            this.cbAutoInvoice.UseVisualStyleBackColor = true;
            this.cbAutoInvoice.CheckedChanged += new System.EventHandler(this.cbAutoInvoice_CheckedChanged);
            // 
            // lbBillNumberPre
            // 
            this.lbBillNumberPre.BackColor = System.Drawing.Color.Transparent;
            this.lbBillNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillNumberPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBillNumberPre.Location = new System.Drawing.Point(484, 38);
            this.lbBillNumberPre.Name = "lbBillNumberPre";
            this.lbBillNumberPre.Size = new System.Drawing.Size(188, 22);
            this.lbBillNumberPre.TabIndex = 5;
            this.lbBillNumberPre.Text = "B&ill Number (เลขที่ใบรับซ่อม)";
            this.lbBillNumberPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductColor
            // 
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductColor.DropDownWidth = 104;
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.ForeColor = System.Drawing.Color.Brown;
            this.cbProductColor.Location = new System.Drawing.Point(556, 212);
            this.cbProductColor.MaxDropDownItems = 10;
            this.cbProductColor.MaxLength = 9;
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(129, 24);
            this.cbProductColor.TabIndex = 25;
            // 
            // fRepair
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.cbProductColor);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.cbAutoInvoice);
            this.Controls.Add(this.lbBillNumberPre);
            this.Controls.Add(this.tbAccessory);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbModel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbBrandName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbGroupName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbClaimSN);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbClaimDetail);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbAfterVoidShop);
            this.Controls.Add(this.lbAfterVoidSupplier);
            this.Controls.Add(this.btSupplier);
            this.Controls.Add(this.lbSupplierName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbVoidShop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbVoidSupplier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSymtom);
            this.Controls.Add(this.lbSerialNumber);
            this.Controls.Add(this.tbSerialNumber);
            this.Controls.Add(this.btSpecifySerial);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.btBarcode);
            this.Controls.Add(this.btProduct);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btCustomer);
            this.Controls.Add(this.lbCustomerName);
            this.MinimumSize = new System.Drawing.Size(900, 580);
            this.Name = "fRepair";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Repair (รับเคลมสินค้า)";
            this.Load += new System.EventHandler(this.fRepair_Load);
            this.Shown += new System.EventHandler(this.fRepair_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
