/*
 * Intercepts keys before the product form's controls see them: Escape closes, Ctrl+Shift+Alt+L
 * edits the form language, Return acts on the focused grid by iMode, and F5 in the main supplier
 * box opens supplier choice. Language setup fills the language data sets before loading defaults,
 * and a file load refreshes only on success.
 */
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fProduct : System.Windows.Forms.Form
	{
		//---------------------------------------------------------------------
		// For Form Language part
		//---------------------------------------------------------------------
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int) Keys.Escape)
			{
				Close();
				return true;
			}
			else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
			{
				EditFormLanguage();
				return true;
			}
			else if (msg.WParam.ToInt32() == (int) Keys.Return)
			{
				if (dtGProduct.Focused)
				{
					if (iMode == 0)
					{
						EditProduct();
					}
					else
					{
						OKClick();
						// Modes 12–15 and 17 close after confirming, mode 18 leaves focus
						// unchanged, and other modes return to the name box for the next entry.
						if ((iMode == 12) || (iMode == 13) || (iMode == 14) || (iMode == 15) || (iMode == 17))
						{
							Close();					
						}
						else if (iMode != 18)
						{
							tbName.Focus();
							tbName.SelectAll();					
						}
					}
					// Return is consumed only while a grid has focus; otherwise it reaches the
					// base handler.
					return true;
				}
				else if (dtGUnit.Focused)
				{
					dtGUnitRowDoubleClick();
					return true;
				}
			}
			else if (msg.WParam.ToInt32() == (int) Keys.F5)
			{
				if (tbMainSupplier.Focused)
				{
					MainSupplierChoose();
					return true;
				}
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}
		//---------------------------------------------------------------------

		public void InitFormLanguage()
		{
			myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);        
			LoadDefaultFormLang();
		} 
		//---------------------------------------------------------------------	
  
		public void LoadFormLangFromFile()
		{
			if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
				RefreshFormLanguage();
		}
		//---------------------------------------------------------------------
	}
}
