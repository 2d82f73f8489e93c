/*
 * Adds or edits one row of the Province table and mirrors the change into the parent form's
 * ProvinceDataSet and grid. iMode picks the path: with 0 the ID is precomputed as MAX(ID)+1 and
 * the form stays open for repeated inserts; with 1 the UPDATE filters on lbID.Text, which Load
 * leaves as the caller set it, and the form closes with DialogResult.OK on success. The caller
 * must set myClass, iMode, fParent and lLoginONumber before Load runs, because Load and both write
 * paths use them. Captions and messages come from a language dataset: defaults are registered and
 * snapshotted, then overridden from a file and from an editor opened with Ctrl+Shift+Alt+L.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
namespace ZenviTra
{
	public class fProvinceAddEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared helper that supplies the connection string, server time, officer lookup and every
		/// language-dataset routine; it must be assigned before Load.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// 0 selects insert, 1 selects edit; for any other value Load shows edit captions, but the
		/// OK button does nothing.
		/// </summary>
		public int iMode;
		/// <summary>
		/// Parent form whose ProvinceDataSet table, dtG01 grid and lbNumberItems label are changed
		/// after a committed write.
		/// </summary>
		public fProvince fParent;		
		/// <summary>
		/// Filled in Load from lLoginONumber and written only into the grid rows' COName/UOName;
		/// the database receives the number instead.
		/// </summary>
		string strLoginOName = "";

		public long lLoginONumber = 0;
		/// <summary>
		/// Live texts applied to the form; FormLangDefaultDataSet is the snapshot of built-in
		/// texts, and the except set lists controls that the copy routines skip.
		/// </summary>
		public System.Data.DataSet FormLangDataSet = new DataSet();
		public System.Data.DataSet FormLangDefaultDataSet = new DataSet();
		public System.Data.DataSet FormLangExceptControlDataSet = new DataSet();
		public string m_strFormLangFileName = "fProvinceAddEdit.dat";
		/// <summary>
		/// Shared out target for every language lookup, so each lookup overwrites the previous text
		/// before it is used.
		/// </summary>
		public string m_strFormLangObjectText = "";
		public string m_strFormLangObjectText2 = "";
		public string m_strFormLangObjectText3 = "";
		public string m_strFormLangObjectText4 = "";
		public string m_strFormLangObjectText5 = "";
		public string m_strFormLangObjectText6 = "";
		public System.Drawing.Font m_fFormLangFont = null;
		private System.Windows.Forms.Label lbStatus;
		public System.Windows.Forms.CheckBox cbStatus;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		public System.Windows.Forms.Label lbID;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.IContainer components = null;

		public fProvinceAddEdit()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Order matters: the datasets are initialised, defaults are registered and snapshotted,
		/// mode captions are set, and then the file load may replace all texts and reapply the
		/// captions.
		/// </summary>
		private void fProvinceAddEdit_Load(object sender, System.EventArgs e)
		{
			myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);

			LoadDefaultFormLang();		

			strLoginOName = myClass.GetOfficerName(lLoginONumber);

			if(iMode == 0)
			{
				// A new row has no status yet, so add mode shows the next ID and hides the status
				// controls.
				lbID.Text = GetThisID().ToString();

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
			}

			LoadFormLangFromFile();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			// Tests the raw key code in WParam rather than keyData, so Escape closes the form
			// whatever modifiers are held.
			if(msg.WParam.ToInt32() == (int)Keys.Escape) 
			{
				Close();
				return true;			
			}

			// Only the exact combination Ctrl+Shift+Alt+L opens the language editor; returning
			// true stops further key handling.
			if(keyData == (Keys.L| Keys.Shift | Keys.Control  | Keys.Alt))
			{
				EditFormLanguage();
				return true;
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

		public void LoadDefaultFormLang()
		{
			// lbID shows data (the row ID), not a caption, so it is kept out of language copying
			// in both directions.
			myClass.InsertFormLangExceptControlToDataSet("lbID", FormLangExceptControlDataSet);

			// Captures the designer texts of the remaining controls as their default entries.
			myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, 
				"FormTextAddMode", "Add Province (เพิ่มจังหวัด)", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, 
				"FormTextEditMode", "Edit Province (แก้ไขจังหวัด)", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, 
				"tbtOKAddMode", "&OK (เพิ่ม)", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, 
				"tbtOKEditMode", "&OK (แก้ไข)", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText,
				"tList", "รายการ", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, 
				"InsertDataError1", "กรุณาป้อนชื่อจังหวัดก่อนกดปุ่ม OK!", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, 
				"EditDataError1", "กรุณาป้อน ชื่อจังหวัด ก่อนกดปุ่ม OK!", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, 
				"EditDataText1", "แก้ไขรายการเสร็จเรียบร้อยแล้ว", 
				this.Font.Name, (decimal)(this.Font.Size), 1, 0, "Font has no effect");

			// The snapshot is taken before any file override, so the editor always receives the
			// built-in texts even after FormLangDataSet is replaced.
			FormLangDefaultDataSet = FormLangDataSet.Copy();
		}

		public void LoadFormLangFromFile()
		{
			// Controls are refreshed only when the load reports success; otherwise the defaults
			// already applied stay.
			if( myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName) )
			{
				RefreshFormLanguage();
			}
		}

		public void RefreshFormLanguage()
		{
			// The control copy would give btOK its single stored text, so the mode-specific OK
			// caption and form title are set again afterwards.
			myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

			if(iMode == 0)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Text = m_strFormLangObjectText;

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Controls["btOK"].Text = m_strFormLangObjectText;
			}
			else if(iMode == 1)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Text = m_strFormLangObjectText;

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Controls["btOK"].Text = m_strFormLangObjectText;
			}
		}

		private void EditFormLanguage()
		{
			// The editor receives the default snapshot and file name; only when it returns OK does
			// its dataset replace the live one, as a copy.
			fFormLanguageEditor fFormLanguageEditorDialog = new fFormLanguageEditor();

			fFormLanguageEditorDialog.myClass = myClass;
			fFormLanguageEditorDialog.FormLangDefaultDataSet = FormLangDefaultDataSet;
			fFormLanguageEditorDialog.m_strFormLangFileName = m_strFormLangFileName;
			fFormLanguageEditorDialog.lbDetail.Text = this.Name;

			if(fFormLanguageEditorDialog.ShowDialog() == DialogResult.OK)
			{
				FormLangDataSet.Clear();
				FormLangDataSet = fFormLanguageEditorDialog.FormLangDataSet.Copy();

				RefreshFormLanguage();
			}
		}

		/// <summary>
		/// Returns MAX(ID)+1 on a separate connection, or 1 when the table is empty and MAX yields
		/// NULL; for example, a highest ID of 41 gives 42. GetInt32 requires ID to be an int
		/// column.
		/// </summary>
		private int GetThisID()
		{
			int iID = 1;
			SqlConnection Connection = new SqlConnection(myClass.ConnectionString);
			SqlCommand Command = Connection.CreateCommand();			

			Connection.Open();

			Command.CommandText = "SELECT MAX(ID) FROM Province";

			SqlDataReader DataReader = Command.ExecuteReader();

			while(DataReader.Read())
			{
				if( !(DataReader.IsDBNull(0)) )
				{
					iID = 1+DataReader.GetInt32(0);
					
				}
			}

			DataReader.Close();

			Connection.Close();

			return iID;

		}

		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll() ;
		}

		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters rejected by CheckString are swallowed; Enter still triggers an insert in
			// add mode, and in edit mode Enter does nothing here.
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			if(e.KeyChar == 13)
			{
				if(iMode == 0)
				{
					InsertData();
				}
			}
		}

		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter on the checkbox moves focus back to the name box rather than submitting.
			if(e.KeyChar == 13)
			{
				tbName.Focus();
			}
		}

		private void MakeTrueValue()
		{
			// An empty char array makes TrimEnd remove trailing white space only; leading spaces
			// are kept.
			tbName.Text = tbName.Text.TrimEnd(new char[]{});
		}

		private void InsertData()
		{
			// A name of only white space counts as empty and shows the InsertDataError1 warning.
			if(tbName.Text.TrimEnd(new char[]{}) != "")
			{
				SqlConnection Connection = new SqlConnection(myClass.ConnectionString);
				SqlCommand Command = Connection.CreateCommand();
				SqlTransaction Transaction = null;
				DateTime dtNow = DateTime.Now;
				DataRow newrow = null;

				string strMessage = "";

				Boolean bComplete = true;

				// Server time is read once for the grid row, while the database stamps CTime/UTime
				// with its own GetDate().
				System.DateTime ServerDateTime = myClass.GetServerDateTime();

				this.Cursor = Cursors.WaitCursor;

				MakeTrueValue();

				Connection.Open();

				Transaction = Connection.BeginTransaction();
				Command.Transaction = Transaction;

				// The ID is recomputed just before the insert, so rows added since Load or the
				// previous insert are taken into account.
				lbID.Text = GetThisID().ToString();

				try
				{
					// ID and officer number are numeric values joined into the SQL text; only the
					// name goes in as a parameter.
					Command.CommandText = "INSERT INTO Province(ID,Name,CONumber,UONumber,CTime,UTime)"+
						" Values("+lbID.Text+",@Name,"+lLoginONumber.ToString()+","+lLoginONumber.ToString()+",GetDate(),GetDate() )";
					Command.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd(new char[]{}));
					Command.ExecuteNonQuery();
				}
				catch(Exception Ex)
				{
					bComplete = false;
					strMessage = Ex.Message;
				}

				if(bComplete)
				{
					Transaction.Commit();
					Transaction = null;

					// After commit the parent table gets a matching row built from local values,
					// so the grid shows it without a reload.
					newrow=fParent.ProvinceDataSet.Tables["Province"].NewRow();
					newrow["ID"]=Convert.ToInt32(lbID.Text);
					newrow["Name"] = tbName.Text;
					newrow["COName"] = strLoginOName;
					newrow["UOName"] = strLoginOName;
					newrow["CTime"]	= ServerDateTime;
					newrow["UTime"]	= ServerDateTime;
				
					fParent.ProvinceDataSet.Tables["Province"].Rows.Add(newrow);

					fParent.dtG01.AutoSizeColumns();

					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
					// The count label becomes the grid row count followed by the tList text, e.g.
					// "12 รายการ".
					fParent.lbNumberItems.Text = fParent.dtG01.RowCount.ToString()+" "+m_strFormLangObjectText;

					// The form is reset for the next entry with a fresh ID and an empty, focused
					// name box.
					lbID.Text = GetThisID().ToString();
					tbName.Text = "";
					tbName.Focus();

				}
				else
				{
					if(Transaction != null)
					{
						// Disposing an uncommitted SqlTransaction rolls it back before the error
						// is shown.
						Transaction.Dispose();
						Transaction = null;
					}

					MessageBox.Show(strMessage, "Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			
				Connection.Close();
			}
			else
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "InsertDataError1", out m_strFormLangObjectText, out m_fFormLangFont);
				MessageBox.Show(m_strFormLangObjectText, "Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				tbName.Focus();

			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Runs as staged checks: each block runs only while bComplete is true, and strMessage
		/// carries the reason to the single error box at the end.
		/// </summary>
		private void EditData()
		{
			SqlConnection Connection = new SqlConnection(myClass.ConnectionString);
			SqlCommand Command = Connection.CreateCommand();
			SqlTransaction Transaction = null;			
			DataRow newrow = null;
			
			Boolean bComplete = true;
			System.DateTime ServerDateTime = myClass.GetServerDateTime();
			string strMessage = "";

			this.Cursor = Cursors.WaitCursor;

			MakeTrueValue();

			if(bComplete)
			{
				// Checked after MakeTrueValue, so a name made only of trailing spaces is treated
				// as empty.
				if(tbName.Text == "")
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataError1", out m_strFormLangObjectText, out m_fFormLangFont);
					strMessage = m_strFormLangObjectText;
					bComplete = false;
					tbName.Focus();
				}
			}

			if(bComplete)
			{
				try
				{
					Connection.Open();

					Transaction = Connection.BeginTransaction();
					Command.Transaction = Transaction;
				}
				catch(Exception Ex)
				{
					bComplete = false;
					strMessage = Ex.Message;
				}
			}

			if(bComplete)
			{
				try
				{
					// Builds, for example with the box checked, officer 7 and ID 12: UPDATE
					// Province SET Name=@Name,Status=1,UONumber=7,UTime=GetDate() WHERE ID=12;
					// unchecked writes Status=NULL.
					Command.CommandText = "UPDATE Province SET Name=@Name,";
					Command.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd(new char[]{}));

					if(cbStatus.Checked)
					{
						Command.CommandText = Command.CommandText+"Status=1,";
					}
					else
					{
						Command.CommandText = Command.CommandText+"Status=NULL,";
					}

					Command.CommandText = Command.CommandText+"UONumber="+lLoginONumber.ToString()+",";
					Command.CommandText = Command.CommandText+"UTime=GetDate()";

					Command.CommandText = Command.CommandText+" WHERE ID="+lbID.Text;
					Command.ExecuteNonQuery();
				}
				catch(Exception Ex)
				{
					bComplete = false;
					strMessage = Ex.Message;
				}
			}

			if(bComplete)
			{
				Transaction.Commit();
				Transaction = null;

				//update DataGrid/DataSet
				newrow= fParent.ProvinceDataSet.Tables["Province"].Rows[fParent.dtG01.GetRow(fParent.dtG01.Row).RowIndex];
				
				newrow["Name"] = tbName.Text;
				newrow["UOName"] = strLoginOName;
				newrow["UTime"]	= ServerDateTime;

				if(cbStatus.Checked)
				{
					newrow["Status"] = 1;
				}
				else
				{
					newrow["Status"] = System.DBNull.Value;
				}

				fParent.dtG01.AutoSizeColumns();

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditDataText1", out m_strFormLangObjectText, out m_fFormLangFont);
				MessageBox.Show(m_strFormLangObjectText, "Done",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				if(Transaction != null)
				{
					Transaction.Dispose();
					Transaction = null;
				}
			}

			// Reached on every path, including when validation failed before the connection was
			// opened.
			Connection.Close();

			this.Cursor = Cursors.Default;
			
			// Success ends the dialog with OK; any failure, including an empty name, leaves it
			// open and shows strMessage.
			if(bComplete)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				MessageBox.Show(strMessage, "Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			// Modes other than 0 and 1 make the OK button do nothing.
			if(iMode == 0)
			{
				InsertData();
			}
			else if(iMode == 1)
			{
				EditData();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.SuspendLayout();
			// 
			// lbStatus
			// 
			this.lbStatus.BackColor = System.Drawing.Color.Transparent;
			this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbStatus.Location = new System.Drawing.Point(13, 74);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(210, 23);
			this.lbStatus.TabIndex = 4;
			this.lbStatus.Text = "Status (สถานะ)";
			this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbStatus
			// 
			this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.cbStatus.Location = new System.Drawing.Point(229, 70);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new System.Drawing.Size(184, 32);
			this.cbStatus.TabIndex = 5;
			this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
			this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
			// 
			// lbID
			// 
			this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.Location = new System.Drawing.Point(13, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(210, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "* &Name (ชื่อจังหวัด)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbName
			// 
			this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbName.ForeColor = System.Drawing.Color.Blue;
			this.tbName.Location = new System.Drawing.Point(229, 41);
			this.tbName.MaxLength = 99;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(519, 26);
			this.tbName.TabIndex = 3;
			this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
			this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(645, 113);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(103, 32);
			this.btCancel.TabIndex = 7;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(530, 113);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(109, 32);
			this.btOK.TabIndex = 6;
			this.btOK.Text = "&OK (แก้ไข)";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// fProvinceAddEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Honeydew;
			this.ClientSize = new System.Drawing.Size(760, 157);
			this.Controls.Add(this.lbStatus);
			this.Controls.Add(this.cbStatus);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(776, 195);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(776, 195);
			this.Name = "fProvinceAddEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Province Edit (แก้ไขจังหวัด)";
			this.Load += new System.EventHandler(this.fProvinceAddEdit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
