/*
 * Shows a dialog for printing a repair job receipt. The user picks a printer, a paper layout and
 * print options, and can edit eight lines of terms text kept in rpjcomment.txt. On Load it fills
 * its defaults and UI text from the shared myClass object, so callers must set myClass before
 * showing the form. The Edit/Save button toggles the eight text boxes between locked and editable
 * and saves them to the file. m_bCanClose records unsaved edits so that closing can offer to save
 * them. The chosen options stay readable afterwards through public fields and controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Text;

namespace ZenviTra
{
	public class fRepairJobPrintSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared application object used for language files, default properties, permissions and
		/// input filtering; Load dereferences it, so it must be assigned before the form loads.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Layout code derived from the checked radio button: 2 for rbPaper2, 3 for rbPaper3, 4 for
		/// rbLong1.
		/// </summary>
		public int iPaperSize = 0;
		/// <summary>
		/// Stored default layout: 0 selects rbPaper2, 1 selects rbPaper3, any other value selects
		/// rbLong1.
		/// </summary>
		public int iRepairJobDefaultPrintPaper = 0;
		/// <summary>
		/// Only the value 1 pre-checks cbPrintComment; any other value leaves the designer state,
		/// which is unchecked.
		/// </summary>
		public int iRepairJobPrintComment = 1;
		/// <summary>
		/// Passed through unchanged to fPrintForm by btSetupPaper_Click.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// False while the text boxes are in edit mode, meaning their text may differ from the
		/// file; FormClosing uses it to ask about saving.
		/// </summary>
		private bool m_bCanClose = true;
		private bool m_bCanEditRepairJobPrintForm = false;
		private bool m_bCanEditLanguage = false;

		/// <summary>
		/// Language rows matched by ObjectName; an ObjectText found there replaces the built-in
		/// strings below and the control captions.
		/// </summary>
		private DataSet LangDataSet = new DataSet();
		private string strTitleText = "Repair Job Print Select ( พิมพ์ใบรับงานซ่อม )";
		private string strbtEditSaveEdit = "&Edit (แก้ไข)";
		private string strbtEditSaveSave = "&Save (บันทึกการแก้ไข)";
		private string strQuestionMessage1 = "ข้อความ comment ท้ายใบรับงานซ่อม ยังไม่ได้ถูกบันทึก !\nคุณต้องการบันทึก comment ท้ายใบรับงานซ่อม ?";
		private string strNormalMessage1 = "บันทึก comment เรียบร้อยแล้ว.";
		private string strErrorMessage1 = "กรุณาเลือกรายการ ก่อนกดปุ่ม OK !";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.TextBox tbLine4;
		private System.Windows.Forms.Label lbLine4;
		public System.Windows.Forms.TextBox tbLine3;
		private System.Windows.Forms.Label lbLine3;
		public System.Windows.Forms.TextBox tbLine2;
		private System.Windows.Forms.Label lbLine2;
		private System.Windows.Forms.Button btEditSave;
		public System.Windows.Forms.TextBox tbLine1;
		private System.Windows.Forms.GroupBox gbCondition;
		private System.Windows.Forms.Label lbLine1;
		private System.Windows.Forms.GroupBox gbPaperChoose;
		private System.Windows.Forms.RadioButton rbPaper3;
		private System.Windows.Forms.RadioButton rbPaper2;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.TextBox tbLine8;
		private System.Windows.Forms.Label lbLine8;
		public System.Windows.Forms.TextBox tbLine7;
		private System.Windows.Forms.Label lbLine7;
		public System.Windows.Forms.TextBox tbLine6;
		private System.Windows.Forms.Label lbLine6;
		public System.Windows.Forms.TextBox tbLine5;
		private System.Windows.Forms.Label lbLine5;
		private System.Windows.Forms.Label lbSelectPrinter;
		public System.Windows.Forms.ComboBox cbPrinter;
		public System.Windows.Forms.CheckBox cbPrintPreview;
		public System.Windows.Forms.CheckBox cbPrintComment;
		public System.Windows.Forms.CheckBox cbPrintDateFinishEstimate;
		private System.Windows.Forms.RadioButton rbLong1;
		private System.Windows.Forms.Button btSetupPaper;
		private System.Windows.Forms.Button btEditLangPageNormal;
		
		public fRepairJobPrintSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// The order of steps matters: language text loads before the title is set, permissions are
		/// read before the radio buttons fire their handlers, and SetControlsLanguage runs last so
		/// file text overrides designer captions.
		/// </summary>
		private void fRepairJobPrintSelect_Load(object sender, System.EventArgs e)
		{
			long lValue = 0;
			decimal dValue = 0;
			string sValue = "";
			int i = 0;

			myClass.InitLangDataSet(LangDataSet);
			myClass.LoadLangDataSetFromFile(LangDataSet, "RepairJobPrintSelect.dat");
			LoadLangText();
			this.Text = strTitleText;

			//หา default value ค่าต่างๆ ที่เป็น default value
			// ถ้ากำหนดค่าไม่ได้ ให้ใช้ private field ด้านบน

			// Get Default Paper Size (ขนาดกระดาษ) to default value
			if(myClass.GetDefaultProperty("REPAIR001", out lValue, out dValue, out sValue) == true)
			{
				// lValue is used only when GetDefaultProperty returns true; otherwise the field
				// initializer stays.
				iRepairJobDefaultPrintPaper = (int) lValue;
			}
			//Get Default Print Comment (พิมพ์หมายเหตุ)
			if(myClass.GetDefaultProperty("REPAIR002", out lValue, out dValue, out sValue) == true)
			{
				iRepairJobPrintComment = (int) lValue;
			}

			//permission
			m_bCanEditRepairJobPrintForm = myClass.GetAccessLevelAllow("EditRepairJobPrintForm");
			m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
			if(m_bCanEditLanguage == true)
			{
				btEditLangPageNormal.Visible = true;
			}

			// Checking a radio button here raises its CheckedChanged handler;
			// rbLong1_CheckedChanged reads m_bCanEditRepairJobPrintForm, which is why permissions
			// are loaded first.
			if(iRepairJobDefaultPrintPaper == 0)
			{
				rbPaper2.Checked = true;
			}
			else if(iRepairJobDefaultPrintPaper == 1)
			{
				rbPaper3.Checked = true;
			}			
			else // iRepairJobDefaultPrintPaper == 2 หรือ อื่นๆ
			{
				rbLong1.Checked = true;
			}


			if(iRepairJobPrintComment == 1)
			{
				cbPrintComment.Checked = true;
			}

			// Re-derives the layout code from whichever button ended up checked, e.g. a stored
			// default of 1 checks rbPaper3 and gives iPaperSize 3.
			if(rbPaper2.Checked == true)
			{
				iPaperSize = 2;
			}
			else if(rbPaper3.Checked == true)
			{
				iPaperSize = 3;
			}
			else if(rbLong1.Checked == true)
			{
				iPaperSize = 4;
			}

			// Fills the eight text boxes from the saved file while they are still disabled.
			ReadRepairJobCommentFile();

			PrinterSettings PrinterSet = new PrinterSettings();

			// Items are added in the same order as InstalledPrinters, so index i addresses both
			// lists. The settings object is reused only to ask whether each name is the default
			// printer; if none is, no item is selected.
			for(i = 0; i <  PrinterSettings.InstalledPrinters.Count; i++)
			{
				cbPrinter.Items.Add(PrinterSettings.InstalledPrinters[i]);
				PrinterSet.PrinterName= (string)PrinterSettings.InstalledPrinters[i];
				if(PrinterSet.IsDefaultPrinter==true) 
				{
					cbPrinter.SelectedIndex = i;
				}
			}

			if(myClass.m_bShowPrintPreviewBeforePrint == true)
			{
				cbPrintPreview.Checked = true;
			}
			// In offline mode the setup button stays hidden even though rbLong1_CheckedChanged may
			// have shown it above.
			if(myClass.m_bOffLineMode == true)
			{
				btSetupPaper.Visible = false;
			}

			SetControlsLanguage();
		}

		/// <summary>
		/// Escape closes the form from any focused control; returning true marks the key as
		/// handled.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int) Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		 
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it, which still passes through FormClosing.
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Does not test Checked, so it also runs when the button is being unchecked, unlike
		/// rbLong1_CheckedChanged.
		/// </summary>
		private void rbPaper2_CheckedChanged(object sender, System.EventArgs e)
		{
			iPaperSize = 2;	
		}

		private void rbPaper3_CheckedChanged(object sender, System.EventArgs e)
		{
			iPaperSize = 3;	
		}

		private void rbPaper2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				btOK.Focus();
			}	
		}

		private void rbPaper3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				btOK.Focus();
			}	
		}

		/// <summary>
		/// tbLine1.Enabled serves as the mode flag: enabled means edit mode, so a click saves and
		/// locks the boxes; disabled means a click unlocks them and relabels the button as Save.
		/// </summary>
		private void btEditSave_Click(object sender, System.EventArgs e)
		{
			if(tbLine1.Enabled == true)
			{
				// Marked clean before the write, so the flag is true even if
				// WriteRepairJobCommentFile reports an error.
				m_bCanClose = true;
				WriteRepairJobCommentFile();
				btEditSave.Text = strbtEditSaveEdit;
				tbLine1.Enabled = false;
				tbLine2.Enabled = false;
				tbLine3.Enabled = false;
				tbLine4.Enabled = false;
				tbLine5.Enabled = false;
				tbLine6.Enabled = false;
				tbLine7.Enabled = false;
				tbLine8.Enabled = false;
			}
			else
			{
				m_bCanClose = false;
				btEditSave.Text = strbtEditSaveSave;
				tbLine1.Enabled = true;
				tbLine2.Enabled = true;
				tbLine3.Enabled = true;
				tbLine4.Enabled = true;
				tbLine5.Enabled = true;
				tbLine6.Enabled = true;
				tbLine7.Enabled = true;
				tbLine8.Enabled = true;
				tbLine1.Focus();
			}
		}

		/// <summary>
		/// With unsaved edits the user is asked, with No as the default button, whether to save.
		/// Closing proceeds either way, since Cancel is false in both branches.
		/// </summary>
		private void fRepairJobPrintSelect_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(m_bCanClose == false)
			{
				// ถ้าข้อมูลยังไม่ได้ถูกเพิ่มเข้าไป ให้ถาม
				if(MessageBox.Show(strQuestionMessage1, 
					"Comfirm message", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question, 
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					WriteRepairJobCommentFile();
				}
				e.Cancel = false;
			}
			else
			{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Writes the eight boxes in order as UTF-16 lines with trailing whitespace removed, then
		/// reports success, or shows the exception message if opening or writing threw.
		/// </summary>
		private void WriteRepairJobCommentFile()
		{
			StreamWriter fp = null;
			bool bResult = false;
			string sMessage = "";

			try
			{
				//ใช้ encoding.unicode	
				fp = new StreamWriter(File.OpenWrite("rpjcomment.txt"), Encoding.Unicode);

				fp.WriteLine(tbLine1.Text.TrimEnd());
				fp.WriteLine(tbLine2.Text.TrimEnd());
				fp.WriteLine(tbLine3.Text.TrimEnd());
				fp.WriteLine(tbLine4.Text.TrimEnd());
				fp.WriteLine(tbLine5.Text.TrimEnd());
				fp.WriteLine(tbLine6.Text.TrimEnd());
				fp.WriteLine(tbLine7.Text.TrimEnd());
				fp.WriteLine(tbLine8.Text.TrimEnd());

				bResult = true;
			}
			catch(Exception ex)
			{
				sMessage = ex.Message;	
			}

			if(bResult == true)
			{
				fp.Close();
				MessageBox.Show(strNormalMessage1, 
					"Save done message", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(sMessage, 
					"Error message", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Reads up to eight UTF-16 lines into the boxes in order. If the file has fewer lines, the
		/// remaining boxes keep their text, and lines after the eighth are ignored. A missing or
		/// unreadable file is silently skipped.
		/// </summary>
		private void ReadRepairJobCommentFile()
		{
			StreamReader fp = null;
			string line = "";
			bool bResult = false;

			try
			{
				//ใช้ encoding.unicode
				fp = new StreamReader(File.OpenRead("rpjcomment.txt"), Encoding.Unicode);

				fp.BaseStream.Seek(0, SeekOrigin.Begin);

				// Each line is read only while the stream has data, e.g. a three-line file fills
				// tbLine1 to tbLine3.
				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine1.Text = line.TrimEnd();
				}

				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine2.Text = line.TrimEnd();
				}

				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine3.Text = line.TrimEnd();
				}

				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine4.Text = line.TrimEnd();
				}

				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine5.Text = line.TrimEnd();
				}

				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine6.Text = line.TrimEnd();
				}

				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine7.Text = line.TrimEnd();
				}

				if(fp.EndOfStream==false)
				{
					line = fp.ReadLine();
					tbLine8.Text = line.TrimEnd();
				}

				bResult = true;
			}
			catch
			{
			}

			if(bResult == true)
			{
				fp.Close();
			}
		}

		private void tbLine1_Enter(object sender, System.EventArgs e)
		{
			tbLine1.SelectAll();	
		}

		/// <summary>
		/// Characters that myClass.CheckString rejects are suppressed via Handled. Enter (code 13)
		/// moves focus to the next line. The same pattern repeats for each box.
		/// </summary>
		private void tbLine1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine2.Focus();
			}	
		}

		private void tbLine2_Enter(object sender, System.EventArgs e)
		{
			tbLine2.SelectAll();	
		}

		private void tbLine2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine3.Focus();
			}	
		}

		private void tbLine3_Enter(object sender, System.EventArgs e)
		{
			tbLine3.SelectAll();	
		}

		private void tbLine3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine4.Focus();
			}	
		}

		private void tbLine4_Enter(object sender, System.EventArgs e)
		{
			tbLine4.SelectAll();	
		}

		private void tbLine4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine5.Focus();
			}	
		}

		private void tbLine5_Enter(object sender, System.EventArgs e)
		{
			tbLine5.SelectAll();	
		}

		private void tbLine5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine6.Focus();
			}	
		}

		private void tbLine6_Enter(object sender, System.EventArgs e)
		{
			tbLine6.SelectAll();	
		}

		private void tbLine6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine7.Focus();
			}	
		}

		private void tbLine7_Enter(object sender, System.EventArgs e)
		{
			tbLine7.SelectAll();	
		}

		private void tbLine7_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine8.Focus();
			}	
		}

		private void tbLine8_Enter(object sender, System.EventArgs e)
		{
			tbLine8.SelectAll();	
		}

		private void tbLine8_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}	

			// The last line wraps focus back to tbLine1 instead of moving on to the buttons.
			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				tbLine1.Focus();
			}
		}

		private void cbPrinter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				btOK.Focus();
			}
		}

		private void cbPrintPreview_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(Convert.ToInt32(e.KeyChar) == 13)
			{
				btOK.Focus();
			}
		}

		/// <summary>
		/// Visits only the form's direct children, so controls inside gbCondition and gbPaperChoose
		/// keep their designer captions. Controls with no language row keep their current text.
		/// </summary>
		private void SetControlsLanguage()
		{
			string sValue = "";
			int i = 0;

			for(i = 0; i < this.Controls.Count; i++)
			{
				sValue = GetObjectText(this.Controls[i].Name);
				if(sValue != "")
				{	
					this.Controls[i].Text = sValue;
				}
			}
		}

		/// <summary>
		/// Returns the trimmed ObjectText of the first row whose ObjectName matches, or an empty
		/// string when none does; callers treat empty as keep the built-in text.
		/// </summary>
		private string GetObjectText(string ObjectName)
		{
			DataRow[] foundRow = null;
			string sValue = "";

			// Expects LangDataSet to hold a table named Lang with ObjectName and ObjectText
			// columns; the name is placed inside a quoted filter expression.
			foundRow = LangDataSet.Tables["Lang"].Select("ObjectName = '" + ObjectName + "'");
			if(foundRow.Length > 0)
			{
				// The file stores line breaks as the two characters backslash and n; Replace turns
				// them back into real newlines.
				sValue = Convert.ToString(foundRow[0]["ObjectText"]).Trim();
				//แปลง \n ที่เป็น string ให้กลับไปเป็น \n ที่เป็น char
				sValue = sValue.Replace(@"\n", "\n");
			}
			return sValue;
		}

		/// <summary>
		/// Overrides the built-in strings that are not control captions; an entry left empty in the
		/// file keeps the default.
		/// </summary>
		private void LoadLangText()
		{
			string sValue = "";

			sValue = this.GetObjectText("TitleText");
			if(sValue != "") strTitleText = sValue;
			sValue = this.GetObjectText("btEditSaveEdit");
			if(sValue != "") strbtEditSaveEdit = sValue;
			sValue = this.GetObjectText("btEditSaveSave");
			if(sValue != "") strbtEditSaveSave = sValue;
			sValue = this.GetObjectText("ErrorMessage1");
			if(sValue != "") strErrorMessage1 = sValue;
			sValue = this.GetObjectText("NormalMessage1");
			if(sValue != "") strNormalMessage1 = sValue;
		}

		/// <summary>
		/// The setup button appears only when rbLong1 is checked, the user may edit the print form,
		/// and the program is not offline; unchecking rbLong1 always hides it.
		/// </summary>
		private void rbLong1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rbLong1.Checked == true)
			{
				iPaperSize = 4;
				if(m_bCanEditRepairJobPrintForm == true)
				{
					if(	myClass.m_bOffLineMode == false)
					{
						btSetupPaper.Visible = true;
					}
				}
			}
			else
			{
				btSetupPaper.Visible = false;
			}
		}

		/// <summary>
		/// Opens the print form designer modally, passing the shared objects and fixed form
		/// identifiers.
		/// </summary>
		private void btSetupPaper_Click(object sender, System.EventArgs e)
		{
			fPrintForm frm = new fPrintForm();

			frm.myClass = myClass;
			frm.lLoginONumber = lLoginONumber;
			frm.m_lFormType = 5;
			frm.m_lFormID = 1;
			frm.ShowDialog();	
		}

		/// <summary>
		/// Prepares a language editor for the receipt page. It starts from RepairJobPrint's
		/// built-in defaults, then overlays the saved language file and tells the editor which file
		/// to save to.
		/// </summary>
		private void btEditLangPageNormal_Click(object sender, System.EventArgs e)
		{
			fLanguageEditor fEditor = new fLanguageEditor();
			RepairJobPrint repairProc = new RepairJobPrint();

			fEditor.myClass = myClass;
			repairProc.myClass = myClass;

			myClass.InitLangDataSet(fEditor.LangDataSet);
			repairProc.LoadDefaultLang(2, fEditor.LangDataSet);
			// The snapshot is taken before the file is loaded, so DefaultLangDataSet holds only
			// built-in defaults while LangDataSet also carries the file's overrides.
			fEditor.DefaultLangDataSet = fEditor.LangDataSet.Copy();
			myClass.LoadLangDataSetFromFile(fEditor.LangDataSet, repairProc.m_strLangPageNormalFileName);

			fEditor.m_strLangFileName = repairProc.m_strLangPageNormalFileName;
			fEditor.lbDetail.Text = "RepairJob Print Page Normal";
			fEditor.ShowDialog();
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
		/// Text boxes start disabled with a 199-character limit, and the setup and language buttons
		/// start hidden. btCancel carries DialogResult Cancel, and equal minimum and maximum sizes
		/// keep the form size fixed.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbLine4 = new System.Windows.Forms.TextBox();
			this.lbLine4 = new System.Windows.Forms.Label();
			this.tbLine3 = new System.Windows.Forms.TextBox();
			this.lbLine3 = new System.Windows.Forms.Label();
			this.tbLine2 = new System.Windows.Forms.TextBox();
			this.lbLine2 = new System.Windows.Forms.Label();
			this.btEditSave = new System.Windows.Forms.Button();
			this.tbLine1 = new System.Windows.Forms.TextBox();
			this.gbCondition = new System.Windows.Forms.GroupBox();
			this.tbLine8 = new System.Windows.Forms.TextBox();
			this.lbLine8 = new System.Windows.Forms.Label();
			this.tbLine7 = new System.Windows.Forms.TextBox();
			this.lbLine7 = new System.Windows.Forms.Label();
			this.tbLine6 = new System.Windows.Forms.TextBox();
			this.lbLine6 = new System.Windows.Forms.Label();
			this.tbLine5 = new System.Windows.Forms.TextBox();
			this.lbLine5 = new System.Windows.Forms.Label();
			this.lbLine1 = new System.Windows.Forms.Label();
			this.gbPaperChoose = new System.Windows.Forms.GroupBox();
			this.btEditLangPageNormal = new System.Windows.Forms.Button();
			this.btSetupPaper = new System.Windows.Forms.Button();
			this.rbPaper3 = new System.Windows.Forms.RadioButton();
			this.rbPaper2 = new System.Windows.Forms.RadioButton();
			this.rbLong1 = new System.Windows.Forms.RadioButton();
			this.lbSelectPrinter = new System.Windows.Forms.Label();
			this.cbPrinter = new System.Windows.Forms.ComboBox();
			this.cbPrintPreview = new System.Windows.Forms.CheckBox();
			this.cbPrintComment = new System.Windows.Forms.CheckBox();
			this.cbPrintDateFinishEstimate = new System.Windows.Forms.CheckBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.gbCondition.SuspendLayout();
			this.gbPaperChoose.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbLine4
			// 
			this.tbLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine4.Enabled = false;
			this.tbLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine4.ForeColor = System.Drawing.Color.Blue;
			this.tbLine4.Location = new System.Drawing.Point(227, 97);
			this.tbLine4.MaxLength = 199;
			this.tbLine4.Name = "tbLine4";
			this.tbLine4.Size = new System.Drawing.Size(557, 22);
			this.tbLine4.TabIndex = 8;
			this.tbLine4.Enter += new System.EventHandler(this.tbLine4_Enter);
			this.tbLine4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine4_KeyPress);
			// 
			// lbLine4
			// 
			this.lbLine4.BackColor = System.Drawing.Color.Transparent;
			this.lbLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine4.Location = new System.Drawing.Point(146, 96);
			this.lbLine4.Name = "lbLine4";
			this.lbLine4.Size = new System.Drawing.Size(75, 23);
			this.lbLine4.TabIndex = 7;
			this.lbLine4.Text = "Line 4";
			this.lbLine4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbLine3
			// 
			this.tbLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine3.Enabled = false;
			this.tbLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine3.ForeColor = System.Drawing.Color.Blue;
			this.tbLine3.Location = new System.Drawing.Point(227, 72);
			this.tbLine3.MaxLength = 199;
			this.tbLine3.Name = "tbLine3";
			this.tbLine3.Size = new System.Drawing.Size(557, 22);
			this.tbLine3.TabIndex = 6;
			this.tbLine3.Enter += new System.EventHandler(this.tbLine3_Enter);
			this.tbLine3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine3_KeyPress);
			// 
			// lbLine3
			// 
			this.lbLine3.BackColor = System.Drawing.Color.Transparent;
			this.lbLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine3.Location = new System.Drawing.Point(146, 71);
			this.lbLine3.Name = "lbLine3";
			this.lbLine3.Size = new System.Drawing.Size(75, 23);
			this.lbLine3.TabIndex = 5;
			this.lbLine3.Text = "Line 3";
			this.lbLine3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbLine2
			// 
			this.tbLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine2.Enabled = false;
			this.tbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine2.ForeColor = System.Drawing.Color.Blue;
			this.tbLine2.Location = new System.Drawing.Point(227, 47);
			this.tbLine2.MaxLength = 199;
			this.tbLine2.Name = "tbLine2";
			this.tbLine2.Size = new System.Drawing.Size(557, 22);
			this.tbLine2.TabIndex = 4;
			this.tbLine2.Enter += new System.EventHandler(this.tbLine2_Enter);
			this.tbLine2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine2_KeyPress);
			// 
			// lbLine2
			// 
			this.lbLine2.BackColor = System.Drawing.Color.Transparent;
			this.lbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine2.Location = new System.Drawing.Point(146, 46);
			this.lbLine2.Name = "lbLine2";
			this.lbLine2.Size = new System.Drawing.Size(75, 23);
			this.lbLine2.TabIndex = 3;
			this.lbLine2.Text = "Line 2";
			this.lbLine2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btEditSave
			// 
			this.btEditSave.BackColor = System.Drawing.Color.MistyRose;
			this.btEditSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btEditSave.Location = new System.Drawing.Point(13, 22);
			this.btEditSave.Name = "btEditSave";
			this.btEditSave.Size = new System.Drawing.Size(127, 50);
			this.btEditSave.TabIndex = 0;
			this.btEditSave.Text = "&Edit (แก้ไข)";
			this.btEditSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btEditSave.UseVisualStyleBackColor = false;
			this.btEditSave.Click += new System.EventHandler(this.btEditSave_Click);
			// 
			// tbLine1
			// 
			this.tbLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine1.Enabled = false;
			this.tbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine1.ForeColor = System.Drawing.Color.Blue;
			this.tbLine1.Location = new System.Drawing.Point(227, 22);
			this.tbLine1.MaxLength = 199;
			this.tbLine1.Name = "tbLine1";
			this.tbLine1.Size = new System.Drawing.Size(557, 22);
			this.tbLine1.TabIndex = 2;
			this.tbLine1.Enter += new System.EventHandler(this.tbLine1_Enter);
			this.tbLine1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine1_KeyPress);
			// 
			// gbCondition
			// 
			this.gbCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbCondition.Controls.Add(this.tbLine8);
			this.gbCondition.Controls.Add(this.lbLine8);
			this.gbCondition.Controls.Add(this.tbLine7);
			this.gbCondition.Controls.Add(this.lbLine7);
			this.gbCondition.Controls.Add(this.tbLine6);
			this.gbCondition.Controls.Add(this.lbLine6);
			this.gbCondition.Controls.Add(this.tbLine5);
			this.gbCondition.Controls.Add(this.lbLine5);
			this.gbCondition.Controls.Add(this.tbLine4);
			this.gbCondition.Controls.Add(this.lbLine4);
			this.gbCondition.Controls.Add(this.tbLine3);
			this.gbCondition.Controls.Add(this.lbLine3);
			this.gbCondition.Controls.Add(this.tbLine2);
			this.gbCondition.Controls.Add(this.lbLine2);
			this.gbCondition.Controls.Add(this.btEditSave);
			this.gbCondition.Controls.Add(this.tbLine1);
			this.gbCondition.Controls.Add(this.lbLine1);
			this.gbCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.gbCondition.Location = new System.Drawing.Point(12, 182);
			this.gbCondition.Name = "gbCondition";
			this.gbCondition.Size = new System.Drawing.Size(799, 235);
			this.gbCondition.TabIndex = 5;
			this.gbCondition.TabStop = false;
			this.gbCondition.Text = "เงื่อนไขการรับซ่อม ที่จะแสดงท้ายใบรับงานซ่อม";
			// 
			// tbLine8
			// 
			this.tbLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine8.Enabled = false;
			this.tbLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine8.ForeColor = System.Drawing.Color.Blue;
			this.tbLine8.Location = new System.Drawing.Point(227, 197);
			this.tbLine8.MaxLength = 199;
			this.tbLine8.Name = "tbLine8";
			this.tbLine8.Size = new System.Drawing.Size(557, 22);
			this.tbLine8.TabIndex = 16;
			this.tbLine8.Enter += new System.EventHandler(this.tbLine8_Enter);
			this.tbLine8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine8_KeyPress);
			// 
			// lbLine8
			// 
			this.lbLine8.BackColor = System.Drawing.Color.Transparent;
			this.lbLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine8.Location = new System.Drawing.Point(146, 196);
			this.lbLine8.Name = "lbLine8";
			this.lbLine8.Size = new System.Drawing.Size(75, 23);
			this.lbLine8.TabIndex = 15;
			this.lbLine8.Text = "Line 8";
			this.lbLine8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbLine7
			// 
			this.tbLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine7.Enabled = false;
			this.tbLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine7.ForeColor = System.Drawing.Color.Blue;
			this.tbLine7.Location = new System.Drawing.Point(227, 172);
			this.tbLine7.MaxLength = 199;
			this.tbLine7.Name = "tbLine7";
			this.tbLine7.Size = new System.Drawing.Size(557, 22);
			this.tbLine7.TabIndex = 14;
			this.tbLine7.Enter += new System.EventHandler(this.tbLine7_Enter);
			this.tbLine7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine7_KeyPress);
			// 
			// lbLine7
			// 
			this.lbLine7.BackColor = System.Drawing.Color.Transparent;
			this.lbLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine7.Location = new System.Drawing.Point(146, 171);
			this.lbLine7.Name = "lbLine7";
			this.lbLine7.Size = new System.Drawing.Size(75, 23);
			this.lbLine7.TabIndex = 13;
			this.lbLine7.Text = "Line 7";
			this.lbLine7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbLine6
			// 
			this.tbLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine6.Enabled = false;
			this.tbLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine6.ForeColor = System.Drawing.Color.Blue;
			this.tbLine6.Location = new System.Drawing.Point(227, 147);
			this.tbLine6.MaxLength = 199;
			this.tbLine6.Name = "tbLine6";
			this.tbLine6.Size = new System.Drawing.Size(557, 22);
			this.tbLine6.TabIndex = 12;
			this.tbLine6.Enter += new System.EventHandler(this.tbLine6_Enter);
			this.tbLine6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine6_KeyPress);
			// 
			// lbLine6
			// 
			this.lbLine6.BackColor = System.Drawing.Color.Transparent;
			this.lbLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine6.Location = new System.Drawing.Point(146, 146);
			this.lbLine6.Name = "lbLine6";
			this.lbLine6.Size = new System.Drawing.Size(75, 23);
			this.lbLine6.TabIndex = 11;
			this.lbLine6.Text = "Line 6";
			this.lbLine6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbLine5
			// 
			this.tbLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLine5.Enabled = false;
			this.tbLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbLine5.ForeColor = System.Drawing.Color.Blue;
			this.tbLine5.Location = new System.Drawing.Point(227, 122);
			this.tbLine5.MaxLength = 199;
			this.tbLine5.Name = "tbLine5";
			this.tbLine5.Size = new System.Drawing.Size(557, 22);
			this.tbLine5.TabIndex = 10;
			this.tbLine5.Enter += new System.EventHandler(this.tbLine5_Enter);
			this.tbLine5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine5_KeyPress);
			// 
			// lbLine5
			// 
			this.lbLine5.BackColor = System.Drawing.Color.Transparent;
			this.lbLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine5.Location = new System.Drawing.Point(146, 121);
			this.lbLine5.Name = "lbLine5";
			this.lbLine5.Size = new System.Drawing.Size(75, 23);
			this.lbLine5.TabIndex = 9;
			this.lbLine5.Text = "Line 5";
			this.lbLine5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbLine1
			// 
			this.lbLine1.BackColor = System.Drawing.Color.Transparent;
			this.lbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbLine1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbLine1.Location = new System.Drawing.Point(146, 21);
			this.lbLine1.Name = "lbLine1";
			this.lbLine1.Size = new System.Drawing.Size(75, 23);
			this.lbLine1.TabIndex = 1;
			this.lbLine1.Text = "&Line 1";
			this.lbLine1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbPaperChoose
			// 
			this.gbPaperChoose.Controls.Add(this.btEditLangPageNormal);
			this.gbPaperChoose.Controls.Add(this.btSetupPaper);
			this.gbPaperChoose.Controls.Add(this.rbPaper3);
			this.gbPaperChoose.Controls.Add(this.rbPaper2);
			this.gbPaperChoose.Controls.Add(this.rbLong1);
			this.gbPaperChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.gbPaperChoose.Location = new System.Drawing.Point(12, 41);
			this.gbPaperChoose.Name = "gbPaperChoose";
			this.gbPaperChoose.Size = new System.Drawing.Size(440, 135);
			this.gbPaperChoose.TabIndex = 2;
			this.gbPaperChoose.TabStop = false;
			this.gbPaperChoose.Text = " เลือกขนาดกระดาษที่ใช้พิมพ์ ";
			// 
			// btEditLangPageNormal
			// 
			this.btEditLangPageNormal.BackColor = System.Drawing.Color.Tan;
			this.btEditLangPageNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btEditLangPageNormal.Location = new System.Drawing.Point(368, 21);
			this.btEditLangPageNormal.Name = "btEditLangPageNormal";
			this.btEditLangPageNormal.Size = new System.Drawing.Size(55, 54);
			this.btEditLangPageNormal.TabIndex = 3;
			this.btEditLangPageNormal.Text = "Lang";
			this.btEditLangPageNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btEditLangPageNormal.UseVisualStyleBackColor = false;
			this.btEditLangPageNormal.Visible = false;
			this.btEditLangPageNormal.Click += new System.EventHandler(this.btEditLangPageNormal_Click);
			// 
			// btSetupPaper
			// 
			this.btSetupPaper.BackColor = System.Drawing.Color.Chartreuse;
			this.btSetupPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btSetupPaper.Location = new System.Drawing.Point(171, 79);
			this.btSetupPaper.Name = "btSetupPaper";
			this.btSetupPaper.Size = new System.Drawing.Size(191, 28);
			this.btSetupPaper.TabIndex = 4;
			this.btSetupPaper.Text = "ตั้งค่ากระดาษ ( &Set Paper )";
			this.btSetupPaper.UseVisualStyleBackColor = false;
			this.btSetupPaper.Visible = false;
			this.btSetupPaper.Click += new System.EventHandler(this.btSetupPaper_Click);
			// 
			// rbPaper3
			// 
			this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.rbPaper3.Location = new System.Drawing.Point(22, 51);
			this.rbPaper3.Name = "rbPaper3";
			this.rbPaper3.Size = new System.Drawing.Size(340, 24);
			this.rbPaper3.TabIndex = 1;
			this.rbPaper3.Text = "&2 ) ขนาด (9 x 11 นิ้ว) [แสดง เงื่อนไขการรับซ่อมได้ 8 บรรทัด]";
			this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
			this.rbPaper3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper3_KeyPress);
			// 
			// rbPaper2
			// 
			this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.rbPaper2.Location = new System.Drawing.Point(22, 21);
			this.rbPaper2.Name = "rbPaper2";
			this.rbPaper2.Size = new System.Drawing.Size(340, 24);
			this.rbPaper2.TabIndex = 0;
			this.rbPaper2.Text = "&1 ) ขนาด (9 x 5.5 นิ้ว) [แสดง เงื่อนไขการรับซ่อมได้ 4 บรรทัด]";
			this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper2_CheckedChanged);
			this.rbPaper2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper2_KeyPress);
			// 
			// rbLong1
			// 
			this.rbLong1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.rbLong1.Location = new System.Drawing.Point(22, 81);
			this.rbLong1.Name = "rbLong1";
			this.rbLong1.Size = new System.Drawing.Size(143, 24);
			this.rbLong1.TabIndex = 2;
			this.rbLong1.Text = "&3 ) พิมพ์เฉพาะส่วน";
			this.rbLong1.CheckedChanged += new System.EventHandler(this.rbLong1_CheckedChanged);
			// 
			// lbSelectPrinter
			// 
			this.lbSelectPrinter.BackColor = System.Drawing.Color.Transparent;
			this.lbSelectPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSelectPrinter.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbSelectPrinter.Location = new System.Drawing.Point(12, 9);
			this.lbSelectPrinter.Name = "lbSelectPrinter";
			this.lbSelectPrinter.Size = new System.Drawing.Size(247, 23);
			this.lbSelectPrinter.TabIndex = 0;
			this.lbSelectPrinter.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
			this.lbSelectPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbPrinter
			// 
			this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPrinter.DropDownWidth = 104;
			this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.cbPrinter.ForeColor = System.Drawing.Color.Brown;
			this.cbPrinter.Location = new System.Drawing.Point(265, 8);
			this.cbPrinter.MaxDropDownItems = 10;
			this.cbPrinter.MaxLength = 9;
			this.cbPrinter.Name = "cbPrinter";
			this.cbPrinter.Size = new System.Drawing.Size(531, 24);
			this.cbPrinter.TabIndex = 1;
			this.cbPrinter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrinter_KeyPress);
			// 
			// cbPrintPreview
			// 
			this.cbPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.cbPrintPreview.Location = new System.Drawing.Point(15, 427);
			this.cbPrintPreview.Name = "cbPrintPreview";
			this.cbPrintPreview.Size = new System.Drawing.Size(277, 28);
			this.cbPrintPreview.TabIndex = 6;
			this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
			this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintPreview_KeyPress);
			// 
			// cbPrintComment
			// 
			this.cbPrintComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.cbPrintComment.Location = new System.Drawing.Point(458, 72);
			this.cbPrintComment.Name = "cbPrintComment";
			this.cbPrintComment.Size = new System.Drawing.Size(320, 24);
			this.cbPrintComment.TabIndex = 4;
			this.cbPrintComment.Text = "Print Co&mment (พิมพ์หมายเหตุ)";
			// 
			// cbPrintDateFinishEstimate
			// 
			this.cbPrintDateFinishEstimate.Checked = true;
			this.cbPrintDateFinishEstimate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPrintDateFinishEstimate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.cbPrintDateFinishEstimate.Location = new System.Drawing.Point(458, 44);
			this.cbPrintDateFinishEstimate.Name = "cbPrintDateFinishEstimate";
			this.cbPrintDateFinishEstimate.Size = new System.Drawing.Size(320, 24);
			this.cbPrintDateFinishEstimate.TabIndex = 3;
			this.cbPrintDateFinishEstimate.Text = "Print Date Finish Es&timate (พิมพ์วันที่คาดว่าจะเสร็จ)";
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(604, 423);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(100, 32);
			this.btOK.TabIndex = 7;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(710, 423);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(104, 32);
			this.btCancel.TabIndex = 8;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// fRepairJobPrintSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Beige;
			this.ClientSize = new System.Drawing.Size(827, 463);
			this.Controls.Add(this.cbPrintDateFinishEstimate);
			this.Controls.Add(this.cbPrintComment);
			this.Controls.Add(this.cbPrintPreview);
			this.Controls.Add(this.lbSelectPrinter);
			this.Controls.Add(this.cbPrinter);
			this.Controls.Add(this.gbCondition);
			this.Controls.Add(this.gbPaperChoose);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(843, 501);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(843, 501);
			this.Name = "fRepairJobPrintSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Repair Job Print Select ( พิมพ์ใบรับงานซ่อม )";
			this.Load += new System.EventHandler(this.fRepairJobPrintSelect_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fRepairJobPrintSelect_FormClosing);
			this.gbCondition.ResumeLayout(false);
			this.gbCondition.PerformLayout();
			this.gbPaperChoose.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
