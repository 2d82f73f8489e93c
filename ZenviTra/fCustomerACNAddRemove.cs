/*
 * Shows a small dialog where the user enters a positive amount and a non-empty comment, either to
 * add money (m_lMode 0) or to remove it (m_lMode 1). The caller reads tbMoney and tbComment once
 * DialogResult is OK. myClass must be set before the form loads, because number formatting, key
 * filtering and every text lookup go through it. On load, default texts from the controls and a
 * fixed set of keyed strings fill FormLangDataSet, which is copied to FormLangDefaultDataSet and
 * then overridden from m_strFormLangFileName when that file loads. Ctrl+Shift+Alt+L opens an
 * editor, and an accepted result replaces the whole text set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Resources;
using System.Runtime.InteropServices;

namespace ZenviTra
{
	public class fCustomerACNAddRemove : System.Windows.Forms.Form
	{
		public long lLoginONumber	= 0;
		public MyClass myClass;

		/// <summary>
		/// Picks the title, the label text and the label colour in Load and RefreshFormLanguage;
		/// any value other than 0 or 1 leaves the designer texts and colour in place.
		/// </summary>
		public long m_lMode=0;
		/*		0=Add	Money In
		 *		1=Rem	Money Out
		 */ 

		//<Snippet-Lang>
		public DataSet FormLangDataSet = new DataSet();
		/// <summary>
		/// Snapshot of FormLangDataSet taken at the end of LoadDefaultFormLang, before any file
		/// override, and handed to the editor as its defaults.
		/// </summary>
		public DataSet FormLangDefaultDataSet = new DataSet();
		/// <summary>
		/// Filled by InitFormLangDataSet and passed with FormLangDataSet to every call that moves
		/// texts between controls and the data set.
		/// </summary>
		public DataSet FormLangExceptControlDataSet = new DataSet();
		public string m_strFormLangFileName = "fCustomerACNAddRemove.dat";

		/// <summary>
		/// Shared out-buffer for each GetObjectFromFormLangDataSet lookup; it holds only the text
		/// fetched last.
		/// </summary>
		public string m_strFormLangObjectText = "";
		public string m_strFormLangObjectText2 = "";
		public string m_strFormLangObjectText3 = "";
		public string m_strFormLangObjectText4 = "";
		public string m_strFormLangObjectText5 = "";
		public string m_strFormLangObjectText6 = "";

		/// <summary>
		/// Receives the font from each lookup; the form never applies it.
		/// </summary>
		public System.Drawing.Font m_fFormLangFont = null;
		//</Snippet-Lang> 

		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.TextBox tbMoney;
		private System.Windows.Forms.Label lbMoneyDetail;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fCustomerACNAddRemove()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Order matters: defaults must be in FormLangDataSet before the mode texts are read from
		/// it, and the file load runs last so its texts win over the ones just set.
		/// </summary>
		private void CustomerAdvanceCNAddRemove_Load(object sender, System.EventArgs e)
		{
			decimal decZero=0;

			//<Snippet-Lang> 
			InitFormLanguage();
			//</Snippet-Lang> 

			tbMoney.Text	= decZero.ToString(myClass.GetDecimalPlacesFormatString());

			if(m_lMode==0)
			{
				//<Snippet-Lang> 
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMoneyInMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Text=m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tlbMoneyDetailMoneyInMode", out m_strFormLangObjectText, out m_fFormLangFont);
				lbMoneyDetail.Text=m_strFormLangObjectText;
				//</Snippet-Lang> 

				lbMoneyDetail.ForeColor=Color.Green;
			}
			else if(m_lMode==1)
			{
				//<Snippet-Lang> 
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMoneyOutMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Text=m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tlbMoneyDetailMoneyOutMode", out m_strFormLangObjectText, out m_fFormLangFont);
				lbMoneyDetail.Text=m_strFormLangObjectText;
				//</Snippet-Lang> 

				lbMoneyDetail.ForeColor=Color.Red;
			}

			//<Snippet-Lang> 
			LoadFormLangFromFile();
			//</Snippet-Lang> 
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			//<Snippet-Lang> 
			if (msg.WParam.ToInt32()==27)
			{
				Close();
				return true;
			}
				else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
			{
				// Ctrl+Shift+Alt+L is handled here so the editor opens whichever control has
				// focus.
				EditFormLanguage();
				return true;
			}
			//</Snippet-Lang> 

			return base.ProcessCmdKey (ref msg, keyData);
		}

		//<Snippet-Lang> 
		public void InitFormLanguage()
		{
			myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);

			LoadDefaultFormLang();
		}

		public void LoadFormLangFromFile()
		{
			// Refreshes only when the file loaded; otherwise the defaults stay on screen.
			if(myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
			{
				RefreshFormLanguage();
			}
		}

		public void LoadDefaultFormLang()
		{
			// Captures the current control texts first; the six entries below add texts that no
			// single control holds: a title and a label text per mode, plus two validation
			// messages.
			myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, 
				"FormTextMoneyInMode", 
				"Customer Advance Credit Note Add Money (เพิ่มเงินที่ลูกค้าชำระล่วงหน้า)", 
				this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, 
				"FormTextMoneyOutMode", 
				"Customer Advance Credit Note Remove Money (ลดเงินที่ลูกค้าชำระล่วงหน้า)", 
				this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, 
				"tlbMoneyDetailMoneyInMode", 
				"จำนวนเงินที่เอาเข้า (Money &In)", 
				this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, 
				"tlbMoneyDetailMoneyOutMode", 
				"จำนวนเงินที่เอาออก (Money O&ut)", 
				this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, 
				"btOK_ClickError1", 
				"กรุณาระบุเหตุผล ก่อนทำรายการต่อ !", 
				this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, 
				"btOK_ClickError2", 
				"จำนวนเงิน ต้องมากกว่า 0 ถึงจะทำรายการต่อได้ !", 
				this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

			// A copy, so later changes to FormLangDataSet leave the defaults intact.
			FormLangDefaultDataSet=FormLangDataSet.Copy();
		}

		public void RefreshFormLanguage()
		{
			// The generic pass cannot know the mode, so the mode-specific title and label are
			// chosen again afterwards.
			myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

			if(m_lMode==0)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMoneyInMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Text=m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tlbMoneyDetailMoneyInMode", out m_strFormLangObjectText, out m_fFormLangFont);
				lbMoneyDetail.Text=m_strFormLangObjectText;
			}
			else if(m_lMode==1)
			{
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextMoneyOutMode", out m_strFormLangObjectText, out m_fFormLangFont);
				this.Text=m_strFormLangObjectText;
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tlbMoneyDetailMoneyOutMode", out m_strFormLangObjectText, out m_fFormLangFont);
				lbMoneyDetail.Text=m_strFormLangObjectText;
			}
		}

		private void EditFormLanguage()
		{
			fFormLanguageEditor fFormLanguageEditor1=new fFormLanguageEditor();

			fFormLanguageEditor1.myClass=myClass;
			fFormLanguageEditor1.FormLangDefaultDataSet=FormLangDefaultDataSet;
			fFormLanguageEditor1.m_strFormLangFileName=m_strFormLangFileName;
			fFormLanguageEditor1.lbDetail.Text=this.Name;

			// Only OK replaces the set; Cancel keeps the current texts.
			if(fFormLanguageEditor1.ShowDialog()==DialogResult.OK)
			{
				FormLangDataSet.Clear();

				// Copied so this form keeps a set of its own, apart from the editor instance.
				FormLangDataSet=fFormLanguageEditor1.FormLangDataSet.Copy();

				RefreshFormLanguage();
			}
		}
		//</Snippet-Lang> 

		private void tbMoney_Enter(object sender, System.EventArgs e)
		{
			tbMoney.SelectAll();
		}

		private void tbMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckMoney gets the current text and selection, so it can judge the text the key
			// would produce, including replaced selected text.
			if(!myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength))
			{
				e.Handled=true;
			}

			// Enter moves on to the comment box; this runs even when the key was rejected above.
			if(e.KeyChar=='\r')
			{
				tbComment.Focus();
			}
		}

		private void tbMoney_Leave(object sender, System.EventArgs e)
		{
			tbMoneyLeave();
		}

		/// <summary>
		/// Normalises tbMoney: text that does not convert, for example an empty box, becomes 0, and
		/// the value is written back in the configured decimal format.
		/// </summary>
		private void tbMoneyLeave()
		{
			decimal decTmp=0;

			try
			{
				decTmp	= Convert.ToDecimal(tbMoney.Text);
			}
				
			catch
			{
				decTmp	= 0;
			}

			tbMoney.Text	= decTmp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Keys that CheckString refuses never reach the comment box.
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled=true;
			}

			if(e.KeyChar=='\r')
			{
				// Enter in the comment box submits, as if OK were clicked.
				btOK_Click(sender,e);
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Puts both fields in final form before validation: the amount is re-parsed and formatted,
		/// and trailing whitespace is cut so a comment of only spaces counts as empty.
		/// </summary>
		private void MakeTrueValue()
		{
			tbMoneyLeave();

			tbComment.Text=tbComment.Text.TrimEnd();
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			decimal decMoney=0;

			MakeTrueValue();

			// Parses the text that tbMoneyLeave has just written from a decimal.
			decMoney=Convert.ToDecimal(tbMoney.Text);

			// The amount is checked before the comment: zero or less shows btOK_ClickError2 and
			// puts focus back in tbMoney; only a positive amount with a non-empty comment reaches
			// OK.
			if(decMoney>0)
			{
				if(tbComment.Text!="")
				{
					// Setting DialogResult closes the modal dialog and tells the caller to read
					// the two text boxes.
					DialogResult=DialogResult.OK;
				}
				else
				{
					//<Snippet-Lang> 
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
					System.Windows.Forms.MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					//</Snippet-Lang> 

					tbComment.Focus();
					tbComment.SelectAll();
				}
			}
			else
			{
				//<Snippet-Lang> 
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOK_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont);
				System.Windows.Forms.MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				//</Snippet-Lang>  

				tbMoney.Focus();
				tbMoney.SelectAll();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not from the finalizer.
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
			this.tbComment = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbMoney = new System.Windows.Forms.TextBox();
			this.lbMoneyDetail = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbComment
			// 
			this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbComment.ForeColor = System.Drawing.Color.Blue;
			this.tbComment.Location = new System.Drawing.Point(250, 47);
			this.tbComment.MaxLength = 149;
			this.tbComment.Name = "tbComment";
			this.tbComment.Size = new System.Drawing.Size(443, 29);
			this.tbComment.TabIndex = 3;
			this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
			this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(15, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(229, 29);
			this.label1.TabIndex = 2;
			this.label1.Text = "เหตุผล (Co&mment)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbMoney
			// 
			this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbMoney.ForeColor = System.Drawing.Color.Red;
			this.tbMoney.Location = new System.Drawing.Point(250, 12);
			this.tbMoney.MaxLength = 12;
			this.tbMoney.Name = "tbMoney";
			this.tbMoney.Size = new System.Drawing.Size(155, 29);
			this.tbMoney.TabIndex = 1;
			this.tbMoney.Text = "0";
			this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
			this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
			this.tbMoney.Enter += new System.EventHandler(this.tbMoney_Enter);
			// 
			// lbMoneyDetail
			// 
			this.lbMoneyDetail.BackColor = System.Drawing.Color.Transparent;
			this.lbMoneyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbMoneyDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbMoneyDetail.Location = new System.Drawing.Point(15, 12);
			this.lbMoneyDetail.Name = "lbMoneyDetail";
			this.lbMoneyDetail.Size = new System.Drawing.Size(229, 29);
			this.lbMoneyDetail.TabIndex = 0;
			this.lbMoneyDetail.Text = "&Add Money";
			this.lbMoneyDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(487, 102);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(100, 32);
			this.btOK.TabIndex = 4;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(593, 102);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(102, 32);
			this.btCancel.TabIndex = 5;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// fCustomerACNAddRemove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Tan;
			this.ClientSize = new System.Drawing.Size(707, 146);
			this.Controls.Add(this.tbComment);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbMoney);
			this.Controls.Add(this.lbMoneyDetail);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(723, 184);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(723, 184);
			this.Name = "fCustomerACNAddRemove";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Customer Advance Credit Note Add Remove Money";
			this.Load += new System.EventHandler(this.CustomerAdvanceCNAddRemove_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
