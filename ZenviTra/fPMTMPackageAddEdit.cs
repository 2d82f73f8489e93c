/*
 * Adds or edits one mobile package promotion: its header (name, network provider name, discount,
 * start and end dates, comment, status), the products that must be bought with it, and the
 * branches where it applies. On load the form fills a branch checklist and an empty product table
 * from the database. Depending on iMode, it then either sets defaults for a new package or loads
 * an existing one whose ID is read from lbID. Products come from a product picker form that is
 * handed the same PMTMPackageDDataSet, and branches are chosen by ticking the Use column. OK
 * writes the header, product and branch rows in one SQL transaction, and after commit copies the
 * result into the parent form's package table so its grid shows the change without a new query.
 * Callers must set myClass, iMode, fParent and lLoginONumber before the form loads, and lbID as
 * well when editing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ZenviTra
{
	/// <summary>
	/// The form's working state lives in two DataSets that the grids are bound to; the save methods
	/// read ticked branches from BranchDataSet and products from the product grid rows.
	/// </summary>
	public class fPMTMPackageAddEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent list form; after a successful save, this form writes straight into its
		/// PMTMPackageDataSet table, dtGMPackage grid and item-count label.
		/// </summary>
		public fPMT fParent = null;
		/// <summary>
		/// Supplies the connection string, the number format strings and the key filters used here;
		/// Load dereferences it, so it must be assigned before the form is shown.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Operator number written into CONumber and UONumber on save, and into the parent row's
		/// COName and UOName as text.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// 0 selects add behaviour in Load and btOK_Click, and 1 selects edit behaviour in Load;
		/// btOK_Click saves any value other than 0 through EditPMTMPackage.
		/// </summary>
		public int iMode;
		/// <summary>
		/// Holds table "Branch", which has a boolean Use column added by the load query; the rows
		/// with Use true are the branches saved for the package.
		/// </summary>
		public DataSet BranchDataSet = new DataSet();
		/// <summary>
		/// Holds table "PMTMPackageD" (PN, ProductName); the same instance is handed to the product
		/// picker, so any rows it adds appear here and in the bound grid.
		/// </summary>
		public DataSet PMTMPackageDDataSet = new DataSet();
		private System.Windows.Forms.Button btCheckAll;
		private System.Windows.Forms.Button btClear;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btAddProduct;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbNumberItems;
		public Janus.Windows.GridEX.GridEX dtGPMTMPackageD;
		public System.Windows.Forms.Label lbNumberItemsBranch;
		private System.Windows.Forms.Label label14;
		public Janus.Windows.GridEX.GridEX dtGBranch;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Label lbStatus;
		public System.Windows.Forms.CheckBox cbStatus;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.TextBox tbComment;
		public System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lbCondition;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbName;
		public System.Windows.Forms.Label lbID;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbDiscount;
		private System.Windows.Forms.Label lbConditionAfter;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbMSPName;

		private System.ComponentModel.IContainer components = null;
	
		public fPMTMPackageAddEdit()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Runs both loading queries on one connection, then applies the mode-specific setup. A
		/// query error is kept in sErrMsg and shown only after the connection is closed, and the
		/// form then closes itself.
		/// </summary>
		private void fPMTMPackageAddEdit_Load(object sender, System.EventArgs e)
		{
            //variable
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myAdapter;
            decimal dbDiscount = 0;
            // isError stays true while every step succeeds and becomes false on the first failure;
            // each later block checks it, so one failure skips the remaining queries.
            Boolean isError = true;
            string sErrMsg = "";

            //open connection
            this.Cursor = Cursors.WaitCursor;
            myConnection.Open();

            //query Branch
            if (isError == true)
            {
                // CAST(0 AS bit) gives every branch a Use column that starts false; only branches
                // whose Status is NULL are listed, in BranchNumber order.
                myCommand.CommandText = "SELECT CAST(0 AS bit) AS 'Use',Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' " +
                                        "FROM Branch " +
                                        "WHERE Branch.Status IS NULL " +
                                        "ORDER BY Branch.BranchNumber ASC ";

                try
                {
                    myAdapter = new SqlDataAdapter();
                    myAdapter.SelectCommand = myCommand;
                    // Emptying the table first means Fill never adds rows on top of rows already
                    // there.
                    BranchDataSet.Clear();
                    myAdapter.Fill(BranchDataSet, "Branch");
                    myAdapter.Dispose();

                    dtGBranch.SetDataBinding(BranchDataSet, "Branch");
                    dtGBranch.RetrieveStructure();
                    ChangeGridFormatBranch();
                    ChangeColumnCaptionBranch();
                    HideGridColumnBranch();
                    dtGBranch.AutoSizeColumns();
                    // SetEditColumn runs after the captions are set because it finds the Use
                    // column by its caption; the other two columns have just been renamed to "ID"
                    // and a branch-name caption.
                    SetEditColumn();

                    lbNumberItemsBranch.Text = BranchDataSet.Tables["Branch"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception er)
                {
                    isError = false;
                    sErrMsg = er.Message;
                }
            }

            //query PMTMPackageD
            if (isError == true)
            {
                // TOP 1 only fetches the column layout with the same columns that
                // GetPMTMPackageData selects; the row is cleared right after, so add mode starts
                // with an empty product list.
                myCommand.CommandText = "SELECT TOP 1 PMTMPackageD.PN,RTRIM(Product.Name) AS 'ProductName' " +
                                        "FROM PMTMPackageD " +
                                        "LEFT OUTER JOIN Product ON PMTMPackageD.PN = Product.PN " +
                                        "ORDER BY ProductName ASC ";

                try
                {
                    myAdapter = new SqlDataAdapter();
                    myAdapter.SelectCommand = myCommand;
                    PMTMPackageDDataSet.Clear();
                    myAdapter.Fill(PMTMPackageDDataSet, "PMTMPackageD");
                    myAdapter.Dispose();
                    // Clearing the rows keeps the PN and ProductName columns, so the grid has a
                    // structure to bind to even with no products.
                    PMTMPackageDDataSet.Tables["PMTMPackageD"].Rows.Clear();
                    
                    dtGPMTMPackageD.SetDataBinding(PMTMPackageDDataSet, "PMTMPackageD");
                    dtGPMTMPackageD.RetrieveStructure();
                    ChangeGridFormatPMTMPackageD();
                    ChangeColumnCaptionPMTMPackageD();
                    HideGridColumnPMTMPackageD();
                    dtGPMTMPackageD.AutoSizeColumns();

                    lbNumberItems.Text = PMTMPackageDDataSet.Tables["PMTMPackageD"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception er)
                {
                    isError = false;
                    sErrMsg = er.Message;
                }
            }

            //close connection
            myConnection.Close();
            this.Cursor = Cursors.Default;
            
            //add/edit configuration
            if (iMode == 0)
            {
                // Add mode starts with a discount of 0, a start of today and an end of tomorrow.
                // The status controls are hidden because a new package has no status, and every
                // branch is ticked by default.
                dbDiscount = 0;
                tbDiscount.Text = dbDiscount.ToString(myClass.GetDecimalPlacesFormatString());
                dpStartDate.Value = DateTime.Now;
                dpEndDate.Value = DateTime.Now.AddDays(1);
                cbStatus.Visible = false;
                lbStatus.Visible = false;
                btOK.Text = "&OK (เพิ่ม)";
                btCancel.Text = "&Close";
                btCheckAllClick();
            }
            else if (iMode == 1)
            {
                //get package data
                GetPMTMPackageData();
                // Edit mode locks the products and the discount; only the name, provider name,
                // dates, comment, status and branches stay editable, which matches what
                // EditPMTMPackage writes.
                btAddProduct.Enabled = false;
                btDelete.Enabled = false;
                tbDiscount.Enabled = false;
                btOK.Text = "&OK (แก้ไข)";
                btCancel.Text = "&Cancel";
            }
            
            //check for error
            if (isError == false)
            {
                // The form closes itself when either loading query failed.
                MessageBox.Show(sErrMsg, "Error!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Close();
            }

		}

        /// <summary>
        /// Key code 27 (Escape) closes the form from any control; returning true stops any further
        /// handling of that key.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((int)msg.WParam == 27)
            {
                this.Close();
                return true;
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Formats each grid column by its DataTable type. Int16, Int32 and Int64 columns get N0
        /// (grouped digits, no decimals) and are right-aligned. Decimal columns get myClass's comma
        /// format and are right-aligned. DateTime columns show day, month name and year and are
        /// centred. Other types, such as strings and the boolean Use column, keep the grid
        /// defaults.
        /// </summary>
        private void ChangeGridFormatBranch()
        {
            string sColumnName;
            Type t;
            foreach (DataColumn myColumn in BranchDataSet.Tables["Branch"].Columns)
            {
                sColumnName = myColumn.ColumnName;
                t = myColumn.DataType;
                if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
                {
                    dtGBranch.RootTable.Columns[sColumnName].FormatString = "N0";
                    dtGBranch.RootTable.Columns[sColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (t == System.Type.GetType("System.Decimal"))
                {
                    dtGBranch.RootTable.Columns[sColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGBranch.RootTable.Columns[sColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (t == System.Type.GetType("System.DateTime"))
                {
                    dtGBranch.RootTable.Columns[sColumnName].FormatString = "dd MMMM yyyy";
                    dtGBranch.RootTable.Columns[sColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Left empty, so every Branch column stays visible.
        /// </summary>
        private void HideGridColumnBranch()
        {
        }
        private void ChangeColumnCaptionBranch()
        {
            dtGBranch.RootTable.Columns["BranchNumber"].Caption = "ID";
            dtGBranch.RootTable.Columns["BranchName"].Caption = "Branch Name (ชื่อสาขา)";
        }
        /// <summary>
        /// Makes every Branch column read-only except the one captioned "Use", so ticking a branch
        /// is the only edit the grid allows.
        /// </summary>
        private void SetEditColumn()
        {
            String sCaption = "";
            for (int i = 0; i < dtGBranch.RootTable.Columns.Count; i++)
            {
                sCaption = dtGBranch.RootTable.Columns[i].Caption;
                if (sCaption != "Use")
                {
                    dtGBranch.RootTable.Columns[i].EditType = Janus.Windows.GridEX.EditType.NoEdit;
                }
            }
        }
        /// <summary>
        /// Applies the same type-based formatting as ChangeGridFormatBranch to the product grid;
        /// GetPMTMPackageData calls it again after it rebinds that grid.
        /// </summary>
        private void ChangeGridFormatPMTMPackageD()
        {
            string sColumnName;
            Type t;
            foreach (DataColumn myColumn in PMTMPackageDDataSet.Tables["PMTMPackageD"].Columns)
            {
                sColumnName = myColumn.ColumnName;
                t = myColumn.DataType;
                if (t == System.Type.GetType("System.Int16") || t == System.Type.GetType("System.Int32") || t == System.Type.GetType("System.Int64"))
                {
                    dtGPMTMPackageD.RootTable.Columns[sColumnName].FormatString = "N0";
                    dtGPMTMPackageD.RootTable.Columns[sColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (t == System.Type.GetType("System.Decimal"))
                {
                    dtGPMTMPackageD.RootTable.Columns[sColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGPMTMPackageD.RootTable.Columns[sColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (t == System.Type.GetType("System.DateTime"))
                {
                    dtGPMTMPackageD.RootTable.Columns[sColumnName].FormatString = "dd MMMM yyyy";
                    dtGPMTMPackageD.RootTable.Columns[sColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Left empty, so every product column stays visible.
        /// </summary>
        private void HideGridColumnPMTMPackageD()
        {
        }
        private void ChangeColumnCaptionPMTMPackageD()
        {
            dtGPMTMPackageD.RootTable.Columns["PN"].Caption = "Product ID";
            dtGPMTMPackageD.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อสินค้า)";
        }

		private void btCheckAll_Click(object sender, System.EventArgs e)
		{
            btCheckAllClick();
		}
        /// <summary>
        /// Ticks every loaded branch by writing to the DataSet, and the grid bound to it reflects
        /// the change; add-mode setup in Load also calls it.
        /// </summary>
        private void btCheckAllClick()
        {
            for (int i = 0; i < BranchDataSet.Tables["Branch"].Rows.Count; i++)
            {
                BranchDataSet.Tables["Branch"].Rows[i]["Use"] = true;
            }
        }
		/// <summary>
		/// Opens the product picker modally in mode 19. It receives this form, the login number,
		/// myClass and the shared PMTMPackageDDataSet, so any rows it adds to that DataSet show up
		/// in dtGPMTMPackageD.
		/// </summary>
		private void btAddProduct_Click(object sender, System.EventArgs e)
		{
			fProduct myForm = new fProduct();
			myForm.fPPMTMPackageAddEdit	 = this;
			myForm.iMode	 = 19;
			myForm.WindowState	 = FormWindowState.Normal;
			myForm.myClass	 = this.myClass;
			myForm.lLoginONumber	 = lLoginONumber;
			myForm.PMTMPackageDDataSet	 = PMTMPackageDDataSet;
			myForm.ShowDialog();
            // After the picker closes, focus goes to the next field in the Enter-key chain; the
            // discount box is skipped when it is disabled in edit mode.
            if (tbDiscount.Enabled == true)
            {
                tbDiscount.Focus();
            }
            else
            {
                dpStartDate.Focus();
            }
		}
		/// <summary>
		/// Unticks every branch; OK then refuses to save until at least one branch is ticked again.
		/// </summary>
		private void btClear_Click(object sender, System.EventArgs e)
		{
            for (int i = 0; i < BranchDataSet.Tables["Branch"].Rows.Count; i++)
            {
                BranchDataSet.Tables["Branch"].Rows[i]["Use"] = false;
            }
		}
		/// <summary>
		/// Removes the product under the grid cursor. The grid's RowIndex is used as the DataTable
		/// row index, so this relies on the grid listing rows in table order. AcceptChanges turns
		/// the Deleted row into a removed one, so the grid's RowCount, and therefore the label,
		/// drops by one at once.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if (dtGPMTMPackageD.RowCount > 0)
			{
				//delete row on gridEx by use DataSet
				PMTMPackageDDataSet.Tables["PMTMPackageD"].Rows[dtGPMTMPackageD.GetRow(dtGPMTMPackageD.Row).RowIndex].Delete();
				//accept changes by use DataSet
				PMTMPackageDDataSet.Tables["PMTMPackageD"].AcceptChanges();
                lbNumberItems.Text = dtGPMTMPackageD.RowCount.ToString() + " รายการ";
			}
		}
		private void tbName_Enter(object sender, System.EventArgs e)
		{
            tbName.SelectAll();
		}
		/// <summary>
		/// CheckString decides which characters may be typed, and rejected keys are swallowed by
		/// setting Handled; Enter (13) moves focus to the provider name.
		/// </summary>
		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//check key for input
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
                tbMSPName.Focus();
			}
		}
		/// <summary>
		/// Enter moves focus on to the end date.
		/// </summary>
		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (e.KeyChar == 13)
            {
                dpEndDate.Focus();
            }
		}
		/// <summary>
		/// Enter moves focus on to the comment.
		/// </summary>
		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (e.KeyChar == 13)
            {
                tbComment.Focus();
            }
		}
		private void tbComment_Enter(object sender, System.EventArgs e)
		{
            tbComment.SelectAll();
		}
		/// <summary>
		/// Same character filter as the name box; Enter wraps focus back to the package name.
		/// </summary>
		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//check key for input
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
                tbName.Focus();
			}
		}
		/// <summary>
		/// Enter on the status checkbox also wraps focus back to the name.
		/// </summary>
		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (e.KeyChar == 13)
            {
                tbName.Focus();
            }
		}
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Mode 0 inserts a new package; every other mode updates the package whose ID is in lbID.
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			if (iMode == 0)
			{
				//add package
				InsertPMTMPackage();
			}
			else
			{
				//edit package
				EditPMTMPackage();
			}
		}
		/// <summary>
		/// Normalises the inputs before validation. It trims the name and provider name and cuts
		/// them to 300 and 150 characters, the same limits as the text boxes' MaxLength. It also
		/// rewrites the discount through tbDiscountLeave, so text that cannot be parsed becomes 0.
		/// </summary>
		private void MakeTrueValue()
		{
            tbName.Text = tbName.Text.Trim();
            if (tbName.Text.Length > 300)
            {
                tbName.Text = tbName.Text.Substring(0, 300);
            }

            tbMSPName.Text = tbMSPName.Text.Trim();
            if (tbMSPName.Text.Length > 150)
            {
                tbMSPName.Text = tbMSPName.Text.Substring(0, 150);
            }

            tbDiscountLeave();

            // When a date picker has focus, focus moves to btOK and back, so the picker loses and
            // regains focus before the caller reads its Value.
            if (dpStartDate.Focused == true)
            {
                btOK.Focus();
                dpStartDate.Focus();
            }
            else if (dpEndDate.Focused == true)
            {
                btOK.Focus();
                dpEndDate.Focus();
            }
		}
		/// <summary>
		/// Checks, in this order: a name, at least one product, a discount above zero, an end date
		/// not before the start, and at least one ticked branch; it then asks for confirmation. The
		/// first failing check sets the message and focus and skips everything after it. Only when
		/// all checks pass does it open a transaction and write the header, product and branch
		/// rows.
		/// </summary>
		private void InsertPMTMPackage()
		{
            //variable
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString) ;
            SqlCommand myCommand = myConnection.CreateCommand() ;
            SqlTransaction myTrans = null;
            SqlDataReader myReader;
            String sErrMsg = "";
            Boolean isError = true;

            //variables for content
            Int64 nID = 0;
            DataRow[] myRow = null;
            DataRow dr = null;
            Int64 BranchNumber = 0;
            decimal dbDiscount = 0;

            //set wait cursor
            this.Cursor = Cursors.WaitCursor;

            //make correct value
            MakeTrueValue();

            //validate input
            if (isError == true)
            {
                if (tbName.Text == "")
                {
                    isError = false;
                    sErrMsg = "กรุณาป้อนชื่อแพ็กเกจ ก่อนกดปุ่ม OK!";
                    tbName.Focus();
                }
            }

            if (isError == true)
            {
                if (dtGPMTMPackageD.RowCount <= 0)
                {
                    isError = false;
                    sErrMsg = "กรุณาเพิ่มสินค้าที่ต้องซื้อคู่กับแพ็กเกจ อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK!";
                    btAddProduct.Focus();
                }
            }

            if (isError == true)
            {
                // Convert.ToDecimal can parse this text because MakeTrueValue has just rewritten
                // it as a formatted number; a value of 0 or less is refused.
                dbDiscount = Convert.ToDecimal(tbDiscount.Text);
                if (dbDiscount <= 0)
                {
                    isError = false;
                    sErrMsg = "ส่วนลดต้องมากกว่า 0 บาท!";
                    tbDiscount.Focus();
                }
            }

            if (isError == true)
            {
                // Equal values pass; only an end earlier than the start is refused.
                if (dpEndDate.Value < dpStartDate.Value)
                {
                    isError = false;
                    sErrMsg = "End Date ต้องไม่น้อยกว่า Start Date !";
                    dpEndDate.Focus();
                }
            }

            if (isError == true)
            {
                myRow = BranchDataSet.Tables["Branch"].Select("Use = true");
                if (myRow.Length == 0)
                {
                    isError = false;
                    sErrMsg = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
                }
            }

            if (isError == true)
            {
                // The confirmation warns that the products and the cash discount cannot be edited
                // later. Answering No clears sErrMsg, so the method ends without an error box and
                // the form stays open.
                if (MessageBox.Show("การเพิ่มโปรโมชั่นแพ็กเกจ เมื่อกดปุ่มเพิ่มไปแล้ว\n" +
                                    "จะไม่สามารถกลับมาแก้ไข รายละเอียดของสินค้าที่เข้าร่วมแพ็กเกจได้\n"+
                                    "จะสามารถแก้ไขได้แค่ ชื่อแพ็กเกจ, ชื่อผู้ให้บริการเครือข่าย,\n"+
                                    "วันที่เริ่ม, ถึงวันที่, หมายเหตุ และ สาขาที่สามารถใช้ได้\n" +
                                    "หากกำหนดสินค้าที่ร่วมแพ็กเกจ หรือ ส่วนลดเงินสดผิด ต้องยกเลิกรายการที่ผิดแล้วเพิ่มใหม่เท่านั้น\n\n" +
                                    "คุณต้องการเพิ่มโปรโมชั่นแพ็กเกจ แน่ใจหรือไม่ ?",
                                    "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    isError = false;
                    sErrMsg = "";
                }
            }

            //transfrom data to DataBase
            if (isError == true)
            {
                try
                {
                    //open connection and transaction
                    myConnection.Open();
                    // Every later command shares this transaction, so the header, product and
                    // branch rows are committed together or not at all.
                    myTrans = myConnection.BeginTransaction();
                    myCommand.Transaction = myTrans;
                }
                catch (Exception er)
                {
                    isError = false;
                    sErrMsg = er.Message;
                }                
            }

            if (isError == true)
            {
                //หา ID เพิ่ม 1
                nID = 0;
                // The new ID is MAX(ID) + 1, read inside the transaction. If the highest ID is 41
                // the new package gets 42; an empty table returns NULL, which leaves nID at 0, so
                // the first package gets 1.
                myCommand.CommandText = "SELECT MAX(PMTMPackage.ID) FROM PMTMPackage";
                myReader = myCommand.ExecuteReader();
                if(myReader.HasRows == true)
                {
                    if(myReader.Read() == true)
                    {
                        if(myReader.IsDBNull(0) == false)
                        {
                            nID = Convert.ToInt32(myReader.GetInt32(0));
                        }
                    }
                }
                myReader.Close();
                nID = nID + 1;
            }

            if (isError == true)
            {
                try
                {
                //insert PMTMPackage
                    myCommand.CommandText = "INSERT INTO PMTMPackage(ID,Name,MSPName,Discount,SDate,EDate,Comment,CONumber,UONumber,CTime,UTime) " +
                                            "Values("+ nID.ToString() + ",@Name,";
                    // The INSERT text is built piece by piece. Name, provider name and comment go
                    // in as parameters, and an empty provider name or comment becomes NULL. The
                    // discount text, already formatted by MakeTrueValue, is placed into the
                    // statement as it stands.
                    myCommand.Parameters.AddWithValue("@Name", tbName.Text);
                    if (tbMSPName.Text != "")
                    {
                        myCommand.CommandText = myCommand.CommandText + "@MSPName,";
                        myCommand.Parameters.AddWithValue("@MSPName", tbMSPName.Text);
                    }
                    else
                    {
                        myCommand.CommandText = myCommand.CommandText + "NULL,";
                    }
                    // Dates are written as month-day-year with fixed times: the start at
                    // 00:00:00.00 and the end at 23:59:59.99, so both whole days are covered. A
                    // start on day 7 of month 3 becomes '3-7-<year> 00:00:00.00'.
                    myCommand.CommandText = myCommand.CommandText + tbDiscount.Text + ",'" +
                                            dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() +
                                            " 00:00:00.00" + "','" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() +
                                            " 23:59:59.99" + "',";
                    if (tbComment.Text == "")
                    {
                        myCommand.CommandText = myCommand.CommandText + "NULL,";
                    }
                    else
                    {
                        myCommand.CommandText = myCommand.CommandText + "@Comment,";
                        myCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }
                    // Creator and updater are both the login number, and both timestamps come from
                    // the server's GetDate().
                    myCommand.CommandText = myCommand.CommandText + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                    myCommand.ExecuteNonQuery();

                    //insert PMTMPackageD
                    for (int i = 0; i < dtGPMTMPackageD.RowCount; i++)
                    {
                        // Writes one PMTMPackageD row per product left in the grid, each pairing
                        // the new ID with that row's PN.
                        myCommand.CommandText = "INSERT INTO PMTMPackageD(ID,PN) " +
                                                "Values(" + nID.ToString() + "," +
                                                Convert.ToInt32(dtGPMTMPackageD.GetRow(i).Cells["PN"].Value) + ")";
                        myCommand.ExecuteNonQuery();
                    }

                    //insert PMTMPackageBranch
                    myRow = BranchDataSet.Tables["Branch"].Select("Use = true","BranchNumber ASC");
                    for (int i = 0; i < myRow.Length; i++)
                    {
                        // Inserts the ticked branches in BranchNumber order, one PMTMPackageBranch
                        // row each.
                        BranchNumber = Convert.ToInt32(myRow[i]["BranchNumber"]);
                        myCommand.CommandText = "INSERT INTO PMTMPackageBranch(ID,BranchNumber) " +
                                                "Values(" + nID.ToString() + "," + BranchNumber.ToString()+ ")";
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception er)
                {
                    isError = false;
                    sErrMsg = er.Message;
                }
            }

            //check finalwork of error
            if (isError == true)
            {
                //commit transaction
                myTrans.Commit();
                myTrans = null;

                //add new row to parent grid
                dr = fParent.PMTMPackageDataSet.Tables["PMTMPackage"].NewRow();
                // After the commit, the new package is added to the parent's table so its grid
                // shows it without a reload. COName and UOName receive the login number as text,
                // and the times come from the local clock rather than the server.
                dr["ID"] = nID;
                dr["Name"] = tbName.Text;
                dr["MSPName"] = tbMSPName.Text;
                dr["Discount"] = dbDiscount;
                dr["SDate"] = dpStartDate.Value;
                dr["EDate"] = dpEndDate.Value;
                dr["Comment"] = tbComment.Text;
                dr["COName"] = lLoginONumber.ToString();
                dr["CTime"] = DateTime.Now;
                dr["UOName"] = lLoginONumber.ToString();
                dr["UTime"] = DateTime.Now;
                fParent.PMTMPackageDataSet.Tables["PMTMPackage"].Rows.Add(dr);
                fParent.dtGMPackage.AutoSizeColumns();
                // Refreshes the parent's count label from the grid, which now includes the added
                // row.
                fParent.lbMPackageNumberItems.Text = fParent.dtGMPackage.RowCount.ToString() + " รายการ";
                MessageBox.Show("เพิ่มโปรโมชั่นแพกเกจ เรียบร้อยแล้ว.", "Add Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //rollback transaction (บันทึกไม่ได้)
                if (myTrans != null)
                {
                    // Disposing a transaction that was never committed rolls it back, so none of
                    // the rows written in this call remain.
                    myTrans.Dispose();
                    myTrans = null;
                }
                // An empty message means the user answered No to the confirmation, so nothing is
                // shown.
                if (sErrMsg != "")
                {
                    MessageBox.Show(sErrMsg, "Error!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            //close connection
            myConnection.Close();
            this.Cursor = Cursors.Default;

            // The form closes only after a successful save; after a failure it stays open so the
            // input can be corrected.
            if (isError == true)
            {
                this.Close();
            }
		}
		private void tbDiscount_Enter(object sender, System.EventArgs e)
		{
            tbDiscount.SelectAll();
		}
		/// <summary>
		/// CheckMoney receives the key together with the current text, caret position and selection
		/// length, and any key it rejects is swallowed; Enter moves focus to the start date.
		/// </summary>
		private void tbDiscount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            //check key for input
            if (myClass.CheckMoney(e.KeyChar, tbDiscount.Text, tbDiscount.SelectionStart, tbDiscount.SelectionLength) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                dpStartDate.Focus();
            }
		}
		private void tbDiscount_Leave(object sender, System.EventArgs e)
		{
			tbDiscountLeave();
		}

        /// <summary>
        /// Rewrites the discount box as a formatted decimal. Text that does not parse, an empty box
        /// included, becomes 0; "12.5" becomes 12.5 written with GetDecimalPlacesFormatString.
        /// </summary>
        private void tbDiscountLeave()
        {
            decimal dbPrice = 0;
            try
            {
                dbPrice = Convert.ToDecimal(tbDiscount.Text);
            }
            catch
            {
                dbPrice = 0;
            }
            tbDiscount.Text = dbPrice.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbMSPName_Enter(object sender, System.EventArgs e)
        {
            tbMSPName.SelectAll();
        }

        /// <summary>
        /// Enter goes to the product button in add mode and to the start date in edit mode, where
        /// that button is disabled.
        /// </summary>
        private void tbMSPName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //check key for input
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                if (btAddProduct.Enabled == true)
                {
                    btAddProduct.Focus();
                }
                else
                {
                    dpStartDate.Focus();
                }
            }
        }
        /// <summary>
        /// Loads the package whose ID is in lbID.Text: its header fields into the inputs, its
        /// products into the product grid, and ticks on the branches linked to it. It must run
        /// after Load has filled BranchDataSet, because the branch step can only tick rows that are
        /// already there.
        /// </summary>
        private void GetPMTMPackageData()
        {
            //variables
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myAdapter;
            SqlDataReader myReader;
            int iCol = 0;
            DataRow[] myRows = null;
            Int64 BranchNumber = 0;

            //query data
            this.Cursor = Cursors.WaitCursor;
            myConnection.Open();

            //get PMTMPackage
            myCommand.CommandText = "SELECT RTRIM(PMTMPackage.Name) AS 'Name',RTRIM(PMTMPackage.MSPName) AS 'MSPName',PMTMPackage.Discount," +
                                    "PMTMPackage.SDate,PMTMPackage.EDate,RTRIM(PMTMPackage.Comment) AS 'Comment'," +
                                    "PMTMPackage.Status " +
                                    "FROM PMTMPackage " +
                                    "WHERE PMTMPackage.ID = " + lbID.Text;
            // The package ID comes from lbID.Text, which the caller fills before the form loads.
            myReader = myCommand.ExecuteReader();
            // If no package has that ID, the inputs keep their designer defaults.
            if (myReader.Read() == true)
            {
                iCol = myReader.GetOrdinal("Name");
                tbName.Text = myReader.GetString(iCol).TrimEnd();

                iCol = myReader.GetOrdinal("MSPName");
                if (myReader.IsDBNull(iCol) == false)
                {
                    tbMSPName.Text = myReader.GetString(iCol).TrimEnd();
                }

                iCol = myReader.GetOrdinal("Discount");
                tbDiscount.Text = myReader.GetDecimal(iCol).ToString(myClass.GetDecimalPlacesFormatString());

                iCol = myReader.GetOrdinal("SDate");
                dpStartDate.Value = myReader.GetDateTime(iCol);

                iCol = myReader.GetOrdinal("EDate");
                dpEndDate.Value = myReader.GetDateTime(iCol);
                
                iCol = myReader.GetOrdinal("Comment");
                if (myReader.IsDBNull(iCol) == false)
                {
                    tbComment.Text = myReader.GetString(iCol).TrimEnd();
                }

                //set default checked
                iCol = myReader.GetOrdinal("Status");
                // Any non-NULL Status ticks "Not use" and NULL leaves it unticked, matching how
                // EditPMTMPackage writes the value back as 1 or NULL.
                if (myReader.IsDBNull(iCol) == false)
                {
                    cbStatus.Checked = true;
                }
                else
                {
                    cbStatus.Checked = false;
                }
            }
            myReader.Close();

            //get PMTMPackageD
            myCommand.CommandText = "SELECT PMTMPackageD.PN,RTRIM(Product.Name) AS 'ProductName' " +
                                    "FROM PMTMPackageD " +
                                    "LEFT OUTER JOIN Product ON PMTMPackageD.PN = Product.PN " +
                                    "WHERE PMTMPackageD.ID = " + lbID.Text + " " +
                                    "ORDER BY ProductName ASC";
            // Fills the product table with this package's products in place of the empty table
            // from Load; the grid is rebound and its structure retrieved again, so the formatting
            // and captions are applied again afterwards.
            myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = myCommand;
            PMTMPackageDDataSet.Clear();
            myAdapter.Fill(PMTMPackageDDataSet, "PMTMPackageD");
            myAdapter.Dispose();
            
            dtGPMTMPackageD.SetDataBinding(PMTMPackageDDataSet, "PMTMPackageD");
            dtGPMTMPackageD.RetrieveStructure();
            ChangeGridFormatPMTMPackageD();
            ChangeColumnCaptionPMTMPackageD();
            HideGridColumnPMTMPackageD();
            dtGPMTMPackageD.AutoSizeColumns();

            lbNumberItems.Text = PMTMPackageDDataSet.Tables["PMTMPackageD"].Rows.Count.ToString() + " รายการ";

            //get PMTMPackageBranch
            myCommand.CommandText = "SELECT PMTMPackageBranch.BranchNumber " +
                                    "FROM PMTMPackageBranch " +
                                    "WHERE PMTMPackageBranch.ID = " + lbID.Text;
            myReader = myCommand.ExecuteReader();
            while (myReader.Read() == true)
            {
                iCol = myReader.GetOrdinal("BranchNumber");
                BranchNumber = myReader.GetInt32(iCol);
                // A linked branch that is missing from BranchDataSet, such as one with a non-NULL
                // Status that Load skipped, matches no row and stays unticked; the next edit save
                // rewrites the links from the ticked rows only, so that link is not kept.
                myRows = BranchDataSet.Tables["Branch"].Select("BranchNumber = " + BranchNumber.ToString());
                if (myRows.Length > 0)
                {
                    myRows[0]["Use"] = true;
                }
            }
            myReader.Close();

            //close connection
            myConnection.Close();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Updates the package whose ID is in lbID. It checks for a name, an end date not before
        /// the start and at least one ticked branch; products and discount are neither checked nor
        /// written, since edit mode locks them. In one transaction it updates the header, deletes
        /// every branch link for the ID and reinserts the ticked ones, so unticking a branch
        /// removes its link.
        /// </summary>
        private void EditPMTMPackage()
        {
            //variable
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlTransaction myTrans = null;
            String sErrMsg = "";
            Boolean isError = true;

            //variables for content
            DataRow[] myRow = null;
            DataRow dr = null;
            Int64 BranchNumber = 0;
       
            //set wait cursor
            this.Cursor = Cursors.WaitCursor;

            //make correct value
            MakeTrueValue();
           
            //validate input
            if (isError == true)
            {
                if (tbName.Text == "")
                {
                    isError = false;
                    sErrMsg = "กรุณาป้อนชื่อแพ็กเกจ ก่อนกดปุ่ม OK!";
                    tbName.Focus();
                }
            }

            if (isError == true)
            {
                if (dpEndDate.Value < dpStartDate.Value)
                {
                    isError = false;
                    sErrMsg = "End Date ต้องไม่น้อยกว่า Start Date !";
                    dpEndDate.Focus();
                }
            }

            if (isError == true)
            {
                myRow = BranchDataSet.Tables["Branch"].Select("Use = true");
                if (myRow.Length == 0)
                {
                    isError = false;
                    sErrMsg = "กรุณาทำเครื่องหมายเช็คถูกที่ ตาราง Branch (สาขา) อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK !";
                }
            }

            if (isError == true)
            {
                if (MessageBox.Show("คุณต้องการแก้ไขโปรโมชั่นแพ็กเกจ " +
                                    "ใช่หรือไม่ ?" , "Comfirm message" , MessageBoxButtons.YesNo , MessageBoxIcon.Question , MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    isError = false;
                    sErrMsg = "";
                }
            }

            //transfrom data to DataBase
            if (isError == true)
            {
                try
                {
                    //open connection and transaction
                    myConnection.Open();
                    myTrans = myConnection.BeginTransaction();
                    myCommand.Transaction = myTrans;
                }
                catch (Exception er)
                {
                    isError = false;
                    sErrMsg = er.Message;
                }                
            }

            if (isError == true)
            {
                try
                {
                    //Update PMTMPackage
                    myCommand.CommandText = "UPDATE PMTMPackage SET Name = @Name,";
                    // The SET list is built the same way as the insert: parameters for the text
                    // fields, NULL for an empty provider name or comment, and the same whole-day
                    // date strings.
                    myCommand.Parameters.AddWithValue("@Name", tbName.Text);
                    if (tbMSPName.Text != "")
                    {
                        myCommand.CommandText = myCommand.CommandText + "MSPName = @MSPName,";
                        myCommand.Parameters.AddWithValue("@MSPName", tbMSPName.Text);
                    }
                    else
                    {
                        myCommand.CommandText = myCommand.CommandText + "MSPName = NULL,";
                    }
                    myCommand.CommandText = myCommand.CommandText + 
                                            "SDate = '" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() +
                                            " 00:00:00.00" + "',EDate = '" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + 
                                            "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99',";
                    if (tbComment.Text == "")
                    {
                        myCommand.CommandText = myCommand.CommandText + "Comment = NULL,";
                    }
                    else
                    {
                        myCommand.CommandText = myCommand.CommandText + "Comment = @Comment,";
                        myCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }

                    // A ticked "Not use" stores Status 1 and an unticked one stores NULL;
                    // GetPMTMPackageData reads these back as ticked and unticked.
                    if (cbStatus.Checked == true)
                    {
                        myCommand.CommandText = myCommand.CommandText + "Status = 1,";
                    }
                    else
                    {
                        myCommand.CommandText = myCommand.CommandText + "Status = NULL,";
                    }
                    // Only the updater and UTime change here; the creator columns keep the values
                    // set at insert time.
                    myCommand.CommandText = myCommand.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE PMTMPackage.ID = " + lbID.Text;
                    myCommand.ExecuteNonQuery();

                    //delete PMTMPackageBranch
                    myCommand.CommandText = "DELETE FROM PMTMPackageBranch WHERE PMTMPackageBranch.ID = " + lbID.Text;
                    // Branch links are replaced rather than compared: first all links for this ID
                    // are deleted, then the loop below inserts one row per ticked branch.
                    myCommand.ExecuteNonQuery();

                    //insert PMTMPackageBranch
                    myRow = BranchDataSet.Tables["Branch"].Select("Use = true", "BranchNumber ASC");
                    for (int i = 0; i < myRow.Length; i++)
                    {
                        BranchNumber = Convert.ToInt32(myRow[i]["BranchNumber"]);
                        myCommand.CommandText = "INSERT INTO PMTMPackageBranch(ID,BranchNumber) " +
                                                "Values(" + lbID.Text + "," + BranchNumber.ToString() + ")";
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception er)
                {
                    isError = false;
                    sErrMsg = er.Message;
                }
            }

            //check finalwork of error
            if (isError == true)
            {
                //commit transaction
                myTrans.Commit();
                myTrans = null;

                //update row in parent grid
                dr = fParent.PMTMPackageDataSet.Tables["PMTMPackage"].Rows[fParent.dtGMPackage.GetRow(fParent.dtGMPackage.Row).RowIndex];
                // The parent row updated here is the one under the parent grid's cursor, found
                // through its RowIndex, so the parent's selection must still be on this package.
                // Discount is not copied because it cannot change in edit mode.
                dr["Name"] = tbName.Text;
                dr["MSPName"] = tbMSPName.Text;
                dr["SDate"] = dpStartDate.Value;
                dr["EDate"] = dpEndDate.Value;
                if (cbStatus.Checked == true)
                {
                    dr["Status"] = 1;
                }
                else
                {
                    dr["Status"] = System.DBNull.Value;
                }
                dr["Comment"] = tbComment.Text;
                dr["UOName"] = lLoginONumber.ToString();
                dr["UTime"] = DateTime.Now;
                fParent.dtGMPackage.AutoSizeColumns();
                MessageBox.Show("แก้ไขโปรโมชั่นแพ็กเกจ เรียบร้อยแล้ว.", "Add Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //rollback transaction (บันทึกไม่ได้)
                if (myTrans != null)
                {
                    // Disposing the uncommitted transaction rolls back the update, the delete and
                    // any branch inserts made so far.
                    myTrans.Dispose();
                    myTrans = null;
                }
                if (sErrMsg != "")
                {
                    MessageBox.Show(sErrMsg, "Error!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            //close connection
            myConnection.Close();
            this.Cursor = Cursors.Default;

            // As with insert, the form closes only after a successful save.
            if (isError == true)
            {
                this.Close();
            }
		}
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and wires their events. The 300 and 150 character MaxLength values
		/// on tbName and tbMSPName match the truncation in MakeTrueValue, and Load overrides the
		/// texts of btOK and btCancel for each mode.
		/// </summary>
		private void InitializeComponent()
		{
            this.btCheckAll = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAddProduct = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGPMTMPackageD = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsBranch = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dtGBranch = new Janus.Windows.GridEX.GridEX();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.lbCondition = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDiscount = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbConditionAfter = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMSPName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTMPackageD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).BeginInit();
            this.SuspendLayout();
            // 
            // btCheckAll
            // 
            this.btCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCheckAll.BackColor = System.Drawing.Color.Transparent;
            this.btCheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCheckAll.Location = new System.Drawing.Point(778, 382);
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(90, 32);
            this.btCheckAll.TabIndex = 26;
            this.btCheckAll.Text = "Chec&k All";
            this.btCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCheckAll.UseVisualStyleBackColor = false;
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClear.BackColor = System.Drawing.Color.Transparent;
            this.btClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btClear.Location = new System.Drawing.Point(688, 382);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(84, 32);
            this.btClear.TabIndex = 25;
            this.btClear.Text = "C&lear";
            this.btClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClear.UseVisualStyleBackColor = false;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btDelete
            // 
            this.btDelete.BackColor = System.Drawing.Color.DarkOrange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btDelete.Location = new System.Drawing.Point(551, 310);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(125, 32);
            this.btDelete.TabIndex = 10;
            this.btDelete.Text = "&Delete (ลบ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAddProduct
            // 
            this.btAddProduct.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btAddProduct.Location = new System.Drawing.Point(21, 310);
            this.btAddProduct.Name = "btAddProduct";
            this.btAddProduct.Size = new System.Drawing.Size(177, 32);
            this.btAddProduct.TabIndex = 9;
            this.btAddProduct.Text = "&Add Product (เพิ่มสินค้า)";
            this.btAddProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddProduct.UseVisualStyleBackColor = false;
            this.btAddProduct.Click += new System.EventHandler(this.btAddProduct_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(21, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(323, 23);
            this.label3.TabIndex = 7;
            this.label3.Text = "Relation Produc&t (รายการสินค้าที่ื้ต้องซื้อคู่กับแพ็กเกจ)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(565, 94);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(111, 23);
            this.lbNumberItems.TabIndex = 6;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGPMTMPackageD
            // 
            this.dtGPMTMPackageD.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGPMTMPackageD.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPMTMPackageD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGPMTMPackageD.AutoEdit = true;
            this.dtGPMTMPackageD.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTMPackageD.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGPMTMPackageD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtGPMTMPackageD.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGPMTMPackageD.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTMPackageD.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTMPackageD.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPMTMPackageD.GroupByBoxVisible = false;
            this.dtGPMTMPackageD.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGPMTMPackageD.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPMTMPackageD.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGPMTMPackageD.Location = new System.Drawing.Point(21, 119);
            this.dtGPMTMPackageD.Name = "dtGPMTMPackageD";
            this.dtGPMTMPackageD.Size = new System.Drawing.Size(655, 190);
            this.dtGPMTMPackageD.TabIndex = 8;
            this.dtGPMTMPackageD.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // lbNumberItemsBranch
            // 
            this.lbNumberItemsBranch.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberItemsBranch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsBranch.Location = new System.Drawing.Point(906, 94);
            this.lbNumberItemsBranch.Name = "lbNumberItemsBranch";
            this.lbNumberItemsBranch.Size = new System.Drawing.Size(90, 23);
            this.lbNumberItemsBranch.TabIndex = 22;
            this.lbNumberItemsBranch.Text = "0 รายการ";
            this.lbNumberItemsBranch.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(688, 94);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 24;
            this.label14.Text = "Branc&h (สาขา)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGBranch
            // 
            this.dtGBranch.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGBranch.AutoEdit = true;
            this.dtGBranch.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSource;
            this.dtGBranch.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtGBranch.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGBranch.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxVisible = false;
            this.dtGBranch.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGBranch.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBranch.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGBranch.Location = new System.Drawing.Point(688, 119);
            this.dtGBranch.Name = "dtGBranch";
            this.dtGBranch.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGBranch.Size = new System.Drawing.Size(308, 262);
            this.dtGBranch.TabIndex = 23;
            this.dtGBranch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(15, 444);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(183, 23);
            this.lbStatus.TabIndex = 20;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(200, 443);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 27);
            this.cbStatus.TabIndex = 21;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(12, 419);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(186, 23);
            this.label13.TabIndex = 18;
            this.label13.Text = "Co&mment (หมายเหตุ)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(200, 420);
            this.tbComment.MaxLength = 300;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(796, 22);
            this.tbComment.TabIndex = 19;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd MMMM yyyy";
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(200, 397);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(167, 22);
            this.dpEndDate.TabIndex = 17;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(15, 396);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(183, 23);
            this.label12.TabIndex = 16;
            this.label12.Text = "&End Date (ถึงวันที่)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd MMMM yyyy";
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(200, 374);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(167, 22);
            this.dpStartDate.TabIndex = 15;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(15, 373);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(183, 23);
            this.label11.TabIndex = 14;
            this.label11.Text = "Sta&rt Date (เริ่มใช้ตั้งแต่วันที่)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCondition
            // 
            this.lbCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCondition.Location = new System.Drawing.Point(12, 351);
            this.lbCondition.Name = "lbCondition";
            this.lbCondition.Size = new System.Drawing.Size(186, 23);
            this.lbCondition.TabIndex = 11;
            this.lbCondition.Text = "D&iscount (ส่วนลด)";
            this.lbCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "* Package &Name (ชื่อแพ็กเกจ)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(200, 33);
            this.tbName.MaxLength = 300;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(796, 22);
            this.tbName.TabIndex = 3;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // lbID
            // 
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(200, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(93, 23);
            this.lbID.TabIndex = 1;
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mobile Package ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiscount
            // 
            this.tbDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbDiscount.ForeColor = System.Drawing.Color.Red;
            this.tbDiscount.Location = new System.Drawing.Point(200, 351);
            this.tbDiscount.MaxLength = 12;
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.Size = new System.Drawing.Size(98, 22);
            this.tbDiscount.TabIndex = 12;
            this.tbDiscount.Text = "0";
            this.tbDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscount.Leave += new System.EventHandler(this.tbDiscount_Leave);
            this.tbDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscount_KeyPress);
            this.tbDiscount.Enter += new System.EventHandler(this.tbDiscount_Enter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(887, 466);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 28;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(763, 466);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 27;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbConditionAfter
            // 
            this.lbConditionAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbConditionAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbConditionAfter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbConditionAfter.Location = new System.Drawing.Point(304, 351);
            this.lbConditionAfter.Name = "lbConditionAfter";
            this.lbConditionAfter.Size = new System.Drawing.Size(83, 23);
            this.lbConditionAfter.TabIndex = 13;
            this.lbConditionAfter.Text = "บาท";
            this.lbConditionAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(12, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(182, 23);
            this.label4.TabIndex = 4;
            this.label4.Text = "M&SP (ผู้ให้บริการเครือข่าย)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMSPName
            // 
            this.tbMSPName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMSPName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbMSPName.ForeColor = System.Drawing.Color.Blue;
            this.tbMSPName.Location = new System.Drawing.Point(200, 56);
            this.tbMSPName.MaxLength = 150;
            this.tbMSPName.Name = "tbMSPName";
            this.tbMSPName.Size = new System.Drawing.Size(476, 22);
            this.tbMSPName.TabIndex = 5;
            this.tbMSPName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMSPName_KeyPress);
            this.tbMSPName.Enter += new System.EventHandler(this.tbMSPName_Enter);
            // 
            // fPMTMPackageAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.ClientSize = new System.Drawing.Size(1008, 510);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbMSPName);
            this.Controls.Add(this.btCheckAll);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAddProduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGPMTMPackageD);
            this.Controls.Add(this.lbNumberItemsBranch);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dtGBranch);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbConditionAfter);
            this.Controls.Add(this.lbCondition);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbDiscount);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 548);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 548);
            this.Name = "fPMTMPackageAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mobile Package Add Edit";
            this.Load += new System.EventHandler(this.fPMTMPackageAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMTMPackageD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
