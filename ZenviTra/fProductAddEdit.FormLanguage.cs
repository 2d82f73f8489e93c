/*
 * Builds the form's default display texts, applies them to the form according to its mode, and
 * lets the user edit them in a language editor dialog. LoadDefaultFormLang has to run first: it
 * records the labels to leave out, collects texts from the controls, adds entries for each mode
 * and a message, and keeps a copy of the result in FormLangDefaultDataSet. RefreshFormLanguage
 * writes FormLangDataSet back to the controls, then sets the title and button texts for iMode and
 * renames the first row of the group and brand tables. The file also creates two in-memory tables
 * and reads the next product number from the Product table. It filters keystrokes in the name,
 * barcode and price boxes and reformats each price when its box loses focus.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fProductAddEdit : System.Windows.Forms.Form
    {
        public void LoadDefaultFormLang()
        {
            // These label names go into FormLangExceptControlDataSet, which is passed to the
            // collecting call below and to LoadLangFromDataSetToControls in RefreshFormLanguage.
            // They must be recorded before that collecting call runs.
            myClass.InsertFormLangExceptControlToDataSet("lbPN", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbPicName", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbBuyPriceBeforeVat", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbBuyPriceAfterVat", FormLangExceptControlDataSet);
            

            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // RefreshFormLanguage looks up each entry by the same object type and key, such as
            // FormTextAddMode, so renaming a key here means renaming it there too.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode",
                "Product Add ( เพิ่มรายการสินค้า )", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode",
                "Product Edit ( แก้ไขรายการสินค้า )", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditSellPriceMode",
                "Product Price Edit ( แก้ไขราคาขายสินค้า )", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The "&" in a WinForms button text marks the following letter as the access key, so
            // Alt+O triggers OK.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode",
                "&OK (เพิ่ม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode",
               "&OK (Save)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditSellPriceMode",
               "&OK (Save)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelAddMode",
                "&Close", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelEditMode",
                "&Cancel", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelEditSellPriceMode",
                "&Cancel", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Placeholder texts for the lookup lists. RefreshFormLanguage reads back only
            // tAllProductGroup and tAllBrand.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup",
                "- ไม่ระบุกลุ่มสินค้า -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand",
                "- ไม่ระบุยี่ห้อสินค้า -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductColor",
                "- ไม่ระบุสี -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductSize",
                "- ไม่ระบุขนาด -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");


            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductVolume",
                "- ไม่ใช้ -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tProfit",
                "กำไร", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

   
			myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllPrinterID",
				"- ไม่ระบุ -", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
			

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditProductError1",
                "กรุณาเลือกรายการ สินค้า ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The copy is taken after every default entry has been added and before any user edit.
            // DataSet.Copy copies both the structure and the rows, so later changes to
            // FormLangDataSet leave this snapshot alone. EditFormLanguage passes the snapshot to
            // the editor.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        public void RefreshFormLanguage()
        {
            // The generic pass runs first. The mode-specific assignments below overwrite the
            // title, btOK and btCancel afterwards, so they take precedence. An iMode outside 0 to
            // 2 keeps whatever the generic pass set.
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            if (iMode == 0) // Add Mode
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                // The string indexer of this.Controls searches only the form's direct children, so
                // btOK and btCancel must sit directly on the form.
                this.Controls["btOK"].Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btCancel"].Text = m_strFormLangObjectText;

            }
            else if (iMode == 1) // Edit Mode
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btOK"].Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btCancel"].Text = m_strFormLangObjectText;

            }

            // This block is a separate if, not part of the chain above. Because iMode holds one
            // value, at most one of the three blocks runs.
            if (iMode == 2) // Edit Sell Price Mode
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditSellPriceMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditSellPriceMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btOK"].Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtCancelEditSellPriceMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Controls["btCancel"].Text = m_strFormLangObjectText;

            }

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllProductGroup", out m_strFormLangObjectText, out m_fFormLangFont);
            // Row 0 of the ProductGroup table gets the placeholder text. The table must already be
            // filled when this method runs, or Rows[0] throws.
            ProductGroupDataSet.Tables["ProductGroup"].Rows[0]["Name"] = m_strFormLangObjectText;

            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBrand", out m_strFormLangObjectText, out m_fFormLangFont);
            BrandDataSet.Tables["Brand"].Rows[0]["Name"] = m_strFormLangObjectText;

            // Runs last, so the profit figure is recomputed after the texts are reapplied.
            CalCulatePercentProfit();
        }

        /// <summary>
        /// Opens the editor with the shared myClass, the default snapshot and the language file
        /// name, and shows this form's Name as its detail. Only a DialogResult.OK result changes
        /// this form. Any other result leaves the current texts as they are.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fChildForm = new fFormLanguageEditor();

            fChildForm.myClass = myClass;
            fChildForm.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fChildForm.m_strFormLangFileName = m_strFormLangFileName;
            fChildForm.lbDetail.Text = this.Name;

            if (fChildForm.ShowDialog() == DialogResult.OK)
            {
                // Clears the old set's rows, then points the field at a copy of the editor's set,
                // so this form keeps no reference to the editor's DataSet.
                FormLangDataSet.Clear();
                FormLangDataSet = fChildForm.FormLangDataSet.Copy();

                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Must run only once per form instance. Adding a second table with the same name to a
        /// DataSet throws DuplicateNameException.
        /// </summary>
        public void InitialDataSet()
        {
            
            DataTable tableHotProductExceptBranch = new DataTable("HotProductExceptBranch");
            HotProductExceptBranchDataSet.Tables.Add(tableHotProductExceptBranch);
            
            DataColumn colBranchNumber = new DataColumn();
            colBranchNumber.DataType = System.Type.GetType("System.Int32");

            colBranchNumber.ColumnName = "BranchNumber";
            tableHotProductExceptBranch.Columns.Add(colBranchNumber);

            DataTable tableProductPicLarge = new DataTable("ProductPicLarge");
            ProductPicLargeDataSet.Tables.Add(tableProductPicLarge);

            // The colBranchNumber variable is reused here to build the Priority (Int32) and
            // PicLocation (String) columns of ProductPicLarge.
            colBranchNumber = new DataColumn();
            colBranchNumber.DataType = System.Type.GetType("System.Int32");
            colBranchNumber.ColumnName = "Priority";
            tableProductPicLarge.Columns.Add(colBranchNumber);

            colBranchNumber = new DataColumn();
            colBranchNumber.DataType = System.Type.GetType("System.String");
            colBranchNumber.ColumnName = "PicLocation";
            tableProductPicLarge.Columns.Add(colBranchNumber);

        }


        /// <summary>
        /// Returns one more than the largest PN in Product. If the table is empty, MAX returns NULL
        /// and the result stays 1. For example, a maximum PN of 41 gives 42. GetInt32 requires the
        /// PN column to be read as a 32-bit integer.
        /// </summary>
        private long GetThisPN()
        {
            long lThisPN = 1;

            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            myConnection.Open();

            myCommand.CommandText = "SELECT MAX(PN) FROM Product";
            SqlDataReader Result = myCommand.ExecuteReader();
            // The aggregate query returns a single row, so the loop body runs once.
            while (Result.Read())
            {
                if (!Result.IsDBNull(0))
                {
                    lThisPN = 1 + Result.GetInt32(0);
                }
            }
            Result.Close();
            myConnection.Close();

            return lThisPN;
        }

        /// <summary>
        /// Any character that CheckString rejects is swallowed by setting Handled. The Enter check
        /// runs regardless of that result, so Enter always moves focus to tbProductCode.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {	
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
	        {
                tbProductCode.Focus();
            }
        }


        /// <summary>
        /// Same filtering as tbName; here Enter moves focus on to cbProductGroup.
        /// </summary>
        private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbProductGroup.Focus();
            }
        }

        /// <summary>
        /// bCanSetNegativeSellPrice picks the validator, CheckMoney or CheckMoneyCanNegative. Each
        /// receives the key together with the box's current text, caret position and selection
        /// length. Enter moves focus along the chain tbPrice1, tbPrice2, tbPrice3, tbPrice4.
        /// </summary>
        private void tbPrice1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.bCanSetNegativeSellPrice)
		    {
                if (!myClass.CheckMoney(e.KeyChar, tbPrice1.Text, tbPrice1.SelectionStart, tbPrice1.SelectionLength))
			    {
				    e.Handled = true;
			    }
		    }
		    else
		    {
			    if (!myClass.CheckMoneyCanNegative(e.KeyChar, tbPrice1.Text, tbPrice1.SelectionStart, tbPrice1.SelectionLength))
			    {
				    e.Handled = true;
			    }
		    }
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbPrice2.Focus();
            }
        }

        /// <summary>
        /// Same validation as tbPrice1, applied to tbPrice2; Enter moves to tbPrice3.
        /// </summary>
        private void tbPrice2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.bCanSetNegativeSellPrice)
			{
                if (!myClass.CheckMoney(e.KeyChar, tbPrice2.Text, tbPrice2.SelectionStart, tbPrice2.SelectionLength))
				{
					e.Handled = true;
				}
			}
			else
			{
                if (!myClass.CheckMoneyCanNegative(e.KeyChar, tbPrice2.Text, tbPrice2.SelectionStart, tbPrice2.SelectionLength))
				{
					e.Handled = true;
				}
			}
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbPrice3.Focus();
            }
        }

        /// <summary>
        /// Same validation again for tbPrice3; Enter moves to tbPrice4.
        /// </summary>
        private void tbPrice3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.bCanSetNegativeSellPrice)
			{
                if (!myClass.CheckMoney(e.KeyChar, tbPrice3.Text, tbPrice3.SelectionStart, tbPrice3.SelectionLength))
				{
					e.Handled = true;
				}
			}
			else
			{
                if (!myClass.CheckMoneyCanNegative(e.KeyChar, tbPrice3.Text, tbPrice3.SelectionStart, tbPrice3.SelectionLength))
				{
					e.Handled = true;
				}
			}
			if (e.KeyChar == (char)Keys.Enter)
			{
				tbPrice4.Focus();
			}		}

        /// <summary>
        /// The Leave handlers only call a method without event arguments, so other code can apply
        /// the same formatting directly.
        /// </summary>
        private void tbPrice1_Leave(object sender, System.EventArgs e)
        {
            tbPrice1Leave();
        }

        /// <summary>
        /// Convert.ToDecimal parses the text using the current culture. Any failure, including an
        /// empty box, falls back to 0. For example, "abc" becomes 0 and "12.5" becomes 12.5 in a
        /// culture that uses "." as the decimal point. Either result is then written back in the
        /// format from GetDecimalPlacesFormatString.
        /// </summary>
        private void tbPrice1Leave()
        {
            decimal thisPrice = 0;
            try
            {
                thisPrice = System.Convert.ToDecimal(tbPrice1.Text);
            }
            catch
            {
                thisPrice = 0;
            }
            tbPrice1.Text = thisPrice.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbPrice2_Leave(object sender, System.EventArgs e)
        {
            tbPrice2Leave();
        }

        /// <summary>
        /// Same parse-or-zero-then-reformat step as tbPrice1Leave, applied to tbPrice2.
        /// </summary>
        private void tbPrice2Leave()
        {
            decimal thisPrice = 0;
            try
            {
                thisPrice = System.Convert.ToDecimal(tbPrice2.Text);
            }
            catch
            {
                thisPrice = 0;
            }
            tbPrice2.Text = thisPrice.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbPrice3_Leave(object sender, System.EventArgs e)
        {
            tbPrice3Leave();
        }

        /// <summary>
        /// Same parse-or-zero-then-reformat step, applied to tbPrice3.
        /// </summary>
        private void tbPrice3Leave()
        {
            decimal thisPrice = 0;
            try
            {
                thisPrice = System.Convert.ToDecimal(tbPrice3.Text);
            }
            catch
            {
                thisPrice = 0;
            }
            tbPrice3.Text = thisPrice.ToString(myClass.GetDecimalPlacesFormatString());
        }
	}
}
