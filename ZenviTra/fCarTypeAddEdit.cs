/*
 * Dialog that adds or edits one row of the CarType table and shows the change in the parent form's
 * grid without reloading it. The caller sets myClass, lLoginONumber, iMode and fParent (and, in
 * edit mode, the ID, name and status controls) before showing the form, because Load and the save
 * paths read them. Load builds the language tables from the controls and from built-in strings,
 * keeps a default copy, then lets a saved language file override them. OK, or Enter in the name
 * box in add mode, leads to InsertData or EditData. Each runs one SQL statement in a transaction
 * and, on commit, changes the matching DataRow in the parent's CarTypeDataSet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;//ComputerInfo
using System.Data.SqlClient;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
    public partial class fCarTypeAddEdit : Form
    {
        /// <summary>
        /// Helper that supplies the connection string, server time, officer names, key filtering
        /// and the language-table routines; Load calls it first, so it must be set before the form
        /// is shown.
        /// </summary>
        public MyClass myClass;
        private string strLoginOName = "";
        /// <summary>
        /// Logged-in officer number, written into CONumber and UONumber and used to look up the
        /// name shown in the parent's grid.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Any value other than 0 or 1 makes btOK_Click do nothing and leaves the title and OK text
        /// to the generic language pass.
        /// </summary>
        public int iMode;//0->AddMode, 1->EditMode
        /// <summary>
        /// Read only after a successful save, for its CarTypeDataSet, grid and item-count label.
        /// </summary>
        public fCarType fParent;
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Snapshot of the built-in language entries taken before any file is loaded; it goes to
        /// the language editor.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        public DataSet FormLangExceptControlDataSet = new DataSet();
        public string m_strFormLangFileName = "fCarTypeAddEdit.dat";
        /// <summary>
        /// Shared scratch target for every GetObjectFromFormLangDataSet call; it holds whatever
        /// text was read last.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        public Font m_fFormLangFont = null;

        public fCarTypeAddEdit()
        {
            InitializeComponent();
        }

        private void fCarTypeAddEdit_Load(object sender, EventArgs e)
        {
            // The tables are initialised before LoadDefaultFormLang fills them and before
            // LoadFormLangFromFile overwrites entries, so this order is required.
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
            strLoginOName = myClass.GetOfficerName(lLoginONumber);
            // Add mode shows the next free ID and hides the status check box, since a new row has
            // no status to set.
            if (iMode == 0)//AddMode
            {
                lbID.Text = GetThisID().ToString();

                cbStatus.Visible = false;
                lbStatus.Visible = false;

                //Form's Text
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm,
                    "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText; 

                //btOK
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;
            }
            else
            {
                //Form's Text
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm,
                    "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                //btOK
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;
            }
            // Runs last so that text from a saved language file replaces the defaults just set for
            // the title and OK button.
            LoadFormLangFromFile();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code in WParam rather than keyData, so Escape closes the form
            // even with modifier keys held.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)//Close Form when Press Escape Key
            {
                Close();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.Alt | Keys.Shift | Keys.L))
            {
                EditFormLanguage();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        public void LoadDefaultFormLang()
        {
            //Insert text from control to array for default setting
            myClass.InsertFormLangExceptControlToDataSet("lbID", FormLangExceptControlDataSet);
            // lbID is excluded first because it shows a record number, and the language pass must
            // neither capture nor overwrite it.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);


            //form Text getfrom Code
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", "Add Car Type (เพิ่มประเภทรถ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // The title and OK caption depend on iMode, so both variants are stored under separate
            // keys and chosen at run time.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", "Edit Car Type (แก้ไขประเภทรถ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            
            //Objects which change language according to its mode
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", "&OK (เพิ่ม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", "&OK (แก้ไข)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            //MessageBox, CheckBox text getfrom Code
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError1", "กรุณาป้อนชื่อประเภทรถก่อนกดปุ่ม OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError1", "กรุณาป้อน ชื่อประเภทรถ ก่อนกดปุ่ม OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError2", "กรุณาป้อนชื่อประเภทรถก่อนกดปุ่ม OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataText1", "แก้ไขรายการเสร็จเรียบร้อยแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Copy takes its own snapshot here, before the file is loaded, so later changes to
            // FormLangDataSet do not touch these defaults.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        public void LoadFormLangFromFile()
        {
            // When no file is loaded, the built-in texts already set in Load stay in place.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        public void RefreshFormLanguage()
        {
            // After the generic pass over all controls, the mode-specific entries below reset the
            // title and OK caption so they match the current mode.
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            if (iMode == 0)//AddMode
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm,
                    "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                // Looks the button up by name in Controls; the result is the same btOK control.
                Controls["btOK"].Text = m_strFormLangObjectText;
            }
            else if (iMode == 1)//EditMode
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm,
                    "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                    "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                Controls["btOK"].Text = m_strFormLangObjectText;
            }
        }
        private void EditFormLanguage()
        {
            fFormLanguageEditor f1 = new fFormLanguageEditor();
            f1.myClass = myClass;
            f1.FormLangDefaultDataSet = FormLangDefaultDataSet;
            f1.m_strFormLangFileName = m_strFormLangFileName;
            f1.lbDetail.Text = this.Name;
            // Only an OK from the editor applies changes; Cancel keeps the current language table.
            if (f1.ShowDialog() == DialogResult.OK)
            {
                FormLangDataSet.Clear();
                // Clear empties the old table object, and FormLangDataSet then points to a copy of
                // the editor's table, so the two forms do not share data.
                FormLangDataSet = f1.FormLangDataSet.Copy();// copy by value
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Returns MAX(ID)+1 from CarType, or 1 when the table is empty because MAX then yields one
        /// NULL row; for example, a maximum of 7 gives 8.
        /// </summary>
        private int GetThisID()
        {
            int iID = 1; ;

            // Uses its own connection, so it runs outside any transaction the caller has open.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            myConnection.Open();
            myCommand.CommandText = "SELECT MAX(ID) FROM CarType";
            SqlDataReader myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                if (!myReader.IsDBNull(0))
                {
                    // GetInt32 requires the ID column to be an int.
                    iID = 1 + myReader.GetInt32(0);
                }
            }
            myReader.Close();
            myConnection.Close();

            return iID;
        }

        private void tbName_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text lets the user overwrite the name by typing.
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by CheckString are swallowed; Enter is still checked below
            // whatever CheckString returned.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            // In add mode Enter saves at once and, on success, clears the box for the next entry;
            // in edit mode Enter does nothing and the OK button must be used.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (iMode == 0)
                {
                    InsertData();
                }
            }
        }

        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the status check box sends focus back to the name box.
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbName.Focus();
            }
        }
        private void MakeTrueValue()
        {
            // Only trailing whitespace is removed, so the name stored in the database and shown in
            // the grid match; leading spaces are kept.
            tbName.Text = tbName.Text.TrimEnd();
        }
        private void InsertData()
        {
            // A name of only spaces counts as empty here, because the check trims the end first.
            if (tbName.Text.TrimEnd() != "")
            {
                SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand myCommand = myConnection.CreateCommand();
                SqlTransaction myTransaction = null;
                DateTime dBeginTran = DateTime.Now;
                DataRow myRow = null;
                string strError = "";
                bool bComplete = true;
                // Server time is read once before the insert and is used only for the grid row's
                // CTime and UTime; the database row gets GetDate() from the server.
                DateTime dServerDT = myClass.GetServerDateTime();

                Cursor = Cursors.WaitCursor;

                MakeTrueValue();

                myConnection.Open();
                myTransaction = myConnection.BeginTransaction();
                myCommand.Transaction = myTransaction;

                // The ID is fetched again just before the insert, because the one shown at load or
                // after the last insert may no longer be the next free value.
                lbID.Text = GetThisID().ToString();//GetThisID() can't find ID of this transaction
                try
                {
                    #region Function_Part
                    // Creator and updater are both the logged-in officer; the name travels as a
                    // parameter.
                    myCommand.CommandText = "INSERT INTO CarType(ID,Name,CONumber,UONumber,CTime,UTime) "
                           + "Values(" + lbID.Text + ",@Name,"
                           + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate() )";
                    myCommand.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd());
                    myCommand.ExecuteNonQuery();
                    #endregion Function_Part
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strError = ex.Message;
                }

                if (bComplete == true)
                {
                    myTransaction.Commit();
                    myTransaction = null;

                    // The new row is added to the parent's table by hand so the grid shows it
                    // without a reload; COName and UOName use the name looked up in Load.
                    myRow = fParent.CarTypeDataSet.Tables["CarType"].NewRow();
                    myRow["ID"] = Convert.ToInt32(lbID.Text);//
                    myRow["Name"] = tbName.Text;
                    myRow["COName"] = strLoginOName;
                    myRow["UOName"] = strLoginOName;
                    myRow["CTime"] = dServerDT;
                    myRow["UTime"] = dServerDT;
                    fParent.CarTypeDataSet.Tables["CarType"].Rows.Add(myRow);

                    fParent.dtG01.AutoSizeColumns();

                    //items in GridEX
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
                        "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The count label is rebuilt from the grid's row count and the "tList" word,
                    // for example "12 รายการ".
                    fParent.lbNumberItems.Text = fParent.dtG01.RowCount.ToString() + " " + m_strFormLangObjectText;

                    // After a successful insert the form stays open, showing the next ID with an
                    // empty name, ready for another entry.
                    lbID.Text = GetThisID().ToString();
                    tbName.Text = "";
                    tbName.Focus();
                }
                else
                {
                    if (myTransaction != null)
                    {
                        // Disposing the uncommitted transaction rolls it back, so a failed insert
                        // leaves no row behind.
                        myTransaction.Dispose();
                        myTransaction = null;
                    }
                    MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                myConnection.Close();
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "InsertDataError1", out m_strFormLangObjectText, out m_fFormLangFont);

                MessageBox.Show(m_strFormLangObjectText, "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
            }
            // Reached on both the save path and the warning path, so the cursor is always reset.
            Cursor = Cursors.Default;
        }


        private void EditData()
        {
            // This first check does not trim, so a name of only spaces passes it and is caught by
            // the second check after MakeTrueValue; for example, "   " becomes "" and shows
            // EditDataError1, while "" shows EditDataError2.
            if (tbName.Text != "")
            {
                SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand myCommand = myConnection.CreateCommand();
                SqlTransaction myTransaction = null;
                DataRow myRow = null;
                bool bComplete = true;
                DateTime dServerDT = myClass.GetServerDateTime();
                string strError = "";

                Cursor = Cursors.WaitCursor;

                MakeTrueValue();

                if (bComplete == true)//check data
                {
                    if (tbName.Text == "")
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                            "EditDataError1", out m_strFormLangObjectText, out m_fFormLangFont);

                        strError = m_strFormLangObjectText;
                        bComplete = false;
                    }
                }

                if (bComplete == true)
                {
                    try
                    {
                        // Opening the connection and starting the transaction are inside the try,
                        // so a connection failure ends up in the same error message box.
                        myConnection.Open();
                        myTransaction = myConnection.BeginTransaction();
                        myCommand.Transaction = myTransaction;
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        strError = ex.Message;
                    }
                }

                if (bComplete == true)
                {
                    #region Function_Part
                    try
                    {
                        myCommand.CommandText = "UPDATE CarType SET "
                            + "Name=@Name,";
                        myCommand.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd());
                        // A checked box (marked "Not use") stores Status=1; unchecked clears it to
                        // NULL.
                        if (cbStatus.Checked)
                        {
                            myCommand.CommandText += "Status=1,";
                        }
                        else
                        {
                            myCommand.CommandText += "Status=NULL,";
                        }
                        myCommand.CommandText += "UONumber=" + lLoginONumber.ToString() + ",";

                        myCommand.CommandText += "UTime=GetDate()";
                        // Updates the row whose ID is shown in lbID, which Load does not change in
                        // edit mode, so the caller must have set it.
                        myCommand.CommandText += " WHERE ID=" + lbID.Text;
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        strError = ex.Message;
                    }
                    #endregion Function_Part
                }

                if (bComplete == true)
                {
                    myTransaction.Commit();
                    myTransaction = null;

                    // Finds the DataRow at the position of the grid's current row, which assumes
                    // the grid's row order matches the order of rows in the CarType table.
                    myRow = fParent.CarTypeDataSet.Tables["CarType"].Rows[fParent.dtG01.GetRow(fParent.dtG01.Row).RowIndex];
                    myRow["Name"] = tbName.Text;
                    myRow["UOName"] = strLoginOName;
                    myRow["UTime"] = dServerDT;

                    if (cbStatus.Checked)
                    {
                        // The cached row gets the same Status as the update wrote, 1 or DBNull, so
                        // the grid agrees with the database.
                        myRow["Status"] = 1;
                    }
                    else
                    {
                        myRow["Status"] = DBNull.Value;
                    }
                    fParent.dtG01.AutoSizeColumns();
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                        "EditDataText1", out m_strFormLangObjectText, out m_fFormLangFont);

                    MessageBox.Show(m_strFormLangObjectText, "Done",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (myTransaction != null)
                    {
                        myTransaction.Dispose();
                        myTransaction = null;
                    }
                    MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                myConnection.Close();
                Cursor = Cursors.Default;

                // Only a successful edit closes the dialog with DialogResult.OK; after an error
                // the form stays open so the user can try again.
                if (bComplete == true)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage,
                    "EditDataError2", out m_strFormLangObjectText, out m_fFormLangFont);

                MessageBox.Show(m_strFormLangObjectText, "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The OK button does the same work as Enter in add mode, and is the only way to save
            // in edit mode.
            if (iMode == 0)//Add Mode
            {
                InsertData();
            }
            else if (iMode == 1)//Edit Mode
            {
                EditData();
            }
        }


    }
}
