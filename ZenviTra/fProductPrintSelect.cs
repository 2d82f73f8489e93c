/*
 * A modal dialog that collects print choices for a product list: the printer, one of two paper
 * sizes, print preview, table borders and printing only the selected items. On Load it snapshots
 * the designer texts for translation, reads a stored default paper size through myClass, fills the
 * printer list and then applies any saved translation file. OK copies the two checkbox flags into
 * fields and closes with DialogResult.OK. Ctrl+Shift+Alt+L opens a language editor whose accepted
 * result replaces the form's texts. myClass must be assigned before the form loads, because Load
 * calls it at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZenviTra
{
	public class fProductPrintSelect : Form
	{
		public fProductPrintSelect()
		{
			this.InitializeComponent();
		}

		private void fProductPrintSelect_Load(object sender, EventArgs e)
		{
			long lValue = 0;
			checked
			{
				decimal dValue = default(decimal);
				string strValue = "";
				int iDefaultPaper = 0;
				int iIndex = 0;
				// Must run before LoadFormLangFromFile so the default snapshot holds the designer
				// texts, not the saved translation.
				this.InitFormLanguage();
				this.rbPaper2.Checked = true;
				// Lookup failure leaves iDefaultPaper at 0, so the first paper size is the
				// fallback. Any stored value other than 0 or 1 keeps rbPaper2 checked from the
				// line above.
				if (this.myClass.GetDefaultProperty("PRODUCT001", out lValue, out dValue, out strValue))
				{
					// This cast is inside a checked block, so a stored value outside the int range
					// throws OverflowException instead of wrapping.
					iDefaultPaper = (int)lValue;
				}
				if (iDefaultPaper == 0)
				{
					this.rbPaper2.Checked = true;
				}
				else if (iDefaultPaper == 1)
				{
					this.rbPaper3.Checked = true;
				}
				// CheckedChanged fires on both check and uncheck, so iPaperSize is taken again
				// from the button that ended up checked.
				if (this.rbPaper2.Checked)
				{
					this.iPaperSize = 2;
				}
				else if (this.rbPaper3.Checked)
				{
					this.iPaperSize = 3;
				}
				// One PrinterSettings object is reused, and setting its PrinterName to each
				// installed printer in turn is what lets IsDefaultPrinter test that printer.
				System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
				// iIndex tracks each printer's position in cbPrinter, so SelectedIndex lands on
				// the default printer. With no default printer nothing is selected; with none
				// installed the list stays empty.
				iIndex = 0;
				foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
				{
					this.cbPrinter.Items.Add(printerName);
					printerSettings.PrinterName = printerName;
					if (printerSettings.IsDefaultPrinter)
					{
						// Items are added before this check, so iIndex always equals the index of
						// the item just added.
						this.cbPrinter.SelectedIndex = iIndex;
					}
					iIndex++;
				}
				// Preview is only ever switched on here, so with the setting off the designer's
				// unchecked state stands.
				if (this.myClass.m_bShowPrintPreviewBeforePrint)
				{
					this.cbPrintPreview.Checked = true;
				}
				// This runs last so that saved translations replace the designer texts. The
				// controls are refreshed only when the file loads successfully.
				this.LoadFormLangFromFile();
				return;
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result;
			checked
			{
				// 27 is the Escape key. Closing a modal dialog this way gives DialogResult.Cancel.
				if (msg.WParam.ToInt32() == 27)
				{
					base.Close();
					result = true;
				}
				else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
				{
					this.EditFormLanguage();
					result = true;
				}
				else
				{
					result = base.ProcessCmdKey(ref msg, keyData);
				}
			}
			return result;
		}

		public void InitFormLanguage()
		{
			this.myClass.InitFormLangDataSet(this.FormLangDataSet, this.FormLangExceptControlDataSet);
			this.LoadDefaultFormLang();
		}

		public void LoadDefaultFormLang()
		{
			checked
			{
				this.myClass.LoadLangFromControlsToDataSet(this.Controls, this.FormLangDataSet, this.FormLangExceptControlDataSet);
				// Controls holds only the child controls, so the form's own caption is stored
				// separately under the "FormText" key.
				this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeForm, "FormText", "Product Print Select (เลือกแบบการพิมพ์)", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
				// Kept apart so the language editor can restore the designer texts.
				this.FormLangDefaultDataSet = this.FormLangDataSet.Copy();
			}
		}

		public void LoadFormLangFromFile()
		{
			if (this.myClass.LoadFormLangDataSetFromFile(this.FormLangDataSet, this.m_strFormLangFileName))
			{
				this.RefreshFormLanguage();
			}
		}

		public void RefreshFormLanguage()
		{
			this.myClass.LoadLangFromDataSetToControls(this.Controls, this.FormLangDataSet, this.FormLangExceptControlDataSet);
			// Reads the "FormText" entry back out of the dataset so it can become the window
			// caption.
			this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeForm, "FormText", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
			this.Text = this.m_strFormLangObjectText;
		}

		private void EditFormLanguage()
		{
			fFormLanguageEditor formLanguageEditor = new fFormLanguageEditor();
			formLanguageEditor.myClass = this.myClass;
			formLanguageEditor.FormLangDefaultDataSet = this.FormLangDefaultDataSet;
			formLanguageEditor.m_strFormLangFileName = this.m_strFormLangFileName;
			formLanguageEditor.lbDetail.Text = this.Name;
			// The live texts are replaced only when the editor returns OK.
			if (formLanguageEditor.ShowDialog() == DialogResult.OK)
			{
				this.FormLangDataSet.Clear();
				// The form keeps its own copy rather than sharing the editor's dataset.
				this.FormLangDataSet = formLanguageEditor.FormLangDataSet.Copy();
				this.RefreshFormLanguage();
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			// These two flags are copied only on OK. The caller reads paper size, printer and
			// preview straight from the public fields and controls.
			this.bPrintBorder = this.cbPrintBorder.Checked;
			this.bPrintOnlySelectItem = this.cbPrintOnlySelectItem.Checked;
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void rbPaper2_CheckedChanged(object sender, EventArgs e)
		{
			// The values 2 and 3 follow the button names, not the "1)" and "2)" numbers in their
			// captions.
			this.iPaperSize = 2;
		}

		private void rbPaper3_CheckedChanged(object sender, EventArgs e)
		{
			this.iPaperSize = 3;
		}

		private void fProductPrintSelect_Shown(object sender, EventArgs e)
		{
			// Focus starts on OK so that Enter confirms the defaults at once.
			this.btOK.Focus();
		}

		private void rbPaper2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus to OK, so a second Enter confirms.
			if (e.KeyChar == '\r')
			{
				this.btOK.Focus();
			}
		}

		private void rbPaper3_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.btOK.Focus();
			}
		}

		private void cbPrinter_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.btOK.Focus();
			}
		}

		private void cbPrintPreview_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.btOK.Focus();
			}
		}

		private void btSetColumn_Click(object sender, EventArgs e)
		{
			fSetPrintColumn setPrintColumnForm = new fSetPrintColumn();
			setPrintColumnForm.m_iMode = 6;
			setPrintColumnForm.myClass = this.myClass;
			// The column dialog shares this form's myClass, and its dialog result is not used
			// here.
			setPrintColumnForm.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer added container-owned components.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.rbPaper2 = new RadioButton();
			this.btOK = new Button();
			this.btCancel = new Button();
			this.groupBox2 = new GroupBox();
			this.rbPaper3 = new RadioButton();
			this.cbPrinter = new ComboBox();
			this.label1 = new Label();
			this.cbPrintPreview = new CheckBox();
			this.btSetColumn = new Button();
			this.cbPrintBorder = new CheckBox();
			this.cbPrintOnlySelectItem = new CheckBox();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.rbPaper2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.rbPaper2.Location = new Point(26, 23);
			this.rbPaper2.Name = "rbPaper2";
			this.rbPaper2.Size = new Size(160, 24);
			this.rbPaper2.TabIndex = 0;
			this.rbPaper2.Text = "&1 ) ขนาด (9 x 5.5 นิ้ว)";
			this.rbPaper2.KeyPress += this.rbPaper2_KeyPress;
			this.rbPaper2.CheckedChanged += this.rbPaper2_CheckedChanged;
			this.btOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btOK.BackColor = Color.LightGoldenrodYellow;
			this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new Point(356, 173);
			this.btOK.Name = "btOK";
			this.btOK.Size = new Size(100, 32);
			this.btOK.TabIndex = 7;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += this.btOK_Click;
			this.btCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btCancel.BackColor = Color.Moccasin;
			this.btCancel.DialogResult = DialogResult.Cancel;
			this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new Point(462, 173);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new Size(104, 32);
			this.btCancel.TabIndex = 8;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += this.btCancel_Click;
			this.groupBox2.Controls.Add(this.rbPaper3);
			this.groupBox2.Controls.Add(this.rbPaper2);
			this.groupBox2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 222);
			this.groupBox2.Location = new Point(12, 70);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(237, 90);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " เลือกขนาดกระดาษที่ใช้พิมพ์ ";
			this.rbPaper3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.rbPaper3.Location = new Point(26, 53);
			this.rbPaper3.Name = "rbPaper3";
			this.rbPaper3.Size = new Size(160, 24);
			this.rbPaper3.TabIndex = 1;
			this.rbPaper3.Text = "&2 ) ขนาด (9 x 11 นิ้ว)";
			this.rbPaper3.KeyPress += this.rbPaper3_KeyPress;
			this.rbPaper3.CheckedChanged += this.rbPaper3_CheckedChanged;
			this.cbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPrinter.DropDownWidth = 104;
			this.cbPrinter.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.cbPrinter.ForeColor = Color.Brown;
			this.cbPrinter.Location = new Point(12, 35);
			this.cbPrinter.MaxDropDownItems = 10;
			this.cbPrinter.MaxLength = 9;
			this.cbPrinter.Name = "cbPrinter";
			this.cbPrinter.Size = new Size(554, 24);
			this.cbPrinter.TabIndex = 1;
			this.cbPrinter.KeyPress += this.cbPrinter_KeyPress;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 222);
			this.label1.ForeColor = SystemColors.WindowText;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(400, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			this.cbPrintPreview.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.cbPrintPreview.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.cbPrintPreview.Location = new Point(12, 178);
			this.cbPrintPreview.Name = "cbPrintPreview";
			this.cbPrintPreview.Size = new Size(289, 27);
			this.cbPrintPreview.TabIndex = 6;
			this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
			this.cbPrintPreview.KeyPress += this.cbPrintPreview_KeyPress;
			this.btSetColumn.BackColor = Color.Aquamarine;
			this.btSetColumn.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.btSetColumn.Location = new Point(255, 128);
			this.btSetColumn.Name = "btSetColumn";
			this.btSetColumn.Size = new Size(311, 32);
			this.btSetColumn.TabIndex = 5;
			this.btSetColumn.Text = "&0. กำหนดหัวข้อที่ต้องการพิมพ์ [มีผลเฉพาะเครื่องนี้เท่านั้น]";
			this.btSetColumn.UseVisualStyleBackColor = false;
			this.btSetColumn.Click += this.btSetColumn_Click;
			this.cbPrintBorder.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.cbPrintBorder.Location = new Point(255, 73);
			this.cbPrintBorder.Name = "cbPrintBorder";
			this.cbPrintBorder.Size = new Size(283, 24);
			this.cbPrintBorder.TabIndex = 3;
			this.cbPrintBorder.Text = "Pr&int Border (พิมพ์เส้นขอบตาราง)";
			this.cbPrintOnlySelectItem.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.cbPrintOnlySelectItem.Location = new Point(255, 98);
			this.cbPrintOnlySelectItem.Name = "cbPrintOnlySelectItem";
			this.cbPrintOnlySelectItem.Size = new Size(283, 24);
			this.cbPrintOnlySelectItem.TabIndex = 4;
			this.cbPrintOnlySelectItem.Text = "Print Onl&y Select Item (พิมพ์เฉพาะรายการที่เลือก)";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Wheat;
			base.ClientSize = new Size(577, 217);
			base.Controls.Add(this.cbPrintOnlySelectItem);
			base.Controls.Add(this.cbPrintBorder);
			base.Controls.Add(this.btSetColumn);
			base.Controls.Add(this.cbPrintPreview);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.cbPrinter);
			base.Controls.Add(this.btOK);
			base.Controls.Add(this.btCancel);
			base.Controls.Add(this.groupBox2);
			this.MaximizeBox = false;
			this.MaximumSize = new Size(593, 255);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(593, 255);
			base.Name = "fProductPrintSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Product Print Select (เลือกแบบการพิมพ์)";
			base.Load += this.fProductPrintSelect_Load;
			base.Shown += this.fProductPrintSelect_Shown;
			this.groupBox2.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Must be set by the caller before the form is shown. Load, the language methods and the
		/// default-paper lookup all go through it.
		/// </summary>
		public MyClass myClass;

		/// <summary>
		/// Holds the live translation texts. It is filled from the controls, then from the file,
		/// and replaced when the editor returns OK.
		/// </summary>
		public DataSet FormLangDataSet = new DataSet();

		/// <summary>
		/// Snapshot of the designer texts, handed to the language editor.
		/// </summary>
		public DataSet FormLangDefaultDataSet = new DataSet();

		/// <summary>
		/// Passed to every language call next to FormLangDataSet; its contents are managed by
		/// myClass.
		/// </summary>
		public DataSet FormLangExceptControlDataSet = new DataSet();

		/// <summary>
		/// Used both for loading the translation and by the language editor.
		/// </summary>
		public string m_strFormLangFileName = "fProductPrintSelect.dat";

		public string m_strFormLangObjectText = "";

		public string m_strFormLangObjectText2 = "";

		public string m_strFormLangObjectText3 = "";

		public string m_strFormLangObjectText4 = "";

		public string m_strFormLangObjectText5 = "";

		public string m_strFormLangObjectText6 = "";

		public Font m_fFormLangFont = null;

		/// <summary>
		/// Stays 0 until Load sets it to 2 or 3 from whichever paper button is checked.
		/// </summary>
		public int iPaperSize = 0;

		/// <summary>
		/// Stays false when the dialog is cancelled, because it is only written in btOK_Click.
		/// </summary>
		public bool bPrintBorder = false;

		public bool bPrintOnlySelectItem = false;

		private IContainer components = null;

		/// <summary>
		/// Public so that the caller can read the choice after the dialog closes. The same holds
		/// for rbPaper3, cbPrinter and cbPrintPreview.
		/// </summary>
		public RadioButton rbPaper2;

		private Button btOK;

		private Button btCancel;

		private GroupBox groupBox2;

		public RadioButton rbPaper3;

		public ComboBox cbPrinter;

		private Label label1;

		public CheckBox cbPrintPreview;

		private Button btSetColumn;

		private CheckBox cbPrintBorder;

		private CheckBox cbPrintOnlySelectItem;
	}
}
