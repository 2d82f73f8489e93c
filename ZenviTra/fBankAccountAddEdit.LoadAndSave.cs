/*
 * Add-or-edit dialog for one BankAccount record, switched by iMode, where 0 adds and any other
 * value edits. Load reads the active BFI rows into cbBFI behind a placeholder row with BFINumber
 * 0, fills the account-type list from myClass, and in add mode shows a preview of the next ID.
 * btOK, or Enter on the account-type box in add mode, runs InsertData or EditData. Each of these
 * trims the text boxes, validates them, checks BFINumber plus AccountNumber for duplicates, writes
 * inside a transaction, and on success copies the change into the parent form's
 * BankAccountDataSet. The caller must set myClass and fParent; for editing it must also set the m_
 * fields and lbID, which Load fills only in add mode.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fBankAccountAddEdit : Form
    {
        /// <summary>
        /// Zero selects add mode in Load, btOK_Click and cbAccountType_KeyPress; any other value
        /// selects edit mode.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Login number written to CONumber and UONumber on insert and to UONumber on update, and
        /// stored as text in the parent row's COName and UOName columns.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Parent form whose BankAccountDataSet, dtGBankAccount and lbNumberItems are updated after
        /// a successful save, so it must be set before saving.
        /// </summary>
        public fBankAccount fParent;
        /// <summary>
        /// Supplies the connection string and the account-type names; Load dereferences it, so it
        /// must be set before the form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Holds the BFI table that cbBFI is bound to; it is cleared and refilled on each Load.
        /// </summary>
        public DataSet BFIDataSet = new DataSet();
        /// <summary>
        /// Display text of the placeholder row put at index 0 of the BFI list with BFINumber 0;
        /// both save methods reject that index.
        /// </summary>
        public const string tBFIName = "ไม่ระบุสถาบันการเงิน";
        /// <summary>
        /// BFINumber of the record being edited; Load selects it in cbBFI, and EditData compares
        /// against it to decide whether the duplicate check is needed.
        /// </summary>
        public int m_iBFINumberEdit = 0;
        /// <summary>
        /// Account number of the record being edited; Load shows it, and EditData compares against
        /// it the same way as the BFINumber.
        /// </summary>
        public string m_strAccountNumberEdit = "";
        /// <summary>
        /// Index selected in cbAccountType on Load in both modes; it must lie within
        /// myClass.m_strBankAccountType, or setting SelectedIndex throws.
        /// </summary>
        public int m_iAccountType = 0;

        /// <summary>
        /// Only the designer setup runs here; Load does the data work, so fields set between
        /// construction and Show still take effect.
        /// </summary>
        public fBankAccountAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown: it builds both combo lists, then sets the
        /// mode-specific captions and values; a BFI query failure is reported and the form closes.
        /// </summary>
        private void fBankAccountAddEdit_Load(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            SqlDataAdapter dscmd;
            Boolean foundError = true;
            String errorMessage = "";
            DataRow dr;
            // Items are added in array order, so an item's index is the AccountType code that the
            // save methods store.
            for (int i = 0; i < myClass.m_strBankAccountType.Length; i++)
            {
                cbAccountType.Items.Add(myClass.m_strBankAccountType[i]);
            }
            cbAccountType.SelectedIndex = m_iAccountType;
            this.Cursor = Cursors.WaitCursor;
	        cnn.Open();
            // 1. ดึงข้อมูล BFI
            if (foundError == true)
            {
                try
                {
                    // Only BFI rows whose Status is NULL are listed, sorted by trimmed name.
                    cmd.CommandText = "SELECT BFI.BFINumber,RTRIM(BFI.Name) AS 'Name' FROM BFI WHERE BFI.Status IS NULL ORDER BY BFI.Name ASC ";
                    dscmd = new SqlDataAdapter();
                    dscmd.SelectCommand = cmd;
                    BFIDataSet.Clear();
                    dscmd.Fill(BFIDataSet, "BFI");
                    dscmd.Dispose();
                    // The placeholder row is inserted at position 0 after the fill, so it stays
                    // first whatever the ORDER BY returns; the save methods treat SelectedIndex 0
                    // as no institution chosen.
                    dr = BFIDataSet.Tables["BFI"].NewRow();
                    dr["BFINumber"] = 0;
                    dr["Name"] = tBFIName;
                    BFIDataSet.Tables["BFI"].Rows.InsertAt(dr,0);

                    // With these members, SelectedValue yields BFINumber and Text yields the name,
                    // which the save methods rely on.
                    cbBFI.ValueMember = "BFINumber";
                    cbBFI.DisplayMember = "Name";
                    cbBFI.DataSource = BFIDataSet.Tables["BFI"];
                    cbBFI.SelectedIndex = 0;
                }
                catch (Exception Tah)
                {
                    // A failure here does not stop the mode setup below, but it makes Load show
                    // the message and close the form at the end.
                    foundError = false;
                    errorMessage = Tah.Message;
                }
            }

	        cnn.Close();
	        this.Cursor = Cursors.Default;
            // end preprocessing

            if (iMode == 0) // Add mode
            {
                this.Text = "Bank Account Add ( เพิ่มรายการ บัญชีธนาคาร )";
                btOK.Text = "&OK (เพิ่ม)";
                // This is only a preview; InsertData computes the ID again inside its transaction
                // and overwrites lbID.
                lbID.Text = GetThisID().ToString();
                // The status checkbox is hidden when adding, and the INSERT has no Status column.
                cbStatus.Visible = false;
                lbStatus.Visible = false;
            }
            else // Edit mode
            {
                this.Text = "Bank Account Edit ( แก้ไขรายการ บัญชีธนาคาร )";
                btOK.Text = "&OK (แก้ไข)";
                // Selects the institution by BFINumber rather than by position in the list.
                cbBFI.SelectedValue = m_iBFINumberEdit;
                tbAccountNumber.Text = m_strAccountNumberEdit;
            }
            if (foundError == false)
            {
                MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Escape closes the form from any control; returning true marks the key as handled so it
        /// is not passed on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
	        if(msg.WParam.ToInt32()==(int)Keys.Escape)
	        {
		        Close();
		        return true;
	        }
	        return base.ProcessCmdKey(ref msg,keyData);
        }

        /// <summary>
        /// Returns MAX(ID)+1 from BankAccount, or 1 when the table is empty and MAX is NULL; for
        /// example, a highest ID of 41 gives 42.
        /// </summary>
        private int GetThisID()
        {
	        int intReturn = 1;	// 1 เป็นรหัสของ Record แรกของตาราง BankAccount

	        SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
	        cnn.Open();

	        cmd.CommandText = "SELECT MAX(ID) FROM BankAccount";
	        SqlDataReader dr = cmd.ExecuteReader();
	        while(dr.Read()){
		        if(!dr.IsDBNull(0))
		        {
			        intReturn = 1 + dr.GetInt32(0);
		        }
	        }
	        dr.Close();

	        cnn.Close();
	        return intReturn;
        }// end GetThisID

        /// <summary>
        /// Enter (char 13) in each input moves focus in turn through cbBFI, account number, account
        /// name, branch and account type, so the form can be filled from the keyboard alone.
        /// </summary>
        private void cbBFI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbAccountNumber.Focus();
            }
        }

        /// <summary>
        /// Selecting all on focus lets typed text replace the old value.
        /// </summary>
        private void tbAccountNumber_Enter(object sender, EventArgs e)
        {
            tbAccountNumber.SelectAll();
        }

        private void tbAccountNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbAccountName.Focus();
            }
        }

        private void tbAccountName_Enter(object sender, EventArgs e)
        {
            tbAccountName.SelectAll();
        }

        private void tbAccountName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbBFIBranchName.Focus();
            }
        }

        private void tbBFIBranchName_Enter(object sender, EventArgs e)
        {
            tbBFIBranchName.SelectAll();
        }

        private void tbBFIBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbAccountType.Focus();
            }
        }

        /// <summary>
        /// Enter on the last field saves at once in add mode; in edit mode it only cycles back to
        /// cbBFI, so saving an edit needs the OK button.
        /// </summary>
        private void cbAccountType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (iMode == 0) // Add mode
                {
                    InsertData();
                }
                else
                {
                    cbBFI.Focus();
                }
            }
        }

        /// <summary>
        /// Enter on the status checkbox also returns focus to cbBFI.
        /// </summary>
        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbBFI.Focus();
            }
        }

        /// <summary>
        /// Trims trailing whitespace only, so a field of spaces becomes empty and fails the
        /// emptiness checks; leading spaces are kept and are what gets saved and compared in the
        /// duplicate query.
        /// </summary>
        private void MakeTrueValue()
        {
            tbAccountNumber.Text = tbAccountNumber.Text.TrimEnd();
            tbAccountName.Text = tbAccountName.Text.TrimEnd();
            tbBFIBranchName.Text = tbBFIBranchName.Text.TrimEnd();
        }

        /// <summary>
        /// Validates the input, inserts one BankAccount row and appends it to the parent's table,
        /// then leaves the form open with the next ID and cleared text boxes for another entry.
        /// </summary>
        private void InsertData()
        {
	        SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            SqlTransaction trn = null;
            SqlDataReader dr;
	        DateTime myDateTime = DateTime.Now;
            DataRow myRow = null;
            Boolean foundError = true;
            String errorMessage = "";

	        MakeTrueValue();	
            
	        this.Cursor = Cursors.WaitCursor;
            cnn.Open();
	        
            // Check BFINumber not 0 (ไม่ระบุ)
            if (foundError == true)
            {
                // Index 0 is the placeholder and -1 means nothing is selected, so both are
                // rejected. Each check runs only while foundError is still true, so only the first
                // failure sets the message and the focus.
                if (cbBFI.SelectedIndex <= 0)
                {
                    foundError = false;
                    errorMessage = "กรุณาเลือกสถาบันการเงิน ก่อนกดปุ่ม OK (เพิ่ม) !";
                    cbBFI.Focus();
                }
            }

            // Check Mustn't AccountNumber is empty.
            if (foundError == true)
            {
                if (tbAccountNumber.Text == "")
                {
                    foundError = false;
                    errorMessage = "กรุณาป้อน เลขที่บัญชี ก่อนกดปุ่ม OK (เพิ่ม) !";
                    tbAccountNumber.Focus();
                }
            }

            // Check Mustn't AccountName is empty.
            if (foundError == true)
            {
                if (tbAccountName.Text == "")
                {
                    foundError = false;
                    errorMessage = "กรุณาป้อน ชื่อบัญชี ก่อนกดปุ่ม OK (เพิ่ม) !";
                    tbAccountName.Focus();
                }
            }

	        // Check BFI and AccountNumber is not double!
            if (foundError == true)
            {
                // Any existing row with the same BFINumber and AccountNumber blocks the insert;
                // this query runs before the transaction starts.
                cmd.CommandText = "SELECT BankAccount.AccountType FROM BankAccount WHERE BankAccount.BFINumber = @BFINumber AND BankAccount.AccountNumber = @AccountNumber";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BFINumber", Convert.ToInt32(cbBFI.SelectedValue));
                cmd.Parameters.AddWithValue("@AccountNumber", tbAccountNumber.Text);
                dr = cmd.ExecuteReader();
                if (dr.HasRows == true)
                {
                    foundError = false;
                    errorMessage = "เลขบัญชี : " + tbAccountNumber.Text + "\nสถาบันการเงิน : " + cbBFI.Text + "\nเคยมีอยู่ในฐานข้อมูลแล้ว ไม่สามารถเพิ่มซ้ำได้!";
                    tbAccountName.Focus();
                }
                dr.Close();
            }

            if (foundError == true)
            {
                // The ID query and the INSERT share one transaction, so a failed insert leaves
                // nothing behind.
                trn = cnn.BeginTransaction();
                cmd.Transaction = trn;

		        // ดึงรหัสใหม่
		        cmd.CommandText = "SELECT ISNULL(MAX(ID), 0) + 1 FROM BankAccount";
		        // The new ID is MAX(ID)+1 read inside the transaction, or 1 for an empty table,
		        // and it replaces the preview from GetThisID.
		        lbID.Text = Convert.ToInt32(cmd.ExecuteScalar()).ToString();

                try
                {
                    //Insert BankAccount
                    cmd.Parameters.Clear();
                    // The ID is joined into the SQL text as a number, while the user-typed values
                    // go in through parameters.
                    cmd.CommandText = "INSERT INTO BankAccount(ID,BFINumber,BFIBranchName,AccountNumber,AccountName,AccountType,CONumber,UONumber,CTime,UTime) Values(" + lbID.Text + ",@BFINumber,";
                    cmd.Parameters.AddWithValue("@BFINumber", Convert.ToInt32(cbBFI.SelectedValue));
                    // An empty branch name is stored as SQL NULL rather than as an empty string.
                    if (tbBFIBranchName.Text != "")
                    {
                        cmd.CommandText = cmd.CommandText + "@BFIBranchName,";
                        cmd.Parameters.AddWithValue("@BFIBranchName", tbBFIBranchName.Text);
                    }
                    else
                    {
                        cmd.CommandText = cmd.CommandText + "NULL,";
                    }
                    cmd.CommandText = cmd.CommandText + "@AccountNumber,";
                    cmd.Parameters.AddWithValue("@AccountNumber", tbAccountNumber.Text);
                    if (tbAccountName.Text != "")
                    {
                        cmd.CommandText = cmd.CommandText + "@AccountName,";
                        cmd.Parameters.AddWithValue("@AccountName", tbAccountName.Text);
                    }
                    else
                    {
                        cmd.CommandText = cmd.CommandText + "NULL,";
                    }
					// AccountType is the combo index; the login number fills both the creator and
					// updater columns, and both timestamps use the server's GetDate().
					cmd.CommandText = cmd.CommandText + cbAccountType.SelectedIndex.ToString() + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
					cmd.ExecuteNonQuery();
                }
                catch (Exception Tah)
                {
                    foundError = false;
                    errorMessage = Tah.Message;
                }

                if (foundError == true)
                {
                    // Commit comes before the parent's DataSet is touched, so the in-memory row is
                    // added only for a stored record.
                    trn.Commit();
                    trn = null;

		            // Add ข้อมูลเข้าไปใน DataSet (ย่อหรือตัดช่องว่าง(ถ้ามี)ของ string ด้วย)
                    myRow = fParent.BankAccountDataSet.Tables["BankAccount"].NewRow();
                    // The parent row uses local DateTime.Now and empty strings where the database
                    // got GetDate() and NULL, so it can differ slightly from a reload.
                    myRow["ID"] = Convert.ToInt32(lbID.Text);
                    myRow["BFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
                    myRow["BFIName"] = cbBFI.Text;
                    myRow["BFIBranchName"] = tbBFIBranchName.Text;
                    myRow["AccountNumber"] = tbAccountNumber.Text;
                    myRow["AccountName"] = tbAccountName.Text;
                    myRow["AccountType"] = cbAccountType.SelectedIndex;
                    myRow["COName"] = lLoginONumber.ToString();
                    myRow["CTime"] = DateTime.Now;
                    myRow["UOName"] = lLoginONumber.ToString();
                    myRow["UTime"] = DateTime.Now;

                    fParent.BankAccountDataSet.Tables["BankAccount"].Rows.Add(myRow);
                    fParent.dtGBankAccount.AutoSizeColumns();
                    // The item-count label is refreshed from the grid's row count after the add.
                    fParent.lbNumberItems.Text = fParent.dtGBankAccount.RowCount.ToString() + " รายการ";
                    fParent.dtGBankAccount.AutoSizeColumns();
                    fParent.dtGBankAccount.Row = fParent.dtGBankAccount.RowCount - 1;	// เพื่อให้ scrollbar อยู่ที่ record สุดท้าย

                    // เพิ่มรหัสให้ใหม่ ถ้าเพิ่มข้อมูลหลายๆรายการ
                    long intBankAccountID;
                    // The next ID is the saved ID plus one, for example 42 after saving 41; the
                    // next InsertData computes it again from the database anyway.
                    intBankAccountID = Convert.ToInt32(lbID.Text) + 1;
                    lbID.Text = intBankAccountID.ToString();

                    // The BFI and account-type selections are kept, so several accounts of one
                    // institution can be entered in a row; focus returns to the account number.
                    tbAccountNumber.Text = "";
                    tbAccountName.Text = "";
                    tbBFIBranchName.Text = "";
                    tbAccountNumber.Focus();
                }
                else
                {
                    // Disposing an uncommitted SqlTransaction rolls it back.
                    if (trn != null)
                    {
                        trn.Dispose();
                        trn = null;
                    }
                    MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            cnn.Close();
            this.Cursor = Cursors.Default;

            // Reports any failure, validation failures included, after the connection is closed
            // and the cursor is restored.
            if (!foundError)
            {
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Dispatches on iMode to the same insert or update path that the keyboard handlers use.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            if (iMode == 0) // Add mode
            {
                InsertData();
            }
            else
            {
                EditData();
            }
        }

        /// <summary>
        /// Validates the input, updates the record whose ID is in lbID, updates the parent's
        /// current grid row to match, and on success sets DialogResult to OK.
        /// </summary>
        private void EditData()
        {
	        SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnn.CreateCommand();
            SqlTransaction trn = null;
            SqlDataReader dr;
            DateTime myDateTime = DateTime.Now;
            DataRow myRow = null;
            Boolean foundError = true;
            String errorMessage = "";

	        MakeTrueValue();	
            
	        this.Cursor = Cursors.WaitCursor;
            cnn.Open();
	        
            // Check BFINumber not 0 (ไม่ระบุ)
            if (foundError == true)
            {
                if (cbBFI.SelectedIndex <= 0)
                {
                    foundError = false;
                    errorMessage = "กรุณาเลือกสถาบันการเงิน ก่อนกดปุ่ม OK (แก้ไข) !";
                    cbBFI.Focus();
                }
            }

            // Check Mustn't AccountNumber is empty.
            if (foundError == true)
            {
                if (tbAccountNumber.Text == "")
                {
                    foundError = false;
                    errorMessage = "กรุณาป้อน เลขที่บัญชี ก่อนกดปุ่ม OK (แก้ไข) !";
                    tbAccountNumber.Focus();
                }
            }

            // Check Mustn't AccountName is empty.
            if (foundError == true)
            {
                if (tbAccountName.Text == "")
                {
                    foundError = false;
                    errorMessage = "กรุณาป้อน ชื่อบัญชี ก่อนกดปุ่ม OK (แก้ไข) !";
                    tbAccountName.Focus();
                }
            }


	        // Check BFI and AccountNumber is not double!
            if (foundError == true)
            {
                // The duplicate query runs only if the BFI or the account number changed, since
                // the unchanged pair would always match the record itself; for example, editing
                // only the name skips it.
                if (m_iBFINumberEdit != Convert.ToInt32(cbBFI.SelectedValue) || m_strAccountNumberEdit != tbAccountNumber.Text)
                {
                    cmd.CommandText = "SELECT BankAccount.AccountType FROM BankAccount WHERE BankAccount.BFINumber = @BFINumber AND BankAccount.AccountNumber = @AccountNumber";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BFINumber", Convert.ToInt32(cbBFI.SelectedValue));
                    cmd.Parameters.AddWithValue("@AccountNumber", tbAccountNumber.Text);
                    dr = cmd.ExecuteReader();
                    if (dr.HasRows == true)
                    {
                        foundError = false;
                        errorMessage = "เลขบัญชี : " + tbAccountNumber.Text + "\nสถาบันการเงิน : " + cbBFI.Text + "\nซ้ำกับที่มีอยู่ในฐานข้อมูลแล้ว ไม่สามารถเปลี่ยนเป็นข้อมูลนี้ได้!";
                        tbAccountName.Focus();
                    }
                    dr.Close();
                }
            }

            if (foundError == true)
            {
                trn = cnn.BeginTransaction();
                cmd.Transaction = trn;

                try
                {
                    //	UPDATE
                    cmd.Parameters.Clear();
					cmd.CommandText = "UPDATE BankAccount SET BFINumber = @BFINumber,";
                    cmd.Parameters.AddWithValue("@BFINumber", Convert.ToInt32(cbBFI.SelectedValue));
                    if (tbBFIBranchName.Text != "")
                    {
                        cmd.CommandText = cmd.CommandText + "BFIBranchName = @BFIBranchName,";
                        cmd.Parameters.AddWithValue("@BFIBranchName", tbBFIBranchName.Text);
                    }
                    else
                    {
                        cmd.CommandText = cmd.CommandText + "BFIBranchName = NULL,";
                    }
                    cmd.CommandText = cmd.CommandText + "AccountNumber = @AccountNumber,AccountName = @AccountName,AccountType = " + cbAccountType.SelectedIndex.ToString() + ",";
                    cmd.Parameters.AddWithValue("@AccountNumber", tbAccountNumber.Text);
                    cmd.Parameters.AddWithValue("@AccountName", tbAccountName.Text);
                    // A checked cbStatus stores Status 1; an unchecked one clears Status to NULL.
                    if (cbStatus.Checked == true)
                    {
                        cmd.CommandText = cmd.CommandText + "Status = 1,";
                    }
                    else
                    {
                        cmd.CommandText = cmd.CommandText + "Status = NULL,";
                    }
                		// The WHERE uses lbID.Text, which Load does not fill in edit mode, so the
                		// caller must set it first.
                		cmd.CommandText = cmd.CommandText + "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE ID = " + lbID.Text;
					cmd.ExecuteNonQuery();
                }
                catch (Exception Tah)
                {
                    foundError = false;
                    errorMessage = Tah.Message;
                }

                if (foundError == true)
                {
                    trn.Commit();
                    trn = null;

					// Edit ลงใน Row นี้ของ DataSet (ย่อหรือตัดช่องว่าง(ถ้ามี)ของ string ด้วย)
                    myRow = fParent.BankAccountDataSet.Tables["BankAccount"].Rows[fParent.dtGBankAccount.GetRow(fParent.dtGBankAccount.Row).RowIndex];
                    // The in-memory row is the one behind the parent grid's current row, found
                    // through GetRow(...).RowIndex, so this relies on the grid still pointing at
                    // the edited record.
                    myRow["BFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
                    myRow["BFIName"] = cbBFI.Text;
                    myRow["BFIBranchName"] = tbBFIBranchName.Text;
                    myRow["AccountNumber"] = tbAccountNumber.Text;
                    myRow["AccountName"] = tbAccountName.Text;
                    myRow["AccountType"] = cbAccountType.SelectedIndex;
                    if (cbStatus.Checked == true)
                    {
                        myRow["Status"] = 1;
                    }
                    else
                    {
                        myRow["Status"] = System.DBNull.Value;
                    }
                    myRow["UOName"] = lLoginONumber.ToString();
                    myRow["UTime"] = DateTime.Now;

                    fParent.dtGBankAccount.AutoSizeColumns();
                }
                else
                {
                    if (trn != null)
                    {
                        trn.Dispose();
                        trn = null;
                    }
                    MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            cnn.Close();
            this.Cursor = Cursors.Default;

            // Setting DialogResult to OK closes the form when it was shown with ShowDialog; on
            // failure the form stays open for correction.
            if (foundError)
            {
                MessageBox.Show("แก้ไขรายการ บัญชีธนาคาร เสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (foundError == true)
                this.DialogResult = DialogResult.OK;
        }
    }
}
