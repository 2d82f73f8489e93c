/*
 * Loads, edits and saves per-customer selling prices and discounts, shown in a Janus GridEX grid
 * bound to CustomerPriceDataSet and stored in the CustomerPrice table through SqlClient. The user
 * picks a customer, then SearchCustomerPrice fills the DataSet with that customer's active rows
 * and rebuilds the grid's columns, formats and edit rules. Cell edits, deletions and the product
 * and import dialogs that receive this form or its DataSet all work on that one in-memory table,
 * and nothing reaches the database until Save. Price and discount cells are edited through two
 * hidden text boxes handed to the grid as custom editors, and Enter or arrow keys queue column and
 * row moves in fields that KeyUp applies. bIsSave marks unsaved work and gates changing customer
 * and closing the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Callers must set myClass and lLoginONumber before the form is used, because every query,
    /// number format and child dialog reads them.
    /// </summary>
    public class fCustomerPrice : Form
    {
        /// <summary>
        /// Supplies the connection string, the decimal format strings and the money and
        /// discount-string checks that the handlers below call.
        /// </summary>
        public MyClass myClass;
        public int iMode = 0;
        /// <summary>
        /// Written as CONumber and UONumber on every row that Save touches, and passed on to each
        /// child dialog.
        /// </summary>
        public long lLoginONumber = 0;
        public String strStatus = "ไม่ใช้แล้ว";
        public long lCustomerNumber = 0;
        /// <summary>
        /// True means the grid holds nothing unsaved. Edits and deletes set it to false; a reload
        /// or a successful save sets it back to true. Changing customer and closing the form both
        /// ask for confirmation while it is false.
        /// </summary>
        public bool bIsSave = true;
        /// <summary>
        /// The single table "CustomerPrice" in this DataSet is the grid's data source, and the same
        /// instance is handed to the product dialog, so rows that dialog adds appear here.
        /// </summary>
        public DataSet CustomerPriceDataSet = new DataSet();
        /// <summary>
        /// A pending target column and row for the grid, set while Enter is down or an edit ends,
        /// and applied and reset to -1 in dtG01_KeyUp; -1 means no move is pending.
        /// </summary>
        int m_idtG01ColMoveTo = -1;
        int m_idtG01RowMoveTo = -1;
        /// <summary>
        /// Set on KeyDown when an arrow key reaches the edge of the text, and consumed on KeyUp, so
        /// the text box selects all only after it has moved its own caret.
        /// </summary>
        private bool bCustomDecimalSelectAll = false;
        private bool bCustomPercentSelectAll = false;
        /// <summary>
        /// The last text searched for, kept so that F3 can repeat the search and Ctrl+F can prefill
        /// the dialog.
        /// </summary>
        private String m_strFindText = "";

        private Label label3;
        private Button btCustomer;
        public Label lbCustomerName;
        private Button btCancel;
        private Button btSave;
        private Label label8;
        public GridEX dtG01;
        public Label lbNumberItems;
        private Button btDelete;
        private Button btAdd;
        private Label label1;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private TextBox tbCopy;
        private Button btAddEditFromExcelFile;
        private TextBox tbCustomDecimal;
        private TextBox tbCustomPercent;
        private ToolStripMenuItem ctFindProductName;
        private Label label2;
        private IContainer components = null;

        public fCustomerPrice()
        {
            InitializeComponent();
        }

        private void fCustomerPrice_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Esc is read from the raw message's key code rather than keyData, so it closes the form
        /// whatever modifiers are held, and closing still passes through the unsaved-data prompt in
        /// FormClosing. Ctrl+F opens the search dialog, and F3 repeats the last search without a
        /// dialog.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {//ESC
                Close();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.F))
            {
                FindObjectText();
                return true;
            }
            else if (keyData == Keys.F3)
            {
                FindProductNameFromGrid();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// When edits are unsaved, the user is asked first, with No as the default button, and
        /// answering No keeps the current customer and its grid untouched.
        /// </summary>
        private void btCustomer_Click(object sender, EventArgs e)
        {
            bool bAllowToChangeRequestList = true;
            if (bIsSave == false)
            {
                if (MessageBox.Show("โปรแกรมพบว่ายังไม่มีการบันทึกข้อมูลที่ได้แก้ไขไป\nสำหรับลูกค้า " + lbCustomerName.Text + "\nคุณต้องการเปลี่ยนรายการลูกค้า\nโดยที่ยังไม่ได้บันทึกรายการของลูกค้า " + lbCustomerName.Text + "\nใช่หรือไม่ ?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {//NO
                    bAllowToChangeRequestList = false;
                }
            }
            if (bAllowToChangeRequestList == true)
            {
                fCustomer fCustomerDialog = new fCustomer();
                fCustomerDialog.iMode = 1;//1:ให้ทำการ SELECT หมายถึง เราเรียกหน้านี้นนหน้าอื่น และเราให้กด SELECT
                fCustomerDialog.WindowState = FormWindowState.Normal;
                fCustomerDialog.myClass = myClass;
                fCustomerDialog.lLoginONumber = lLoginONumber;
                if (fCustomerDialog.ShowDialog() == DialogResult.OK)
                {//OK
                    //+++++++++++เริ่มการใส่ Code ที่นี่+++++++++++++
                    lCustomerNumber = Convert.ToInt32(fCustomerDialog.sCustomerNumber);
                    lbCustomerName.Text = fCustomerDialog.sName;

                    // Reloading replaces the grid with the new customer's rows and resets bIsSave
                    // to true, which drops any unsaved edits the user agreed to discard.
                    SearchCustomerPrice();

                    dtG01.Focus();
                    //+++++++++++จบการใส่ Code ที่นี่+++++++++++++
                }
            }
        }

        /// <summary>
        /// Reloads the grid for lCustomerNumber. The DataSet is cleared and refilled, then the grid
        /// is rebound and its columns are regenerated and restyled. On any failure the error is
        /// shown and bIsSave keeps its previous value. The connection is closed and the cursor
        /// restored on both paths.
        /// </summary>
        private void SearchCustomerPrice()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand comm = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;//Show Hourglass

            // Only rows with a NULL Status are loaded, because Save marks retired rows with Status
            // 1. PriceAD is computed by the server: Price 200 with DiscountP 10 gives 200 * 90 /
            // 100 = 180. The LEFT joins keep a price row even when its product, colour, size or
            // officer row is absent, leaving those names NULL.
            comm.CommandText = "SELECT " +
                                "CustomerPrice.PN," +
                                "RTRIM(Product.ProductCode) AS 'ProductCode'," +
                                "RTRIM(Product.Name) AS 'ProductName'," +
                                "RTRIM(ProductColor.Name) AS 'ProductColorName'," +
                                "RTRIM(ProductSize.Name) AS 'ProductSizeName'," +
                                "RTRIM(CustomerPrice.LUnit) AS 'LUnit'," +
                                "CustomerPrice.Price," +//5
                                "RTRIM(CustomerPrice.DiscountPString) AS 'DiscountPString'," +
                                "CustomerPrice.DiscountP," +
                                "CustomerPrice.Price * ((100 - CustomerPrice.DiscountP)/100)  AS 'PriceAD'," +
                                "RTRIM(COff.Name) AS 'COName'," +
                                "CustomerPrice.CTime," +
                                "RTRIM(UOff.Name) AS 'UOName'," +
                                "CustomerPrice.UTime " +
                                "FROM CustomerPrice LEFT OUTER JOIN Product ON CustomerPrice.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Officer COff ON CustomerPrice.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CustomerPrice.UONumber = UOff.OfficerNumber " +
                                " WHERE CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString() +
                                " AND CustomerPrice.Status IS NULL " +
                                " ORDER BY Product.Name ASC, CustomerPrice.LUnit ASC";
            try
            {
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = comm;
                // Clearing first stops the previous customer's rows from being merged into the
                // newly filled table.
                CustomerPriceDataSet.Clear();
                adapter.Fill(CustomerPriceDataSet, "CustomerPrice");
                adapter.Dispose();
                dtG01.SetDataBinding(CustomerPriceDataSet, "CustomerPrice");
                // RetrieveStructure rebuilds the grid columns from the bound table, discarding
                // earlier settings. The format, caption, visibility and edit-type steps must
                // therefore run after it, and they rely on the column names produced by the SELECT
                // aliases.
                dtG01.RetrieveStructure();
                ChangeGridFormat();
                ChangeColumnCaption();
                HideGridColumn();
                SetColumnEditType();
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = CustomerPriceDataSet.Tables["CustomerPrice"].Rows.Count.ToString() + " รายการ";
                // A fresh load matches the database, so there is nothing left to save.
                bIsSave = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This line runs after both the try and the catch, so the connection is closed whether
            // or not the load failed.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Styles each grid column by the CLR type of its DataTable column. Integer columns use N0,
        /// so 12345 shows as 12,345 with a comma group separator. Decimal columns use the shared
        /// decimal format, and dates get a long day-month-year-time format.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type myType;
            foreach (DataColumn dc in CustomerPriceDataSet.Tables["CustomerPrice"].Columns)
            {
                myType = dc.DataType;
                // DiscountPString is text that may hold a form such as "10+5", so it is only
                // right-aligned, never number-formatted.
                if (dc.ColumnName == "DiscountPString")
                {
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.Int16") | myType == Type.GetType("System.Int32") | myType == Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.Decimal"))
                {
                    // Price, DiscountP and PriceAD come back as decimals and take the shared
                    // decimal-places format.
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myType == Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// When colour and size are disabled in myClass, the numeric DiscountP column is hidden
        /// together with the colour and size names. In that case the discount shows only as the
        /// DiscountPString text.
        /// </summary>
        private void HideGridColumn()
        {
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtG01.RootTable.Columns["DiscountP"].Visible = false;
                dtG01.RootTable.Columns["ProductColorName"].Visible = false;
                dtG01.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["PN"].Caption = "ID";
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtG01.RootTable.Columns["Price"].Caption = "ราคาขาย";
            dtG01.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
            dtG01.RootTable.Columns["PriceAD"].Caption = "ราคาหลังลด";
            dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
            dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
            dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtG01.RootTable.Columns["UTime"].Caption = "Update Time";

        }

        /// <summary>
        /// Makes Price and DiscountPString the only editable columns. Their EditType is Custom, so
        /// the grid raises InitCustomEdit and EndCustomEdit to use the hidden text boxes, and they
        /// get red text. Every other column is set to NoEdit with a pale green background.
        /// </summary>
        private void SetColumnEditType()
        {
            String strColumnName = "";

            for (int i = 0; i < dtG01.RootTable.Columns.Count; i++)
            {
                // Columns are matched by DataMember, the bound field name, not by caption, so the
                // renamed captions do not affect this.
                strColumnName = dtG01.RootTable.Columns[i].DataMember;
                if (strColumnName == "Price" || strColumnName == "DiscountPString")
                {
                    dtG01.RootTable.Columns[i].EditType = EditType.Custom;
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Red;
                    dtG01.RootTable.Columns[i].CellStyle = myStyle;
                }
                else
                {
                    dtG01.RootTable.Columns[i].EditType = EditType.NoEdit;
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.BackColor = Color.Honeydew;
                    dtG01.RootTable.Columns[i].CellStyle = myStyle;
                }
            }
        }

        /// <summary>
        /// The customer must be chosen first, because the product dialog adds rows into the shared
        /// DataSet for lCustomerNumber. The column step before the check runs even when no customer
        /// is selected.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            dtG01.Col++;//Fix Can't Add New row by using button bug.
            if (lCustomerNumber > 0)
            {
                fProduct fProductDialog = new fProduct();
                fProductDialog.fPCustomerPrice = this;
                fProductDialog.iMode = 7;//7:fCustomerPrice --ให้ทำการ AddNoAlert gridData Table
                fProductDialog.WindowState = FormWindowState.Normal;
                fProductDialog.myClass = myClass;
                fProductDialog.lLoginONumber = lLoginONumber;
                // The dialog gets this form and the DataSet itself, not a copy of the rows, so the
                // grid reflects whatever it adds once it closes.
                fProductDialog.CustomerPriceDataSet = CustomerPriceDataSet;
                fProductDialog.ShowDialog();
                //+++++++++++เริ่มการใส่ Code ที่นี่+++++++++++++
                if (dtG01.RowCount > 0)
                {
                    dtG01.Focus();
                }
                //+++++++++++จบการใส่ Code ที่นี่+++++++++++++
            }
            else
            {
                MessageBox.Show("กรุณาเลือกลูกค้า ก่อนที่จะกดปุ่ม (Add เพิ่มรายการสินค้า)", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs after the grid commits a cell. It re-reads Price and DiscountPString from the
        /// current row, clamps and normalises them, recomputes DiscountP and PriceAD, and writes
        /// all four back to the DataRow. Unparseable input becomes 0.
        /// </summary>
        private void CellUpDate()
        {
            // Marked unsaved before the row check, so even a cell update with an empty grid counts
            // as a change.
            bIsSave = false;//ไม่อนุญาตให้ปิดการโปรแกรม
            if (dtG01.RowCount > 0)
            {
                int iRowIndex = 0;
                DataRow dataRow = null;
                decimal dPrice = 0;
                String strDiscountPString = "0.00";
                decimal dDiscountPercent = 0;
                decimal dPriceAD = 0;
                String[] sArr = null;

                // The grid's RowIndex is used as the DataTable row position. This holds because
                // the table keeps no deleted rows after AcceptChanges.
                iRowIndex = dtG01.GetRow(dtG01.Row).RowIndex;
                dataRow = CustomerPriceDataSet.Tables["CustomerPrice"].Rows[iRowIndex];
                //------------------
                try
                {
                    dPrice = Convert.ToDecimal(dtG01.GetRow(dtG01.Row).Cells["Price"].Value);
                    // Round-trips the price through the decimal-places format to round it. With
                    // two places, 12.344 becomes 12.34.
                    dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                }
                catch (Exception)
                {
                    dPrice = 0;
                }
                //ราคาต้องไม่ติดลบ
                if (dPrice < 0)
                {
                    dPrice = 0;
                }
                //------------------
                try
                {
                    strDiscountPString = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["DiscountPString"].Value).TrimEnd();
                    // With no '+', a plain number such as "5" is stored as "5.00". A compound
                    // string such as "10+5" is kept as typed, and only its effective percentage is
                    // taken from myClass.
                    sArr = strDiscountPString.Split(new Char[] { '+' });
                    if (sArr.Length == 1)//ไม่มี '+'
                    {//อาจจะเป็น "5" หรือ "5.00" 
                        strDiscountPString = Convert.ToDecimal(sArr[0].Trim()).ToString("#0.00");//แปลง "5" ให้เป็น "5.00" รอไว้
                    }
                    // Any exception here, including a non-numeric single value, leaves the
                    // discount at 0. That 0 is then clamped into the 0 to 100 range below.
                    dDiscountPercent = myClass.GetRealDiscountPercentFromString(strDiscountPString);
                }
                catch (Exception)
                {
                    dDiscountPercent = 0;
                }
                //ส่วนลดต้องไม่ติดลบ
                if (dDiscountPercent < 0)
                {
                    dDiscountPercent = 0;
                }
                //ส่วนลดต้องไม่เกิน 100%
                if (dDiscountPercent > 100)
                {
                    dDiscountPercent = 100;
                }
                //------------------
                dPriceAD = dPrice * ((100 - dDiscountPercent) / 100);
                dPriceAD = Convert.ToDecimal(dPriceAD.ToString(myClass.GetDecimalPlacesFormatString()));
                //------
                dataRow["Price"] = dPrice;
                dataRow["DiscountPString"] = strDiscountPString;
                dataRow["DiscountP"] = dDiscountPercent;
                dataRow["PriceAD"] = dPriceAD;//คำนวณ1

                // AcceptChanges leaves every row Unchanged. Save does not look at row states; it
                // writes every row in the table.
                CustomerPriceDataSet.Tables["CustomerPrice"].AcceptChanges();

                dtG01.AutoSizeColumns();
            }
        }

        /// <summary>
        /// Removes the selected rows from the in-memory table only. The database is changed later,
        /// when Save runs. An empty selection shows a warning instead.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (dtG01.SelectedItems.Count > 0)
            {
                int i = 0;
                DataRow[] foundRows = null;
                Int64 lPartNumber = 0;
                String strLUnit = "";
                int iRowIndex = 0;

                // Keys are collected first and deleted in a second pass, so that deleting rows
                // cannot shift the grid positions that are still to be read.
                Int64[] lPartNumberArr = new Int64[dtG01.SelectedItems.Count];
                String[] LUnitArr = new String[dtG01.SelectedItems.Count];

                for (i = 0; i < dtG01.SelectedItems.Count; i++)
                {
                    iRowIndex = dtG01.GetRow(dtG01.SelectedItems[i].Position).RowIndex;
                    lPartNumber = Convert.ToInt32(CustomerPriceDataSet.Tables["CustomerPrice"].Rows[iRowIndex]["PN"]);
                    strLUnit = Convert.ToString(CustomerPriceDataSet.Tables["CustomerPrice"].Rows[iRowIndex]["LUnit"]);
                    
                    lPartNumberArr[i] = lPartNumber;
                    LUnitArr[i] = strLUnit;
                }

                for (int j = 0; j < lPartNumberArr.Length; j++)
                {
                    // Each row is found by PN together with LUnit. Single quotes in the unit are
                    // doubled for the filter expression, so O'Brien becomes 'O''Brien'. Every row
                    // matching both values is deleted.
                    foundRows = CustomerPriceDataSet.Tables["CustomerPrice"].Select("PN = " + lPartNumberArr[j].ToString() + " AND LUnit = '" + LUnitArr[j].Replace("'", "''") + "'");
                    for (int k = 0; k < foundRows.Length; k++)
                    {
                        foundRows[k].Delete();
                    }
                }
                // AcceptChanges removes the deleted rows from the table for good, so the grid and
                // the row count no longer include them.
                CustomerPriceDataSet.Tables["CustomerPrice"].AcceptChanges();
                bIsSave = false;//ไม่อนุญาตให้ปิดการโปรแกรม
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการจะลบ ก่อนกดปุ่ม Delete (ลบรายการสินค้า)", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the grid's rows as the customer's full active price list. All of the customer's
        /// rows are first marked Status 1. Each grid row is then reactivated by an update or added
        /// by an insert, keyed on customer, PN and LUnit. Rows deleted in the grid stay at Status
        /// 1, which the load query then skips.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (lCustomerNumber > 0)
            {//ลูกค้าถูกเลือก
                if (MessageBox.Show("คุณต้องการบันทึกราคาขายสินค้า\nสำหรับลูกค้า " + lbCustomerName.Text + "\nใช่หรือไม่ ?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {//Yes
                    SqlConnection conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand comm = conn.CreateCommand();
                    SqlDataReader dataReader = null;
                    decimal dPrice = 0;
                    decimal dDiscountP = 0;
                    Int64 lPartNumber=0;
                    Boolean bFoundRecord = false;
                    Boolean bErrorOccurred = false;
                    String strLUnit = "";
                    String strDiscountPString = "0.00";
                    this.Cursor = Cursors.WaitCursor;//Show Hourglass
                    try
                    {
                        conn.Open();
                        // This retires every price row for the customer, including rows that were
                        // already retired. Only the rows re-saved in the loop below become active
                        // again.
                        comm.CommandText = "UPDATE CustomerPrice SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime=GetDate() WHERE CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString();
                        comm.ExecuteNonQuery();
                        for (int i = 0; i < CustomerPriceDataSet.Tables["CustomerPrice"].Rows.Count; i++)
                        {
                            lPartNumber = Convert.ToInt32(CustomerPriceDataSet.Tables["CustomerPrice"].Rows[i]["PN"]);
                            strLUnit = Convert.ToString(CustomerPriceDataSet.Tables["CustomerPrice"].Rows[i]["LUnit"]).TrimEnd();
                            dPrice = Convert.ToDecimal(CustomerPriceDataSet.Tables["CustomerPrice"].Rows[i]["Price"]);
                            strDiscountPString = Convert.ToString(CustomerPriceDataSet.Tables["CustomerPrice"].Rows[i]["DiscountPString"]).TrimEnd();
                            dDiscountP = Convert.ToDecimal(CustomerPriceDataSet.Tables["CustomerPrice"].Rows[i]["DiscountP"]);

                            // The one command object is reused for every statement. Clearing and
                            // re-adding the two parameters each pass binds the current row's unit
                            // and discount text.
                            comm.Parameters.Clear();
                            comm.Parameters.AddWithValue("@LUnit", strLUnit);
                            comm.Parameters.AddWithValue("@DiscountPString", strDiscountPString);

                            // The count ignores Status, so a row retired earlier for the same PN
                            // and unit is reused by the update instead of being inserted again.
                            comm.CommandText = "SELECT Count(*) FROM CustomerPrice WHERE CustomerPrice.PN = " + lPartNumber.ToString() + " AND CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString() + " AND LUnit = @LUnit";
                            dataReader = comm.ExecuteReader();
                            bFoundRecord = false;
                            if (dataReader.HasRows)
                            {
                                if (dataReader.Read())
                                {
                                    if (dataReader.GetInt32(0) > 0)
                                    {
                                        bFoundRecord = true;
                                    }
                                }
                            }
                            // The reader must be closed before the same connection can run the
                            // update or insert that follows.
                            dataReader.Close();

                            if (bFoundRecord == true)
                            {
                                // Setting Status to NULL reactivates the row. Price and DiscountP
                                // go in as numeric literals in the decimal-places format, and
                                // UTime comes from the server clock.
                                comm.CommandText = "UPDATE CustomerPrice SET Status = NULL,Price = " + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ",DiscountPString = @DiscountPString,DiscountP = " + dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()) + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate()  WHERE CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString() + " AND CustomerPrice.PN = " + lPartNumber.ToString()+" AND LUnit = @LUnit";
                                comm.ExecuteNonQuery();
                            }
                            else
                            {
                                // For a new row the logged-in officer is both creator and updater,
                                // and both timestamps are taken from the server's GetDate().
                                comm.CommandText = "INSERT INTO CustomerPrice(CustomerNumber,PN,LUnit,Price,DiscountPString,DiscountP,CONumber,UONumber,CTime,UTime)" +
                                                    " VALUES(" +
                                                        lCustomerNumber.ToString() + "," +
                                                        lPartNumber.ToString() + "," +
                                                        "@LUnit," +
                                                        dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                                                        "@DiscountPString," +
                                                        dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                                                        lLoginONumber.ToString() + "," + 
                                                        lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                comm.ExecuteNonQuery();
                            }
                        }
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        bErrorOccurred = true;
                        MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Cursor = Cursors.Default;
                    //------
                    if (bErrorOccurred == false)
                    {
                        // Runs only when every statement succeeded. The form is then cleared back
                        // to its no-customer state, so the user must pick a customer again. After
                        // an error, bIsSave stays false and the grid is left as it was.
                        bIsSave = true;//อนุญาตให้ปิดการโปรแกรม                        
                        MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว", "Save done. Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        lCustomerNumber = 0;
                        lbCustomerName.Text = "";
                        CustomerPriceDataSet.Tables["CustomerPrice"].Rows.Clear();
                        btCustomer.Focus();
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ ลูกค้าก่อนกดปุ่ม Save (บันทึก)", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btCustomer.Focus();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Answering No, which is the default button, cancels the close while changes are unsaved.
        /// Esc and the Close button both come through here.
        /// </summary>
        private void fCustomerPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bIsSave == false)
            {
                if (MessageBox.Show("โปรแกรมพบว่ายังไม่มีการบันทึกข้อมูลที่ได้แก้ไขไป\nคุณต้องการปิดหน้านี้ โดยที่ยังไม่ได้บันทึกใช่หรือไม่ ?", "Question Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {//NO
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Every committed cell edit passes through CellUpDate, which recalculates the row and
        /// marks the form unsaved.
        /// </summary>
        private void dtG01_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            CellUpDate();
        }

        private void dtG01_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// The grid's clipboard text is placed in the hidden tbCopy box, selected, and copied from
        /// there.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            tbCopy.Text = dtG01.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Replaces the current selection with every grid position from 0 to RowCount - 1.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            dtG01.SelectedItems.Clear();
            for (int i = 0; i < dtG01.RowCount; i++)
            {
                dtG01.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Requires a customer. The dialog gets this form as fParent, along with the customer
        /// number and officer, so it can work with this form and its data.
        /// </summary>
        private void btAddEditFromExcelFile_Click(object sender, EventArgs e)
        {
            if (lCustomerNumber > 0)
            {
                fCustomerPriceAddEditFromExcelFile fCPriceAddEditFromExcelFileDialog = new fCustomerPriceAddEditFromExcelFile();
                fCPriceAddEditFromExcelFileDialog.fParent = this;
                fCPriceAddEditFromExcelFileDialog.lLoginONumber = lLoginONumber;
                fCPriceAddEditFromExcelFileDialog.myClass = myClass;
                fCPriceAddEditFromExcelFileDialog.m_lCustomerNumber = lCustomerNumber;
                fCPriceAddEditFromExcelFileDialog.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกลูกค้า ก่อนที่จะกดปุ่ม " + btAddEditFromExcelFile.Text, "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Hands the grid one of the two hidden text boxes as the editor for Price or
        /// DiscountPString. The box is first filled either with the key that started the edit or
        /// with the cell's current value.
        /// </summary>
        private void dtG01_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            if (e.Column.DataMember == "Price")
            {
                decimal dValue = 0;
                // When typing starts the edit, the box holds only that character with the caret
                // after it. Typing 7 on a price of 150.00 therefore starts from "7".
                if (e.EditChar != 0)
                {
                    tbCustomDecimal.Text = e.EditChar.ToString();
                    tbCustomDecimal.SelectionStart = tbCustomDecimal.Text.Length;
                }
                else {
                    if (e.Value == null)
                    {
                        tbCustomDecimal.Text = "";
                    }
                    else
                    {
                        try
                        {
                            dValue = Convert.ToDecimal(e.Value);
                        }
                        catch
                        {
                            dValue = 0;
                        }
                        tbCustomDecimal.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
                    }
                    // When the edit is opened without typing, the whole text is selected, so the
                    // next key replaces it.
                    tbCustomDecimal.SelectionLength = tbCustomDecimal.Text.Length;
                }
                e.EditControl = tbCustomDecimal;
            }
            else if (e.Column.DataMember == "DiscountPString")
            {
                decimal dValue = 0;
                if (e.EditChar != 0)
                {
                    tbCustomPercent.Text = e.EditChar.ToString();
                    tbCustomPercent.SelectionStart = tbCustomPercent.Text.Length;
                }
                else {
                    if (e.Value == null)
                    {
                        tbCustomPercent.Text = "";
                    }
                    else
                    {
                        try
                        {
                            // A numeric discount such as 5 is shown as "5.00".
                            dValue = Convert.ToDecimal(e.Value);
                            tbCustomPercent.Text = dValue.ToString("0.00");
                        }
                        catch
                        {
                            dValue = 0;
                            // A compound discount such as "10+5" cannot be converted, so it is
                            // shown as stored, only trimmed.
                            tbCustomPercent.Text = Convert.ToString(e.Value).Trim();
                        }
                    }
                    tbCustomPercent.SelectionLength = tbCustomPercent.Text.Length;
                }
                e.EditControl = tbCustomPercent;
            }
        }

        /// <summary>
        /// Validates the text box contents as the custom edit closes and writes them back through
        /// e.Value. It also queues where the cursor should go next, which dtG01_KeyUp carries out.
        /// </summary>
        private void dtG01_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            if (e.Column.DataMember == "Price")
            {
                if (e.CancelUpdate == false)
                {
                    decimal OldValue = 0;
                    decimal NewValue = 0;
                    try
                    {
                        OldValue = Convert.ToDecimal(e.Value);
                    }
                    catch
                    {
                        OldValue = 0;
                    }
                    try
                    {
                        NewValue = Convert.ToDecimal(tbCustomDecimal.Text);
                    }
                    catch
                    {
                        NewValue = 0;
                    }
                    //
                    if (OldValue != NewValue)
                    {
                        // The cell is written only when the value really changed. Unparseable text
                        // counts as 0.
                        e.Value = NewValue.ToString(myClass.GetDecimalPlacesFormatString());
                    }

                    // After a price, the cursor is queued to move to the discount cell of the same
                    // row.
                    m_idtG01ColMoveTo = dtG01.RootTable.Columns["DiscountPString"].Position;
                    m_idtG01RowMoveTo = dtG01.Row;
                    dtG01.FocusStyle = FocusStyle.SolidSunken;
                }
            }
            else if (e.Column.DataMember == "DiscountPString")
            {
                if (e.CancelUpdate == false)
                {
                    String strOldValue = "0.00";
                    String strNewValue = "0.00";
                    decimal ckRealDiscountPercent = 0;
                    String[] sArr = null;
                    try
                    {
                        strOldValue = Convert.ToString(e.Value).TrimEnd();
                    }
                    catch
                    {
                        strOldValue = "0.00";
                    }
                    try
                    {
                        strNewValue = tbCustomPercent.Text.TrimEnd();
                        // Text rejected by CheckDiscountPercentString becomes "0.00".
                        if (myClass.CheckDiscountPercentString(strNewValue) == false)
                        {
                            strNewValue = "0.00";
                        }
                        else
                        {
                            ckRealDiscountPercent = myClass.GetRealDiscountPercentFromString(strNewValue);
                            // A discount string whose effective total reaches 100 percent or more
                            // is reset to "0.00".
                            if (ckRealDiscountPercent >= 100)
                            {//ถ้าจะลดเกิน 100 %
                                strNewValue = "0.00";//ให้ลบ 0 %
                            }
                        }
                        sArr = strNewValue.Split(new Char[] { '+' });
                        if (sArr.Length == 1)//ไม่มี '+'
                        {//อาจจะเป็น "5" หรือ "5.00"
                            strNewValue = Convert.ToDecimal(sArr[0].Trim()).ToString("#0.00");//แปลง "5" ให้เป็น "5.00" รอไว้
                        }
                    }
                    catch
                    {
                        strNewValue = "0.00";
                    }
                    //------
                    if (strOldValue != strNewValue)
                    {
                        e.Value = strNewValue;
                    }


                    // After a discount, the cursor goes back to the Price column, except on the
                    // last row. Only the column is queued, so the row stays wherever the grid puts
                    // it.
                    if (dtG01.Row < dtG01.RowCount - 1)
                    {
                        m_idtG01ColMoveTo = dtG01.RootTable.Columns["Price"].Position;
                        dtG01.FocusStyle = FocusStyle.SolidSunken;
                    }
                }
            }
        }

        /// <summary>
        /// Enter on a cell that is not being edited queues the same Price-to-discount-to-Price
        /// moves as EndCustomEdit. SolidSunken focus marks that a move is pending until KeyUp.
        /// </summary>
        private void dtG01_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter = 13
            if (e.KeyValue == 13)
            {
                if (dtG01.Col == dtG01.RootTable.Columns["Price"].Position)
                {
                    m_idtG01ColMoveTo = dtG01.RootTable.Columns["DiscountPString"].Position;
                    m_idtG01RowMoveTo = dtG01.Row;
                }
                else if (dtG01.Col == dtG01.RootTable.Columns["DiscountPString"].Position)
                {
                    if (dtG01.Row < dtG01.RowCount - 1)
                    {
                        m_idtG01ColMoveTo = dtG01.RootTable.Columns["Price"].Position;
                    }
                }
                dtG01.FocusStyle = FocusStyle.SolidSunken;
            }
        }

        /// <summary>
        /// Blocks the minus key in the grid, so negative values cannot be typed into a cell.
        /// </summary>
        private void dtG01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Queued moves are applied here, after the grid has handled Enter itself on KeyDown. Each
        /// target is then reset to -1 and normal row navigation is restored.
        /// </summary>
        private void dtG01_KeyUp(object sender, KeyEventArgs e)
        {
            //Enter = 13
            if (e.KeyValue == 13)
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
                dtG01.FocusStyle = FocusStyle.RowNavigation;
            }
        }

        /// <summary>
        /// Left and Right leave the price cell only when the whole text is selected, including
        /// empty text, where length 0 equals length 0. Otherwise, reaching an edge sets a flag to
        /// select all. For "150.00" with the caret at 6, the first Right selects everything and the
        /// second moves to the discount column.
        /// </summary>
        private void tbCustomDecimal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 39)
            {//39 คือ Right
                if (tbCustomDecimal.SelectionLength == tbCustomDecimal.Text.Length)
                {
                    if (dtG01.Col == dtG01.RootTable.Columns["Price"].Position)
                    {
                        dtG01.Col = dtG01.RootTable.Columns["DiscountPString"].Position;
                        dtG01.FocusStyle = FocusStyle.RowNavigation;
                    }
                }
                else if (tbCustomDecimal.SelectionStart == tbCustomDecimal.Text.Length)
                {
                    bCustomDecimalSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)
            {//37 คือ Left
                if (tbCustomDecimal.SelectionLength == tbCustomDecimal.Text.Length)
                {
                    if (dtG01.Col == dtG01.RootTable.Columns["Price"].Position)
                    {
                        dtG01.Col = dtG01.RootTable.Columns["LUnit"].Position;
                        dtG01.FocusStyle = FocusStyle.RowNavigation;
                    }
                }
                else if (tbCustomDecimal.SelectionStart == 0)
                {
                    bCustomDecimalSelectAll = true;
                }
            }
            // Up and Down move one row whenever a row exists in that direction. At the first or
            // last row, UpdateData commits the edit instead.
            if (e.KeyValue == 38)
            {//38 คือ Up
                if (dtG01.Row > 0)
                {
                    dtG01.Row--;
                }
                else {
                    dtG01.UpdateData();
                }
                dtG01.FocusStyle = FocusStyle.RowNavigation;
            }
            else if (e.KeyValue == 40)
            {//40 คือ Down
                if (dtG01.Row < dtG01.RowCount - 1)
                {
                    dtG01.Row++;
                }
                else {
                    dtG01.UpdateData();
                }
                dtG01.FocusStyle = FocusStyle.RowNavigation;
            }
        }

        /// <summary>
        /// Each typed character is checked by CheckMoney against the current text and selection,
        /// and characters it rejects are dropped.
        /// </summary>
        private void tbCustomDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbCustomDecimal.Text, tbCustomDecimal.SelectionStart, tbCustomDecimal.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The select-all runs on KeyUp, after the text box has finished moving its caret for the
        /// arrow key.
        /// </summary>
        private void tbCustomDecimal_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 37 | e.KeyValue == 39))
            {//กดปุ่ม ลูกศรซ้าย หรือ ขวา
                if (bCustomDecimalSelectAll == true)
                {
                    tbCustomDecimal.SelectAll();
                    bCustomDecimalSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Works like the price box, but the neighbouring columns are Price on the left and PriceAD
        /// on the right.
        /// </summary>
        private void tbCustomPercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 39)
            {//39 คือ Right
                if (tbCustomPercent.SelectionLength == tbCustomPercent.Text.Length)
                {//ถ้า Text ถูก Select ไว้หมดแล้ว แปลว่า เพื่อจะออกไช่วง Input เฉยๆ
                    if (dtG01.Col == dtG01.RootTable.Columns["DiscountPString"].Position)
                    {
                        dtG01.Col = dtG01.RootTable.Columns["PriceAD"].Position;
                        dtG01.FocusStyle = FocusStyle.RowNavigation;
                    }
                }
                else if (tbCustomPercent.SelectionStart == tbCustomPercent.Text.Length)
                {
                    bCustomPercentSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)
            {//37 คือ Left
                if (tbCustomPercent.SelectionLength == tbCustomPercent.Text.Length)
                {//ถ้า Text ถูก Select ไว้หมดแล้ว แปลว่า เพื่อจะออกไช่วง Input เฉยๆ
                    if (dtG01.Col == dtG01.RootTable.Columns["DiscountPString"].Position)
                    {
                        dtG01.Col = dtG01.RootTable.Columns["Price"].Position;
                        dtG01.FocusStyle = FocusStyle.RowNavigation;
                    }
                }
                else if (tbCustomPercent.SelectionStart == 0)
                {
                    bCustomPercentSelectAll = true;
                }
            }
            if (e.KeyValue == 38)
            {//38 คือ Up
                // Unlike the price box, the discount box always commits with UpdateData before it
                // tries to move up or down.
                dtG01.UpdateData();
                if (dtG01.Row > 0)
                {
                    dtG01.Row--;
                }
                dtG01.FocusStyle = FocusStyle.RowNavigation;
            }
            else if (e.KeyValue == 40)
            {//40 คือ Down
                dtG01.UpdateData();
                if (dtG01.Row < dtG01.RowCount - 1)
                {
                    dtG01.Row++;
                }
                dtG01.FocusStyle = FocusStyle.RowNavigation;
            }
        }

        /// <summary>
        /// Allows only digits, '.', '+' and backspace, so forms such as "10+5" can be typed. Other
        /// control characters, such as Ctrl+V, are dropped.
        /// </summary>
        private void tbCustomPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' | e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '+' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void tbCustomPercent_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 37 | e.KeyValue == 39))
            {//กดปุ่ม ลูกศรซ้าย หรือ ขวา
                if (bCustomPercentSelectAll == true)
                {
                    tbCustomPercent.SelectAll();
                    bCustomPercentSelectAll = false;
                }
            }
        }

        private void tbCustomPercent_Leave(object sender, EventArgs e)
        {
            tbCustomPercentLeave();
        }

        /// <summary>
        /// Trims the text, and fills an empty box with zero in the decimal-places format, so the
        /// editor never ends with blank text.
        /// </summary>
        private void tbCustomPercentLeave()
        {
            tbCustomPercent.Text = tbCustomPercent.Text.Trim();
            if (tbCustomPercent.Text == "")
            {
                decimal d = 0;
                tbCustomPercent.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        private void ctFindProductName_Click(object sender, EventArgs e)
        {
            FindObjectText();
        }

        /// <summary>
        /// Opens the search dialog prefilled with the previous text. Only OK stores the new text
        /// and runs the search.
        /// </summary>
        private void FindObjectText()
        {
            fFindTextInput fFindTextDialog = new fFindTextInput();
            fFindTextDialog.myClass = myClass;
            fFindTextDialog.lbFindText.Text = "Input Produt Name to Find";
            fFindTextDialog.tbFindText.Text = m_strFindText;
            if (fFindTextDialog.ShowDialog() == DialogResult.OK)
            {
                m_strFindText = fFindTextDialog.tbFindText.Text;
                FindProductNameFromGrid();
            }
        }

        /// <summary>
        /// Case-insensitive substring search on ProductName, starting from the row after the
        /// current one and wrapping around. With rows 0 to 4, current row 3, and a match only at
        /// row 1, row 4 is checked first and then rows 0 and 1. Empty search text does nothing.
        /// </summary>
        private void FindProductNameFromGrid()
        {
            if (m_strFindText != "")
            {
                if (dtG01.RowCount > 0)
                {
                    Boolean bSearch = true;
                    Boolean bFound = false;
                    //จาก DataRowCurrent ITEM ปัจจุบัน
                    bSearch = true;
                    // The & operator evaluates both sides, but bSearch still ends the loop at the
                    // first match.
                    for (int i = dtG01.Row + 1; i < dtG01.RowCount & bSearch == true; i++)
                    {
                        if (Convert.ToString(dtG01.GetRow(i).Cells["ProductName"].Value).ToLower().Contains(m_strFindText.ToLower()))
                        {
                            dtG01.Row = i;
                            dtG01.AutoSizeColumns();
                            bFound = true;
                            bSearch = false;
                        }
                    }
                    //จาก AllDataRow เริ่ม
                    if (bFound == false)
                    {
                        bSearch = true;
                        // The wrap-around pass includes the current row, so a match found only in
                        // the current row is still reported as found.
                        for (int i = 0; i <= dtG01.Row & bSearch == true; i++)
                        {
                            if (Convert.ToString(dtG01.GetRow(i).Cells["ProductName"].Value).ToLower().Contains(m_strFindText.ToLower()))
                            {
                                dtG01.Row = i;
                                dtG01.AutoSizeColumns();
                                bFound = true;
                                bSearch = false;
                            }
                        }
                    }
                    // The warning appears only when neither pass found a match.
                    if (bFound == false)
                    {
                        MessageBox.Show("Not Found : " + m_strFindText, "Find Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the context menu, before the base
        /// form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler above to its event. The two custom-editor
        /// boxes and tbCopy start hidden. The price box is limited to 12 characters and the
        /// discount box to 19. The grid allows multiple row selection, single-cell selection, and
        /// no column dragging.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label3 = new Label();
            this.btCustomer = new Button();
            this.lbCustomerName = new Label();
            this.label8 = new Label();
            this.dtG01 = new GridEX();
            this.ctMenuStrip = new ContextMenuStrip(this.components);
            this.ctCopy = new ToolStripMenuItem();
            this.ctSelectAllRows = new ToolStripMenuItem();
            this.lbNumberItems = new Label();
            this.label1 = new Label();
            this.tbCopy = new TextBox();
            this.tbCustomDecimal = new TextBox();
            this.tbCustomPercent = new TextBox();
            this.btAddEditFromExcelFile = new Button();
            this.btAdd = new Button();
            this.btDelete = new Button();
            this.btCancel = new Button();
            this.btSave = new Button();
            this.ctFindProductName = new ToolStripMenuItem();
            this.label2 = new Label();
            ((ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(99, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(346, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "ลูกค้า (ลูกหนี้)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btCustomer
            // 
            this.btCustomer.BackColor = Color.Lime;
            this.btCustomer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btCustomer.Location = new Point(12, 3);
            this.btCustomer.Name = "btCustomer";
            this.btCustomer.Size = new Size(86, 42);
            this.btCustomer.TabIndex = 1;
            this.btCustomer.Text = "C&ustomer";
            this.btCustomer.UseVisualStyleBackColor = false;
            this.btCustomer.Click += new EventHandler(this.btCustomer_Click);
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.BackColor = Color.Transparent;
            this.lbCustomerName.BorderStyle = BorderStyle.Fixed3D;
            this.lbCustomerName.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = Color.Green;
            this.lbCustomerName.Location = new Point(99, 21);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new Size(346, 24);
            this.lbCustomerName.TabIndex = 2;
            this.lbCustomerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = SystemColors.WindowText;
            this.label8.Location = new Point(12, 54);
            this.label8.Name = "label8";
            this.label8.Size = new Size(490, 23);
            this.label8.TabIndex = 4;
            this.label8.Text = "Customer &Price (ราคา และ ส่วนลด ของสินค้าแต่ละชิ้นที่จะขายให้กับลูกค้า)";
            this.label8.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dtG01
            // 
            this.dtG01.AllowColumnDrag = false;
            this.dtG01.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtG01.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtG01.CellSelectionMode = CellSelectionMode.SingleCell;
            this.dtG01.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.dtG01.FocusStyle = FocusStyle.RowNavigation;
            this.dtG01.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GridLineStyle = GridLineStyle.Solid;
            this.dtG01.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = Color.White;
            this.dtG01.HideSelection = HideSelection.Highlight;
            this.dtG01.Location = new Point(12, 80);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new Size(760, 323);
            this.dtG01.TabIndex = 5;
            this.dtG01.VisualStyle = VisualStyle.Office2007;
            this.dtG01.KeyUp += new KeyEventHandler(this.dtG01_KeyUp);
            this.dtG01.EndCustomEdit += new EndCustomEditEventHandler(this.dtG01_EndCustomEdit);
            this.dtG01.InitCustomEdit += new InitCustomEditEventHandler(this.dtG01_InitCustomEdit);
            this.dtG01.KeyDown += new KeyEventHandler(this.dtG01_KeyDown);
            this.dtG01.CellUpdated += new ColumnActionEventHandler(this.dtG01_CellUpdated);
            this.dtG01.KeyPress += new KeyPressEventHandler(this.dtG01_KeyPress);
            this.dtG01.FormattingRow += new RowLoadEventHandler(this.dtG01_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows,
            this.ctFindProductName});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new Size(321, 70);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new Size(320, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new Size(320, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new EventHandler(this.ctSelectAllRows_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbNumberItems.BackColor = Color.Transparent;
            this.lbNumberItems.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = SystemColors.WindowText;
            this.lbNumberItems.Location = new Point(670, 53);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new Size(102, 24);
            this.lbNumberItems.TabIndex = 3;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label1.BackColor = Color.Transparent;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(154, 472);
            this.label1.Name = "label1";
            this.label1.Size = new Size(513, 37);
            this.label1.TabIndex = 11;
            this.label1.Text = "ราคาสำหรับลูกค้าแต่ละคนที่ถูกตั้งไว้ในนี้ จะถูกนำมาใช้ตอนขายสินค้า หรือทำใบเสนอราคา แต่ถ้าหากไม่มีราคาในนี้ โปรแกรมจะใช้ราคาตามปกติ";
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new Point(734, 3);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new Size(38, 20);
            this.tbCopy.TabIndex = 13;
            this.tbCopy.Visible = false;
            // 
            // tbCustomDecimal
            // 
            this.tbCustomDecimal.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tbCustomDecimal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomDecimal.ForeColor = Color.Red;
            this.tbCustomDecimal.Location = new Point(686, 3);
            this.tbCustomDecimal.MaxLength = 12;
            this.tbCustomDecimal.Name = "tbCustomDecimal";
            this.tbCustomDecimal.Size = new Size(42, 22);
            this.tbCustomDecimal.TabIndex = 14;
            this.tbCustomDecimal.TextAlign = HorizontalAlignment.Right;
            this.tbCustomDecimal.Visible = false;
            this.tbCustomDecimal.KeyDown += new KeyEventHandler(this.tbCustomDecimal_KeyDown);
            this.tbCustomDecimal.KeyUp += new KeyEventHandler(this.tbCustomDecimal_KeyUp);
            this.tbCustomDecimal.KeyPress += new KeyPressEventHandler(this.tbCustomDecimal_KeyPress);
            // 
            // tbCustomPercent
            // 
            this.tbCustomPercent.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tbCustomPercent.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomPercent.ForeColor = Color.Red;
            this.tbCustomPercent.Location = new Point(638, 3);
            this.tbCustomPercent.MaxLength = 19;
            this.tbCustomPercent.Name = "tbCustomPercent";
            this.tbCustomPercent.Size = new Size(42, 22);
            this.tbCustomPercent.TabIndex = 15;
            this.tbCustomPercent.TextAlign = HorizontalAlignment.Right;
            this.tbCustomPercent.Visible = false;
            this.tbCustomPercent.KeyDown += new KeyEventHandler(this.tbCustomPercent_KeyDown);
            this.tbCustomPercent.Leave += new EventHandler(this.tbCustomPercent_Leave);
            this.tbCustomPercent.KeyUp += new KeyEventHandler(this.tbCustomPercent_KeyUp);
            this.tbCustomPercent.KeyPress += new KeyPressEventHandler(this.tbCustomPercent_KeyPress);
            // 
            // btAddEditFromExcelFile
            // 
            this.btAddEditFromExcelFile.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btAddEditFromExcelFile.BackColor = Color.Pink;
            this.btAddEditFromExcelFile.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAddEditFromExcelFile.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btAddEditFromExcelFile.Location = new Point(12, 436);
            this.btAddEditFromExcelFile.Name = "btAddEditFromExcelFile";
            this.btAddEditFromExcelFile.Size = new Size(310, 32);
            this.btAddEditFromExcelFile.TabIndex = 9;
            this.btAddEditFromExcelFile.Text = "Add / Edit From E&xcel (เพิ่ม / แก้ไขจาก Excel)";
            this.btAddEditFromExcelFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddEditFromExcelFile.UseVisualStyleBackColor = false;
            this.btAddEditFromExcelFile.Click += new EventHandler(this.btAddEditFromExcelFile_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btAdd.BackColor = Color.SkyBlue;
            this.btAdd.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new Point(12, 404);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(173, 32);
            this.btAdd.TabIndex = 6;
            this.btAdd.Text = "&Add (เพิ่มรายการสินค้า)";
            this.btAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btDelete.BackColor = Color.Khaki;
            this.btDelete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new Point(187, 404);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(192, 32);
            this.btDelete.TabIndex = 7;
            this.btDelete.Text = "&Delete (ลบรายการสินค้า)";
            this.btDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new Point(673, 477);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(99, 32);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btSave.BackColor = Color.Yellow;
            this.btSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btSave.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.btSave.Location = new Point(12, 477);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(136, 32);
            this.btSave.TabIndex = 10;
            this.btSave.Text = "&Save (บันทึก)";
            this.btSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btSave.UseVisualStyleBackColor = false;
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // ctFindProductName
            // 
            this.ctFindProductName.Name = "ctFindProductName";
            this.ctFindProductName.Size = new Size(320, 22);
            this.ctFindProductName.Text = "&Find Product Name [Ctrl + F] (F3 To Find Next)";
            this.ctFindProductName.Click += new EventHandler(this.ctFindProductName_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label2.BackColor = Color.Transparent;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(385, 406);
            this.label2.Name = "label2";
            this.label2.Size = new Size(387, 62);
            this.label2.TabIndex = 16;
            this.label2.Text = "กด Ctrl+F เพื่อค้นหาจากชื่อสินค้า หลังจากค้นหาเจอแล้วกด F3 เพื่อค้นหาคำเดิมต่อไป";
            // 
            // fCustomerPrice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PapayaWhip;
            this.ClientSize = new Size(784, 516);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCustomPercent);
            this.Controls.Add(this.tbCustomDecimal);
            this.Controls.Add(this.btAddEditFromExcelFile);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btCustomer);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label1);
            this.Name = "fCustomerPrice";
            this.ShowInTaskbar = false;
            this.Text = "Set Customer Price (กำหนดราคา และ ส่วนลด ที่จะขายให้กับลูกค้า)";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.fCustomerPrice_Load);
            this.FormClosing += new FormClosingEventHandler(this.fCustomerPrice_FormClosing);
            ((ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
