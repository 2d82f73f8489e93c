/*
 * Writes a company's fields to the Company table in one transaction, then copies the same values
 * into the parent form's dataset row so its grid updates without a reload. Load fetches the
 * officer's name, picks the next ID and sets the captions. SaveData runs from OK or, in add mode
 * only, from Enter in the name box. An add also inserts the company's bill-numbering rows in that
 * transaction and then clears the form for another entry; an edit updates the grid's current row
 * and closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Add/edit dialog for one Company row (ID, Name, address and tax data, the sale settings SellHaveTax / SellVatType / SellAutoRunBillNumber / SellBillNoteAutoRunBillNumber (-1 = not set, 0, 1), Status "not used"), as fCategoryAddEdit is for
    /// Category. The caller sets iMode (0 add, 1 edit), myClass, fParent and lLoginONumber; for
    /// an edit also lbID, tbName and cbStatus. Each save is put into fParent's grid at once.
    /// </summary>
    public partial class fCompanyAddEdit : Form
    {
        public int iMode;
        public long lLoginONumber = 0;
        public MyClass myClass;
        public fCompany fParent;
        private string strLoginOName = "";

        public fCompanyAddEdit()
        {
            InitializeComponent();
        }

        private void fCompanyAddEdit_Load(object sender, EventArgs e)
        {
            // Fetched once per dialog so each grid row this dialog adds or edits can show the
            // officer's name in COName/UOName.
            strLoginOName = myClass.GetOfficerName(lLoginONumber);
            // Each list's first item (index 0) stores -1: the sale keeps its own setting.
            if (iMode == 0)
            {
                cbSellHaveTax.SelectedIndex = 0;
                cbSellVatType.SelectedIndex = 0;
                cbSellAutoRunBillNumber.SelectedIndex = 0;
                cbSellBillNoteAutoRunBillNumber.SelectedIndex = 0;
            }
            if (iMode == 0)
            {
                // Only a preview for the user; SaveData computes the ID again just before
                // inserting.
                lbID.Text = GetThisID().ToString();
                cbStatus.Visible = false;
                lbStatus.Visible = false;
                this.Text = "Add Company (เพิ่มบริษัท)";
                btOK.Text = "&OK (เพิ่ม)";
            }
            else
            {
                this.Text = "Edit Company (แก้ไขบริษัท)";
                btOK.Text = "&OK (แก้ไข)";
            }
        }

        /// <summary>MAX(ID) + 1, or 1 for an empty table.</summary>
        private int GetThisID()
        {
            int iID = 1;
            using (SqlConnection connection = new SqlConnection(myClass.ConnectionString))
            {
                SqlCommand command = connection.CreateCommand();
                connection.Open();
                command.CommandText = "SELECT MAX(ID) FROM Company";
                object oMax = command.ExecuteScalar();
                // MAX over an empty table comes back as DBNull, so iID stays 1; with a largest ID
                // of 41 the result is 42.
                if (oMax != null && oMax != DBNull.Value)
                {
                    iID = 1 + Convert.ToInt32(oMax);
                }
            }
            return iID;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code in WParam, so Escape closes the dialog from any control
            // without saving.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbName_Enter(object sender, EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A character rejected by CheckString is swallowed. The Enter test below is separate,
            // so Enter still saves in add mode whatever CheckString returns.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r' && iMode == 0)
            {
                SaveData();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Any iMode other than 0 or 1 makes OK do nothing.
            if (iMode == 0 || iMode == 1)
            {
                SaveData();
            }
        }

        /// <summary>Adds (iMode 0: the dialog stays open for the next one) or edits (iMode 1: it closes) the row.</summary>
        private void SaveData()
        {
            // Trailing spaces are dropped from the box itself, so a name made only of spaces
            // becomes empty and is refused.
            tbName.Text = tbName.Text.TrimEnd();
            if (tbName.Text == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อบริษัทก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbName.Focus();
                return;
            }

            SqlConnection connection = new SqlConnection(myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            bool bComplete = true;
            string strMessage = "";
            // Server time is read before the save and shown in the grid. The stored CTime/UTime
            // come from GetDate() when the statement runs, so the two can differ slightly.
            DateTime dtNow = myClass.GetServerDateTime();

            this.Cursor = Cursors.WaitCursor;
            if (iMode == 0)
            {
                // Taken again at save time because lbID may be stale since load or the previous
                // add.
                lbID.Text = GetThisID().ToString();
            }
            // Both the company statement and the numbering inserts below use this one parameter
            // set, so @ID and @LoginONumber are shared by every statement in the transaction.
            command.Parameters.AddWithValue("@ID", Convert.ToInt32(lbID.Text));
            command.Parameters.AddWithValue("@Name", tbName.Text);
            command.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
            command.Parameters.AddWithValue("@RDBranchName", tbRDBranchName.Text.TrimEnd());
            command.Parameters.AddWithValue("@Address", tbAddress.Text.TrimEnd());
            command.Parameters.AddWithValue("@Tel", tbTel.Text.TrimEnd());
            command.Parameters.AddWithValue("@Fax", tbFax.Text.TrimEnd());
            command.Parameters.AddWithValue("@TaxCode", tbTaxCode.Text.TrimEnd());
            command.Parameters.AddWithValue("@CountryOfOrigin", tbCountryOfOrigin.Text.TrimEnd());
            // The stored value is the list index minus one: index 0 gives -1, index 1 gives 0 and
            // index 2 gives 1.
            command.Parameters.AddWithValue("@SellHaveTax", cbSellHaveTax.SelectedIndex - 1);
            command.Parameters.AddWithValue("@SellVatType", cbSellVatType.SelectedIndex - 1);
            command.Parameters.AddWithValue("@SellAutoRunBillNumber", cbSellAutoRunBillNumber.SelectedIndex - 1);
            command.Parameters.AddWithValue("@SellBillNoteAutoRunBillNumber", cbSellBillNoteAutoRunBillNumber.SelectedIndex - 1);
            if (iMode == 0)
            {
                command.CommandText = "INSERT INTO Company(ID,Name,RDBranchName,Address,Tel,Fax,TaxCode,CountryOfOrigin,SellHaveTax,SellVatType,SellAutoRunBillNumber,SellBillNoteAutoRunBillNumber,CONumber,UONumber,CTime,UTime) VALUES(@ID,@Name,@RDBranchName,@Address,@Tel,@Fax,@TaxCode,@CountryOfOrigin,@SellHaveTax,@SellVatType,@SellAutoRunBillNumber,@SellBillNoteAutoRunBillNumber,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
            }
            else
            {
                // A checked box means the row is no longer used: Status 1, else NULL.
                command.CommandText = "UPDATE Company SET Name=@Name,RDBranchName=@RDBranchName,Address=@Address,Tel=@Tel,Fax=@Fax,TaxCode=@TaxCode,CountryOfOrigin=@CountryOfOrigin,SellHaveTax=@SellHaveTax,SellVatType=@SellVatType,SellAutoRunBillNumber=@SellAutoRunBillNumber,SellBillNoteAutoRunBillNumber=@SellBillNoteAutoRunBillNumber,Status=" + (cbStatus.Checked ? "1" : "NULL") + ",UONumber=@LoginONumber,UTime=GetDate() WHERE ID=@ID";
            }
            try
            {
                connection.Open();
                // The company row and all of its numbering rows run in one transaction, and Commit
                // is reached only if every statement succeeds.
                command.Transaction = connection.BeginTransaction();
                command.ExecuteNonQuery();
                // A new company gets its numbering rows in the same save, one per company bill
                // type, starting as a new branch's BillNumberRun rows do (fBranchEdit).
                if (iMode == 0)
                {
                    command.CommandText = "INSERT INTO BillNumberRunCompany(BillType,CompanyID,ResetMode,BillYear,BillMonth,BillDay,Prefix,IncludeCompany,IncludeYear,IncludeMonth,IncludeDay,NumDigit,NextNumber,CONumber,UONumber,CTime,UTime)" +
                        " VALUES(@BillType,@ID,1,GetDate(),MONTH(GetDate()),DAY(GetDate()),NULL,0,1,0,0,7,1,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
                    // Added once and then reassigned in the loop. With
                    // m_lBillNumberRunCompanyMaxBillType at 3, three rows are inserted with
                    // BillType 1, 2 and 3. A maximum below 1 inserts none.
                    command.Parameters.AddWithValue("@BillType", 0);
                    for (int iI = 1; iI <= myClass.m_lBillNumberRunCompanyMaxBillType; iI++)
                    {
                        command.Parameters["@BillType"].Value = iI;
                        command.ExecuteNonQuery();
                    }
                }
                command.Transaction.Commit();
            }
            catch (Exception ex)
            {
                bComplete = false;
                strMessage = ex.Message;
            }
            // Reached both after a commit and after a caught exception, because the catch does not
            // rethrow.
            connection.Close();
            this.Cursor = Cursors.Default;

            // On failure the dialog stays open with everything the user entered still in place.
            if (bComplete == false)
            {
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (iMode == 0)
            {
                // Filled from the same trimmed values that were sent to the database, so the new
                // grid row matches the stored row without a reload.
                DataRow row = fParent.CompanyDataSet.Tables["Company"].NewRow();
                row["ID"] = Convert.ToInt32(lbID.Text);
                row["Name"] = tbName.Text;
                row["RDBranchName"] = tbRDBranchName.Text.TrimEnd();
                row["Address"] = tbAddress.Text.TrimEnd();
                row["Tel"] = tbTel.Text.TrimEnd();
                row["Fax"] = tbFax.Text.TrimEnd();
                row["TaxCode"] = tbTaxCode.Text.TrimEnd();
                row["CountryOfOrigin"] = tbCountryOfOrigin.Text.TrimEnd();
                row["SellHaveTax"] = cbSellHaveTax.SelectedIndex - 1;
                row["SellVatType"] = cbSellVatType.SelectedIndex - 1;
                row["SellAutoRunBillNumber"] = cbSellAutoRunBillNumber.SelectedIndex - 1;
                row["SellBillNoteAutoRunBillNumber"] = cbSellBillNoteAutoRunBillNumber.SelectedIndex - 1;
                row["COName"] = strLoginOName;
                row["UOName"] = strLoginOName;
                row["CTime"] = dtNow;
                row["UTime"] = dtNow;
                fParent.CompanyDataSet.Tables["Company"].Rows.Add(row);
                fParent.dtGCompany.AutoSizeColumns();
                // The count label is rebuilt from the grid's row count after the add.
                fParent.lbNumberItems.Text = fParent.dtGCompany.RowCount.ToString() + " รายการ";
                // Prepares the form for the next company: a fresh ID, an empty name and focus back
                // in the name box. The other fields keep their values.
                lbID.Text = GetThisID().ToString();
                tbName.Text = "";
                tbName.Focus();
            }
            else
            {
                // The edit is written to the dataset row at the grid's current row index, so that
                // row must still be the company this dialog was opened for.
                DataRow row = fParent.CompanyDataSet.Tables["Company"].Rows[fParent.dtGCompany.GetRow(fParent.dtGCompany.Row).RowIndex];
                row["Name"] = tbName.Text;
                row["RDBranchName"] = tbRDBranchName.Text.TrimEnd();
                row["Address"] = tbAddress.Text.TrimEnd();
                row["Tel"] = tbTel.Text.TrimEnd();
                row["Fax"] = tbFax.Text.TrimEnd();
                row["TaxCode"] = tbTaxCode.Text.TrimEnd();
                row["CountryOfOrigin"] = tbCountryOfOrigin.Text.TrimEnd();
                row["SellHaveTax"] = cbSellHaveTax.SelectedIndex - 1;
                row["SellVatType"] = cbSellVatType.SelectedIndex - 1;
                row["SellAutoRunBillNumber"] = cbSellAutoRunBillNumber.SelectedIndex - 1;
                row["SellBillNoteAutoRunBillNumber"] = cbSellBillNoteAutoRunBillNumber.SelectedIndex - 1;
                // Mirrors the Status value written in the UPDATE: 1 when checked, DBNull
                // otherwise.
                row["Status"] = cbStatus.Checked ? (object)1 : DBNull.Value;
                row["UOName"] = strLoginOName;
                row["UTime"] = dtNow;
                fParent.dtGCompany.AutoSizeColumns();
                MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Lets a caller that used ShowDialog see that the edit was saved.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
