/*
 * Adds or edits one District row in the SQL Server database and mirrors the saved row into the
 * parent form's DistrictDataSet and grid. Load fills the province combo with in-use provinces
 * behind a placeholder row, sets the title and OK caption for the mode, then applies any saved
 * language file. OK runs InsertData or EditData by iMode. Each checks the province and name, opens
 * a transaction, rejects a name already used in that province, writes the row, commits, and only
 * then updates fParent. All user-facing texts are looked up by key in FormLangDataSet, which the
 * load, refresh, editor and save paths share.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;


namespace ZenviTra
{
	/// <summary>
	/// Add/edit dialog for one District row. iMode picks the mode, and fParent's DistrictDataSet
	/// and grid are updated in place after a successful save.
	/// </summary>
	public class fDistrictAddEdit : System.Windows.Forms.Form
	{ 
		/// <summary>
		/// Supplies the connection string, the language helpers, the officer-name lookup and the
		/// server clock. Load uses it at once, so it must be set before the form is shown.
		/// </summary>
		public MyClass myClass;
        /// <summary>
        /// 0 = add, 1 = edit. Other values load like edit mode, but btOK then does nothing.
        /// </summary>
        public int iMode;
		/// <summary>
		/// Parent form whose DistrictDataSet "District" table, dtG01 grid and lbNumberItems label
		/// are written after a commit. It is not touched during Load, so it only has to be set
		/// before a save.
		/// </summary>
		public fDistrict fParent;

        /// <summary>
        /// Officer name looked up once in Load and reused for every row saved while the dialog is
        /// open. The database stores the number; the parent grid rows get this name.
        /// </summary>
        string strLoginOName = "";

        /// <summary>
        /// Holds table "Province". Row 0 is always the "no province" placeholder with ID 0, which
        /// the combo box, validation and RefreshFormLanguage all rely on.
        /// </summary>
        public DataSet ProvinceDataSet = new DataSet();//  for keep Province Data
		/// <summary>
		/// Officer number written to CONumber and UONumber. It is also handed to the province
		/// dialog.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Edit mode only: the district's current province. It is also added to the list even if
		/// its Status is set, so it can be preselected.
		/// </summary>
		public long m_lProvinceID = 0;


        #region " Language "
        /// <summary>
        /// Current texts keyed by object type and name. LoadDefaultFormLang fills it, the language
        /// file overrides it, and EditFormLanguage replaces it with the editor's copy.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Copy of the built-in defaults only. It is given to the editor and never receives texts
        /// from the file.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls skipped when captions are read from or written to the form.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();

        /// <summary>
        /// File the saved texts are read from; the editor is given the same name.
        /// </summary>
        public string m_strFormLangFileName = "fDistrictAddEdit.dat";
        /// <summary>
        /// Scratch output of each lookup, overwritten by every GetObjectFromFormLangDataSet call,
        /// so each use reads it right after its own lookup.
        /// </summary>
        public string m_strFormLangObjectText = "";
        /// <summary>
        /// Texts 2 to 4 receive the extra parts of the duplicate-name message, so all four parts
        /// can be held at once while it is assembled.
        /// </summary>
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        public System.Drawing.Font m_fFormLangFont = null;
        #endregion

        private System.Windows.Forms.Label lbStatus;
		public System.Windows.Forms.CheckBox cbStatus;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		/// <summary>
		/// Shows the record ID as text. The SQL statements and the parent row both take the ID from
		/// this text, so it must always hold a plain number.
		/// </summary>
		public System.Windows.Forms.Label lbID;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound to ProvinceDataSet's "Province" table. SelectedValue is a province ID, and 0 means
        /// the placeholder row.
        /// </summary>
        private ComboBox cbProvince;
        private Label label3;
        private Button btAddEditProvince;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Database and language work waits for Load, so public fields
        /// set after construction but before showing take effect.
        /// </summary>
        public fDistrictAddEdit()
        {
            InitializeComponent();
        }

        private void fDistrictAddEdit_Load(object sender, System.EventArgs e)
        {
            // Each method opens its own connection. Open runs outside the try below, so only
            // errors from the query and the binding are collected into strError.
            SqlConnection connUp = new SqlConnection(myClass.ConnectionString);

            SqlCommand cmdUp = connUp.CreateCommand();
            SqlDataAdapter dtA = null;

            DataRow dr;
            // Each stage runs only while complete is still true, and strError keeps the message of
            // the stage that failed.
            bool complete = true;
            string strError = "";        

            // The datasets are prepared first and filled with defaults next; the file is applied
            // last, near the end of Load.
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();

            strLoginOName = myClass.GetOfficerName(lLoginONumber);

            this.Cursor = Cursors.WaitCursor;

            connUp.Open();

            if (complete)
            {
                try
                {
                    // Status IS NULL selects provinces still in use. Edit mode ORs in the current
                    // province so a retired one still shows and can be selected.
                    cmdUp.CommandText = "SELECT Province.ID,RTRIM(Province.Name) AS 'Name' FROM Province WHERE Province.Status IS NULL ";

                    if (iMode == 1)
                    {
                        cmdUp.CommandText = cmdUp.CommandText  + " OR Province.ID = " + m_lProvinceID.ToString(); 
                    }

                    cmdUp.CommandText += " ORDER BY Province.Name ASC ";

                    dtA = new SqlDataAdapter();
                    dtA.SelectCommand = cmdUp;

                    // Clear empties the rows before Fill. Fill creates the "Province" table with
                    // ID and Name on the first call.
                    ProvinceDataSet.Clear();
                    dtA.Fill(ProvinceDataSet, "Province");
                    dtA.Dispose();

                    // Placeholder at index 0 with ID 0. InsertData and EditData reject
                    // SelectedIndex 0, so the user must pick a real province.
                    dr = ProvinceDataSet.Tables["Province"].NewRow();
                    dr["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProvince", out m_strFormLangObjectText, out m_fFormLangFont);
                    dr["Name"] = m_strFormLangObjectText; 
                    ProvinceDataSet.Tables["Province"].Rows.InsertAt(dr, 0);
  
                    cbProvince.ValueMember = "ID";
                    cbProvince.DisplayMember = "Name";
                    cbProvince.DataSource = ProvinceDataSet.Tables["Province"];

                    // Add mode starts on the placeholder, so the user has to pick a province; edit
                    // mode overrides this below.
                    cbProvince.SelectedIndex = 0; 
                }
                catch (Exception ex)
                {
                    complete = false;

                    strError = ex.Message;
                }
            }

            // Every iMode other than 0 takes the edit branch here.
            if (iMode == 0)
            {
                // Preview only. InsertData reads MAX(ID) again just before inserting.
                lbID.Text = GetThisID().ToString();
                // Status is hidden in add mode because the INSERT writes no Status value.
                cbStatus.Visible = false;
                lbStatus.Visible = false; 

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;  

            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;  

                // Set only after DataSource is bound; before binding there are no items to match
                // the value against.
                cbProvince.SelectedValue = (int)m_lProvinceID;
            }

            connUp.Close();

            this.Cursor = Cursors.Default;

            // Runs after the mode-specific texts are set, so a saved language file overrides both
            // the control defaults and those texts.
            LoadFormLangFromFile();

            // The error is shown only after the connection is closed and the cursor restored.
            // Closing here ends the dialog before it is shown.
            if (!complete)
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
     
        }
  
        /// <summary>
        /// Runs before the focused control handles the key, so both shortcuts work wherever the
        /// focus is. A form shown modally and closed this way reports DialogResult.Cancel.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tests WParam (the bare key code) instead of keyData, so Escape closes the form even
            // with modifier keys held.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return (true);
            }
                
            else if (keyData == (Keys.Shift | Keys.Control | Keys.Alt | Keys.L)) // Edit form language
            {
                EditFormLanguage(); 

                return (true);
            }  
         
            // All other keys get the normal handling, including Enter reaching the KeyPress
            // handlers.
            return base.ProcessCmdKey(ref  msg, keyData);
        }




        #region " Language "
        /// <summary>
        /// Builds the default text table in a fixed order: the excluded controls, the control
        /// captions, then the non-control texts, and finally the snapshot. It must run before
        /// LoadFormLangFromFile so that file values override these defaults rather than the
        /// reverse.
        /// </summary>
        public void LoadDefaultFormLang()
        {

            // lbID shows the record ID at runtime, so it is kept out of the language texts.
            myClass.InsertFormLangExceptControlToDataSet("lbID", FormLangExceptControlDataSet);


            #region " Get from control "

            // Reads the current captions as defaults, so the design-time texts become the entries
            // for each control.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            #endregion
  

            #region " Special Object (not form control)"

            // Texts that are not control captions (mode titles, messages, the placeholder name)
            // get defaults here so lookups by key always find an entry.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", "Add District (เพิ่มอำเภอ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", "Edit District (แก้ไขอำเภอ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", "&OK (เพิ่ม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", "&OK (แก้ไข)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Suffix of the item-count text written to the parent's lbNumberItems after an insert.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Name of the placeholder row at index 0 of the province list.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProvince", "- ไม่ระบุจังหวัด -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Insert messages: 1 for a missing province, 2 for an empty name, and 3_1 to 3_4
            // joined into the duplicate message with the province and the name.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError1", "กรุณาระบุ จังหวัด ก่อนกดปุ่ม OK !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError2", "กรุณาป้อน ชื่ออำเภอ ก่อนกดปุ่ม OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_1", "ไม่สามารถเพิ่มข้อมูลได้เนื่องจาก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_2", "จังหวัด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_3", "อำเภอ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_4", "ซ้ำกับที่เคยมีอยู่แล้ว ! (ถ้าหากค้นหาไม่พบ ให้ลองค้นหารายการที่ยกเลิกไปแล้ว)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Edit messages mirror the insert ones; EditDataText1 is the success notice shown
            // before the dialog closes.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError1", "กรุณาระบุ จังหวัด ก่อนกดปุ่ม OK !", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError2", "กรุณาป้อน ชื่ออำเภอ ก่อนกดปุ่ม OK!", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_1", "ไม่สามารถแก้ไขข้อมูลได้เนื่องจาก", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_2", "จังหวัด", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_3", "อำเภอ", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_4", "ซ้ำกับที่เคยมีอยู่แล้ว ! (ถ้าหากค้นหาไม่พบ ให้ลองค้นหารายการที่ยกเลิกไปแล้ว)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataText1", "แก้ไขรายการเสร็จเรียบร้อยแล้ว", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

     
            #endregion


            // Snapshot taken before LoadFormLangFromFile, so the editor can offer the built-in
            // defaults rather than the saved ones.
            FormLangDefaultDataSet = FormLangDataSet.Copy();

       }

        /// <summary>
        /// The controls are refreshed only when the load reports success. Otherwise the texts set
        /// during Load stay in place.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Pushes all control texts first and then reapplies the mode-specific title and OK
        /// caption, which the control pass would otherwise overwrite with btOK's own entry. It
        /// needs the "Province" table with its placeholder at row 0, which Load creates before
        /// calling it.
        /// </summary>
        public void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);


            #region " Special Object (not form control)"

            // A mode other than 0 or 1 leaves the title and OK caption as the control pass set
            // them.
            if (iMode == 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                // Looked up by Name in this.Controls; this works only while btOK is a direct child
                // of the form.
                this.Controls["btOK"].Text = m_strFormLangObjectText;

            }
            else if (iMode == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btOK"].Text = m_strFormLangObjectText;

            }
 
            
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProvince", out m_strFormLangObjectText, out m_fFormLangFont);
            // Rows[0] is the placeholder inserted on load, so a language change also renames it in
            // the open combo box.
            ProvinceDataSet.Tables["Province"].Rows[0]["Name"] = m_strFormLangObjectText; 

            #endregion

        }

        /// <summary>
        /// Opens the language editor with the defaults and file name. Only DialogResult.OK replaces
        /// this form's texts and refreshes them.
        /// </summary>
        private void EditFormLanguage()
        {

            fFormLanguageEditor fLangEdit = new fFormLanguageEditor();

            fLangEdit.myClass = myClass;
            fLangEdit.FormLangDefaultDataSet = FormLangDefaultDataSet; 
            fLangEdit.m_strFormLangFileName = this.m_strFormLangFileName;
            // Identifies the form in the editor by its Name.
            fLangEdit.lbDetail.Text = this.Name;

            if (fLangEdit.ShowDialog() == DialogResult.OK)
            {
                FormLangDataSet.Clear();
                // A copy is stored, so later edits in the editor object do not reach this form.
                FormLangDataSet = fLangEdit.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }

	    }

        #endregion





        /// <summary>
        /// Next free ID = MAX(ID) + 1, e.g. max 41 gives 42. On an empty table MAX returns NULL, so
        /// the result stays 1.
        /// </summary>
        private int GetThisID()
				{
					int iID = 1;		
					SqlConnection connID = new SqlConnection(myClass.ConnectionString);
					SqlCommand cmdID = connID.CreateCommand();

					// Uses a separate connection, outside any transaction opened by the caller.
					connID.Open();

					cmdID.CommandText = "SELECT MAX(ID) FROM District";

					SqlDataReader dr = cmdID.ExecuteReader();

					// MAX always returns exactly one row, which is NULL when District is empty.
					while(dr.Read())
					{
						if(!dr.IsDBNull(0))
						{
							// GetInt32 throws if the ID column is not an int.
							iID = 1 + dr.GetInt32(0);
						}
					}

					dr.Close();

					connID.Close();

					return(iID);
				}

        /// <summary>
        /// Enter in the province box moves on to the name box.
        /// </summary>
        private void cbProvince_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tbName.Focus();
            }

        }

        /// <summary>
        /// Selecting all on entry lets typing replace the whole name.
        /// </summary>
        private void tbName_Enter(object sender, EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by CheckString are swallowed. Enter is still acted on below
            // whether or not it was rejected.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            // Enter saves in add mode. In edit mode it moves back to the province box instead, so
            // saving needs btOK.
            if (e.KeyChar == '\r')
            {
                if (iMode == 0)
                {
                    InsertData();
                }
                else
                {
                    cbProvince.Focus();
                }
            }
        }

        /// <summary>
        /// Enter on the status check box moves back to the province box.
        /// </summary>
        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbProvince.Focus();
            }
        }

        /// <summary>
        /// Writes the trimmed text back into the box, so the user sees the value that is checked
        /// and saved.
        /// </summary>
        private void MakeTrueValue()
        {

            // Only trailing spaces are removed. Leading spaces stay part of the name for the empty
            // check, the duplicate check and the stored value.
            tbName.Text = tbName.Text.TrimEnd();

        }


        /// <summary>
        /// Validates the entry, checks for a duplicate, and inserts under one transaction; the
        /// parent is updated only after the commit. On any failure the dialog stays open with the
        /// entered values, and the error is shown after the connection is closed.
        /// </summary>
        private void InsertData()
        {

            SqlConnection connIn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdIn = connIn.CreateCommand();

            SqlTransaction tran = null;
            SqlDataReader dr = null;

            DateTime ServerTime = DateTime.Now; 
            DataRow drow = null;
            string strError = "";
            bool complete = true;
            // Server time read before saving. It is only used for the parent grid row; the
            // database row gets GetDate() at insert time.
            DateTime dServerNow = myClass.GetServerDateTime();


            this.Cursor = Cursors.WaitCursor;
            // Trimming runs before the checks, so a name of three spaces becomes "" and is
            // rejected as empty.
            MakeTrueValue(); 

            if (complete)
            {
                // Index 0 is the placeholder row, not a real province.
                if (cbProvince.SelectedIndex == 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    strError = m_strFormLangObjectText;
                    complete = false;
                }
            }


            if (complete)
            {
                if (tbName.Text == "")
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError2", out m_strFormLangObjectText, out m_fFormLangFont);
                    strError = m_strFormLangObjectText;
                    complete = false;
                    tbName.Focus();
                }
            }

            if (complete)
            {
                try
                {
                    // Open and BeginTransaction share a try, so a connection failure becomes an
                    // error message instead of an exception.
                    connIn.Open();
                    tran = connIn.BeginTransaction();
                    cmdIn.Transaction = tran;
                }
                catch (Exception ex)
                {
                    complete = false;
                    strError = ex.Message;
                }
            }

            if (complete)
            {
                try
                {

                    // Duplicate = same name in the same province. There is no Status filter, so a
                    // retired district also blocks the name, which the message's hint about
                    // cancelled items refers to.
                    cmdIn.CommandText = "SELECT District.ID From District WHERE District.Name = @Name AND District.ProvinceID = " + cbProvince.SelectedValue.ToString(); 
                    // The command object is reused for the SELECT and the INSERT, so old
                    // parameters are cleared before each new one is added.
                    cmdIn.Parameters.Clear();
                    cmdIn.Parameters.AddWithValue("@Name", tbName.Text);
                    dr = cmdIn.ExecuteReader();

                    // The reader is closed before the INSERT below, because the same connection
                    // cannot run another command while a reader is open.
                    if (dr.HasRows)
                    {
                        complete = false;

                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_1", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError3_4", out m_strFormLangObjectText4, out m_fFormLangFont);

                        strError = m_strFormLangObjectText + "\n" +
                            m_strFormLangObjectText2 + " = " + cbProvince.Text + "\n" +
                            m_strFormLangObjectText3 + " = " + tbName.Text + "\n" +
                            m_strFormLangObjectText4;
                    }

                    dr.Close();
                }
                catch (Exception ex)
                {
                    complete = false;
                    strError = ex.Message;
                }

            }


            if (complete)
            {

                try
                {
                    // The ID is read again just before inserting and replaces the one shown since
                    // load or the last save.
                    lbID.Text = GetThisID().ToString();
                    // Creator and updater are both the logged-in officer; both times come from the
                    // server clock.
                    cmdIn.CommandText = "INSERT INTO District(ID,Name,ProvinceID,CONumber,UONumber,CTime,UTime) " +
                        "Values(" + lbID.Text + ",@Name," + cbProvince.SelectedValue.ToString() + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate() )";
                    cmdIn.Parameters.Clear();
                    cmdIn.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd());
                    cmdIn.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    complete = false;
                    strError = ex.Message;
                }

            }

            if (complete)
            {
                // Only after commit is the new row mirrored into the parent's DataSet, so the grid
                // never shows an unsaved district.
                tran.Commit();
                // Cleared so that the failure branch below cannot touch a committed transaction.
                tran = null;

                drow = fParent.DistrictDataSet.Tables["District"].NewRow();
                // lbID still holds the ID that was just inserted; it is replaced only after this
                // row is built.
                drow["ID"] = Convert.ToInt32(lbID.Text);
                drow["Name"] = tbName.Text;
                // SelectedValue is the province ID from the bound row, and cbProvince.Text is its
                // displayed name.
                drow["ProvinceID"] = Convert.ToInt32(cbProvince.SelectedValue);
                drow["ProvinceName"] = cbProvince.Text;
                drow["COName"] = strLoginOName;
                drow["UOName"] = strLoginOName;
                drow["CTime"] = dServerNow;
                drow["UTime"] = dServerNow;

                fParent.DistrictDataSet.Tables["District"].Rows.Add(drow);

                // The parent's columns are resized to fit the new values.
                fParent.dtG01.AutoSizeColumns();
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);

                // The item count is taken from the parent grid after the row is added.
                fParent.lbNumberItems.Text = fParent.dtG01.RowCount.ToString() + " " + m_strFormLangObjectText;
                // Add mode stays open. The next ID is shown and the name cleared for the next
                // entry, while the province is kept.
                lbID.Text = GetThisID().ToString();
                tbName.Text = "";
                tbName.Focus();

            }
            else
            {
                // Disposing an uncommitted SqlTransaction rolls it back, undoing anything done
                // inside it.
                if (tran != null)
                {
                    tran.Dispose();
                    tran = null;
                }
            }

            connIn.Close();

            this.Cursor = Cursors.Default;

            if (!complete)
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Follows the same stages as InsertData: validate, open a transaction, check for a
        /// duplicate that excludes this ID, update, commit, then update the parent's current row.
        /// It updates the record whose ID is in lbID, and Load does not fill lbID, tbName or
        /// cbStatus in edit mode, so the caller must set them.
        /// </summary>
        private void EditData()
        {

            SqlConnection connUp = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdUp = connUp.CreateCommand();

            SqlTransaction tran = null;
            SqlDataReader dr = null;
            DataRow drow;
            bool complete = true;
            // Taken before saving; it only feeds UTime in the parent row.
            DateTime dServerNow = myClass.GetServerDateTime();
            string strError = "";


            this.Cursor = Cursors.WaitCursor;
            // Trimming before the checks means an all-space name fails the empty test.
            MakeTrueValue();

            if (complete)
            {
                if (cbProvince.SelectedIndex == 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    strError = m_strFormLangObjectText;
                    complete = false;
                }
            }

            if (complete)
            {
                if (tbName.Text == "")
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError2", out m_strFormLangObjectText, out m_fFormLangFont);
                    strError = m_strFormLangObjectText;
                    complete = false;
                    tbName.Focus();
                }
            }


            if (complete)
            {
                try
                {
                    connUp.Open();
                    tran = connUp.BeginTransaction();
                    cmdUp.Transaction = tran;
                }
                catch (Exception ex)
                {
                    complete = false;
                    strError = ex.Message;
                }
            }

            if (complete)
            {
                try
                {
                    // Excludes this record's own ID, so saving without renaming, or changing only
                    // the province or status, is not reported as a duplicate.
                    cmdUp.CommandText = "SELECT District.ID From District WHERE District.Name = @Name AND District.ProvinceID = " + cbProvince.SelectedValue.ToString() + " AND District.ID != " + lbID.Text;
                    cmdUp.Parameters.Clear();
                    cmdUp.Parameters.AddWithValue("@Name", tbName.Text);
                    
                    dr = cmdUp.ExecuteReader();

                    if (dr.HasRows)
                    {
                        complete = false;

                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_1", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError3_4", out m_strFormLangObjectText4, out m_fFormLangFont);

                        strError = m_strFormLangObjectText + "\n" +
                            m_strFormLangObjectText2 + " = " + cbProvince.Text + "\n" +
                            m_strFormLangObjectText3 + " = " + tbName.Text + "\n" +
                            m_strFormLangObjectText4;
                    }

                    dr.Close();
                }
                catch (Exception ex)
                {
                    complete = false;
                    strError = ex.Message;
                }

            }


            if (complete)
            {
                try
                {
                    // Built in pieces. With province 7, status unchecked, officer 3 and ID 42 the
                    // text becomes "UPDATE District SET Name=@Name,ProvinceID =
                    // 7,Status=NULL,UONumber=3,UTime=GetDate() WHERE ID=42".
                    cmdUp.CommandText = "UPDATE District SET Name=@Name,ProvinceID = " + cbProvince.SelectedValue.ToString() + ",";

                    // "Not use" checked stores Status=1; unchecked stores NULL, the value the
                    // province query treats as in use.
                    if (cbStatus.Checked)
                    {
                        cmdUp.CommandText += "Status=1,";
                    }
                    else
                    {
                        cmdUp.CommandText += "Status=NULL,";
                    }

                    cmdUp.CommandText = cmdUp.CommandText + "UONumber=" + lLoginONumber.ToString() + ",";
                    cmdUp.CommandText += "UTime=GetDate()";

                    // The WHERE clause uses lbID's text, so only that one record changes.
                    cmdUp.CommandText = cmdUp.CommandText + " WHERE ID=" + lbID.Text;

                    cmdUp.Parameters.Clear();
                    cmdUp.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd());

                    cmdUp.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    complete = false;
                    strError = ex.Message;
                }

            }

            if (complete)
            {
                // Commit comes before the parent row is touched, so a failed update leaves the
                // grid as it was.
                tran.Commit();
                tran = null;

                // Assumes the grid's current row index equals the row's index in DistrictDataSet's
                // District table, so the grid must not be sorted or filtered differently from the
                // table.
                drow = fParent.DistrictDataSet.Tables["District"].Rows[fParent.dtG01.GetRow(fParent.dtG01.Row).RowIndex];

                drow["Name"] = tbName.Text;
                drow["ProvinceID"] = Convert.ToInt32(cbProvince.SelectedValue);
                drow["ProvinceName"] = cbProvince.Text;
                drow["UOName"] = strLoginOName;
                drow["UTime"] = dServerNow;

                // Kept in step with the Status written to the database above.
                if (cbStatus.Checked)
                {
                    drow["Status"] = 1;
                }
                else
                {
                    drow["Status"] = DBNull.Value;
                }

                // The parent's columns are resized after the values change.
                fParent.dtG01.AutoSizeColumns();

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataText1", out m_strFormLangObjectText, out m_fFormLangFont);
                // The success notice blocks until it is dismissed, and only then does the dialog
                // close with OK.
                MessageBox.Show(m_strFormLangObjectText, "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
  
            }
            else
            {
                if (tran != null)
                {
                    tran.Dispose();
                    tran = null;
                }
            }

            connUp.Close();

            this.Cursor = Cursors.Default;

            // Edit mode closes with OK on success. On failure it stays open with the entered
            // values so the user can correct them.
            if (complete)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // 0 inserts and 1 updates; any other mode leaves the button inert.
            if (iMode == 0)
            {
                InsertData();
            }
            else if (iMode == 1)
            {
                EditData();
            }
        }

        /// <summary>
        /// In add mode nothing is focused here, so focus follows the tab order, starting at the
        /// province box.
        /// </summary>
        private void fDistrictAddEdit_Shown(object sender, EventArgs e)
        {
            if (iMode == 1)
            {
                // Done in Shown, not Load, because focus cannot be set before the form is visible.
                tbName.Focus();
            }
        }

        /// <summary>
        /// Opens the province editor modally with the same officer and helper object.
        /// </summary>
        private void btAddEditProvince_Click(object sender, EventArgs e)
        {

            fProvince fProvince = new fProvince();

            fProvince.lLoginONumber = this.lLoginONumber;
            fProvince.myClass = myClass;

            // Provinces may be added, renamed or retired in that dialog, so the list is reloaded
            // afterwards whatever the result.
            fProvince.ShowDialog();

            RefreshcbProvince();
        }

        /// <summary>
        /// Reloads the province list and keeps the current choice. With the placeholder selected
        /// the value is 0; no province row matches ID 0 in the query, and selecting 0 again lands
        /// on the placeholder.
        /// </summary>
        private void RefreshcbProvince()
        {

            // Uses its own connection. Open runs outside the try, so only errors from the query
            // and the binding reach the message below.
            SqlConnection connUp = new SqlConnection(myClass.ConnectionString);

            SqlCommand cmdUp = connUp.CreateCommand();
            SqlDataAdapter dtA = null;

            DataRow dr;
            bool complete = true;
            string strError = "";
            int iOldProvinceID = 0;

            // Read before ProvinceDataSet.Clear(), which empties the bound list and loses the
            // selection.
            iOldProvinceID = Convert.ToInt32(cbProvince.SelectedValue);

            this.Cursor = Cursors.WaitCursor;

            connUp.Open();

            if (complete)
            {
                try
                {
                    // The current province is ORed in, so it stays selectable even if it was just
                    // retired in the province dialog.
                    cmdUp.CommandText = "SELECT Province.ID,RTRIM(Province.Name) AS 'Name' FROM Province WHERE Province.Status IS NULL  OR Province.ID = " + iOldProvinceID.ToString() + " ORDER BY Province.Name ASC ";

                    dtA = new SqlDataAdapter();
                    dtA.SelectCommand = cmdUp;

                    // Clearing the bound table empties the combo until Fill and the placeholder
                    // insert restore its rows.
                    ProvinceDataSet.Clear();
                    dtA.Fill(ProvinceDataSet, "Province");
                    dtA.Dispose();

                    dr = ProvinceDataSet.Tables["Province"].NewRow();
                    dr["ID"] = 0;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProvince", out m_strFormLangObjectText, out m_fFormLangFont);
                    dr["Name"] = m_strFormLangObjectText; 
                    ProvinceDataSet.Tables["Province"].Rows.InsertAt(dr, 0);

                    cbProvince.ValueMember = "ID";
                    cbProvince.DisplayMember = "Name";
                    cbProvince.DataSource = ProvinceDataSet.Tables["Province"];

                    // Restores the earlier choice. For example, province 7 is selected, then
                    // retired in the dialog; the OR clause keeps 7 in the list, and it is selected
                    // again.
                    cbProvince.SelectedValue = iOldProvinceID;
                }
                catch (Exception ex)
                {
                    complete = false;

                    strError = ex.Message;
                }
            }


            connUp.Close();

            this.Cursor = Cursors.Default;

            // A failed reload closes this whole dialog, discarding anything typed.
            if (!complete)
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        #region " Windows Form Designer generated code "
		/// <summary>
		/// Disposes the component container when disposing is true, then lets the base form release
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the controls, sets their layout, tab order and captions, and wires the Load,
		/// Shown, Click and KeyPress handlers. btCancel carries DialogResult.Cancel, so it closes a
		/// modal dialog without any handler code. The equal minimum and maximum sizes fix the
		/// window size.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.lbID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.cbProvince = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btAddEditProvince = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(13, 105);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(210, 23);
            this.lbStatus.TabIndex = 7;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(229, 101);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 32);
            this.cbStatus.TabIndex = 8;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // lbID
            // 
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(229, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(104, 23);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "1";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(13, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "* &Name (ชื่ออำเภอ)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(229, 70);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(545, 26);
            this.tbName.TabIndex = 6;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(671, 155);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(103, 32);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(556, 155);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(109, 32);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // cbProvince
            // 
            this.cbProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProvince.ForeColor = System.Drawing.Color.Brown;
            this.cbProvince.FormattingEnabled = true;
            this.cbProvince.Location = new System.Drawing.Point(229, 37);
            this.cbProvince.Name = "cbProvince";
            this.cbProvince.Size = new System.Drawing.Size(293, 28);
            this.cbProvince.TabIndex = 3;
            this.cbProvince.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProvince_KeyPress);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(12, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(211, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "&Province (จังหวัด)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btAddEditProvince
            // 
            this.btAddEditProvince.BackColor = System.Drawing.Color.Violet;
            this.btAddEditProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddEditProvince.Location = new System.Drawing.Point(528, 37);
            this.btAddEditProvince.Name = "btAddEditProvince";
            this.btAddEditProvince.Size = new System.Drawing.Size(246, 28);
            this.btAddEditProvince.TabIndex = 4;
            this.btAddEditProvince.Text = "Add / Edit - Province";
            this.btAddEditProvince.UseVisualStyleBackColor = false;
            this.btAddEditProvince.Click += new System.EventHandler(this.btAddEditProvince_Click);
            // 
            // fDistrictAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(786, 199);
            this.Controls.Add(this.btAddEditProvince);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbProvince);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(802, 237);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(802, 237);
            this.Name = "fDistrictAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "District Edit (แก้ไขอำเภอ)";
            this.Load += new System.EventHandler(this.fDistrictAddEdit_Load);
            this.Shown += new System.EventHandler(this.fDistrictAddEdit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion



	}
}
