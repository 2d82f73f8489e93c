/*
 * Handlers and helpers on the sell form that edit the charge percent, run the import and add-text
 * dialogs, lay out the sell logo, add service lines and log deleted lines to the database. Sale
 * lines are kept in two tables matched by Item number: SellDDataSet "SellD" holds the sale detail
 * and ProductDataSet "Product" holds the rows shown in the dtGProduct grid. Code that adds or
 * merges a line writes the same Item into both tables and then calls CalculateSumMoney to refresh
 * the totals. Per-line extra text lives in SellAddTextDataSet, also keyed by Item.
 */
using System;
using System.Drawing;
 using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
 
using System.Reflection;
using System.Collections.Generic;
using System.Data;
 using Janus.Windows.GridEX;
using System.Management;
 
using System.Text;

 
namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSell.
	/// </summary>
	public partial class fSell : System.Windows.Forms.Form
	{
		private void btEditLangPageFoodInvoice_Click(object sender, System.EventArgs e)
		{

			// The order matters: the editor's set is built and filled with the default language
			// first, copied as DefaultLangDataSet, and only then overlaid with the invoice file.
			// The copy therefore keeps the unmodified defaults for the editor to compare or revert
			// against.
			fLanguageEditor f = new fLanguageEditor();
			f.myClass = this.myClass;

			this.myClass.InitLangDataSet(f.LangDataSet);
			this.LoadDefaultLang(f.LangDataSet);

			f.DefaultLangDataSet = f.LangDataSet.Copy();
			this.myClass.LoadLangDataSetFromFile(f.LangDataSet,this.m_strLangPageFoodInvoiceFileName);
			f.m_strLangFileName = this.m_strLangPageFoodInvoiceFileName;
			f.lbDetail.Text = "Food Invoice";
			f.ShowDialog();
		}
		private void tbChargePercent_Enter(object sender, System.EventArgs e)
		{
			// Selecting all text on entry lets the first typed digit replace the whole value.
			tbChargePercent.SelectAll();
		}

		private void tbChargePercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// 0x2e is Keys.Delete. The code works out the text as it would be after the delete:
			// the selection is removed, or else the one character after the caret, or nothing at
			// the end. The key is blocked if that result is over 99.99. Example: with "9.99" and
			// the caret before the dot, deleting gives "999", which is over 99.99, so the key is
			// suppressed.
			if(e.KeyValue == 0x2e)
			{
				string s;

				if(tbChargePercent.SelectionLength>0)
					s=tbChargePercent.Text.Remove(tbChargePercent.SelectionStart,tbChargePercent.SelectionLength);
				else if(tbChargePercent.SelectionStart<tbChargePercent.Text.Length)
					s=tbChargePercent.Text.Remove(tbChargePercent.SelectionStart,1);
				else
					s=tbChargePercent.Text;

				if(s!="")
				{
					// Text that is not a number, such as ".", is not over the limit.
					if(decimal.TryParse(s,out decimal d)&&d>(decimal)99.99)
						e.Handled = true;
				}
			}			
		}

		private void tbChargePercent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckPercent decides from the key, current text and selection whether the typed
			// character is allowed. Enter is still checked here, and the focus move below runs
			// whether or not the key was marked handled.
			if(!myClass.CheckPercent(e.KeyChar,tbChargePercent.Text,tbChargePercent.SelectionStart,tbChargePercent.SelectionLength))
				e.Handled=true;
	
			if(e.KeyChar=='\r')
			{
				// Enter moves to the line discount box when it is enabled, otherwise back to the
				// product input box.
				if(tbDCPercent.Enabled==true)
					tbDCPercent.Focus();
				else
					tbAutoInput.Focus();
			}
		}
		private void tbChargePercent_Leave(object sender, System.EventArgs e)
		{
			tbChargePercentLeave();
		}

		/// <summary>
		/// Normalises the charge percent when the box is left. Text that Convert.ToDecimal rejects
		/// becomes 0, and the value is rewritten with the shared decimal-places format, so "abc"
		/// becomes a formatted zero. Rewriting the text raises TextChanged, which recalculates the
		/// totals.
		/// </summary>
		void tbChargePercentLeave()
		{
			decimal TempDecimal = 0;

			try
			{
				TempDecimal = System.Convert.ToDecimal(tbChargePercent.Text);
			}
			catch
			{
				TempDecimal = 0;
			}

			tbChargePercent.Text = TempDecimal.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbChargePercent_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit, including the reformat on leave, recomputes the sale totals.
			CalculateSumMoney();
		}

		private void cbOfficer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				// Enter on the officer box jumps to the third detail tab and its payment-term
				// field.
				tabControl1.SelectedTab = tpDetail3;
				tbTermOfPayment.Focus();
			}
		}


		private void fSell_Activated(object sender, System.EventArgs e)
		{
			// Only display mode 3 refreshes the customer display on activation. It shows the
			// welcome text with the current total, parsed from the total label after commas are
			// cut, and rebinds the display grid to this form's product table.
			if(myClass.m_iCustomerDisplayMode == 3)
			{
				if(myClass.m_fCustomerDisplayForm != null)
				{
					myClass.ShowCustomerDisplay(0,myClass.strCustomerDisplayWelcomeText ,"",0,0,
						System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),0,0);
					myClass.m_fCustomerDisplayForm.ProductDataSet = ProductDataSet;
					myClass.m_fCustomerDisplayForm.BindingProductDataSetToGrid();
				}
			}
		}

		/// <summary>
		/// Copies the total price text to the customer display label after picking a font that fits
		/// 90% of that label's width and its full height, capped at the display's maximum
		/// total-price font size. Any exception during measuring or assigning is swallowed, so the
		/// display keeps its previous text.
		/// </summary>
		private void ShowTotalPriceOnSecondaryScreen()
		{
			if(myClass.m_fCustomerDisplayForm != null)
			{
				try
				{
					System.Drawing.Graphics gr;
					System.Drawing.Font fNew;
					
					gr = myClass.m_fCustomerDisplayForm.lbTotalPrice.CreateGraphics();
					fNew = myClass.GetFitFontSize(gr,(float)myClass.m_fCustomerDisplayForm.lbTotalPrice.Width*(float)0.9,(float)myClass.m_fCustomerDisplayForm.lbTotalPrice.Height,this.lbTotalPrice.Text,myClass.m_fCustomerDisplayForm.lbTotalPrice.Font,myClass.m_fCustomerDisplayForm.m_fMaxFontSizeTotalPrice);

					myClass.m_fCustomerDisplayForm.lbTotalPrice.Font = fNew;
					myClass.m_fCustomerDisplayForm.lbTotalPrice.Text = this.lbTotalPrice.Text;

				}
				catch
				{
				}
			}
		}

		private void btImport_Click(object sender, System.EventArgs e)
		{
			
			fSellImportSelect f = new fSellImportSelect();

			long lImportType = 0;


			f.myClass = this.myClass;

			// The selection dialog reports the import kind: 0 imports from Excel and 1 from
			// mobile; any other value, or a cancelled dialog, does nothing.
			if(f.ShowDialog() == DialogResult.OK)
			{
				lImportType = f.m_lImportType;

				if(lImportType == 0)
				{
					ImportFromExcel();
				}
				else if(lImportType == 1)
				{
					ImportFromMobile();
				}
			}


		}

		/// <summary>
		/// Opens the Excel import form with this form as fParent and hands it the login, customer,
		/// pricing and stock settings it needs. SellDDataSet is passed as the same DataSet object,
		/// so lines added by the import land in this form's sale tables.
		/// </summary>
		private void ImportFromExcel()
		{
			fSellAddFromExcelFile f = new fSellAddFromExcelFile();
			
					
			f.fParent = this;
			f.lLoginONumber = this.lLoginONumber;
			f.myClass = this.myClass;
			f.iSellUseLastSellPrice = this.iSellUseLastSellPrice;
			f.SellDDataSet = this.SellDDataSet;
			f.lCustomerNumber = this.lCustomerNumber;

			f.iCalculateAccurateSumPriceLine = this.iCalculateAccurateSumPriceLine;
			f.iSellShowNumStock = this.iSellShowNumStock;
			f.m_lMemberLevel = this.m_lMemberLevel;

			
			f.ShowDialog();

			// Totals, serial numbers and expiry columns are refreshed only when the import left at
			// least one line in the grid.
			if(dtGProduct.RowCount>0)
			{
				CalculateSumMoney();
				
				ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
				ShowExpire((int)Def.ShowSerialNumberType.Show);
			}

			tbAutoInput.Focus();
		}

		/// <summary>
		/// Same flow as the Excel import, but through the inventory-count form; it gets the same
		/// shared state and the same refresh afterwards.
		/// </summary>
		private void ImportFromMobile()
		{
			fInventoryCountSell f = new fInventoryCountSell();
					
			f.fParent = this;
			f.lLoginONumber = this.lLoginONumber;
			f.myClass = this.myClass;
			f.iSellUseLastSellPrice = this.iSellUseLastSellPrice;
			f.SellDDataSet = this.SellDDataSet;
			f.lCustomerNumber = this.lCustomerNumber;

			f.iCalculateAccurateSumPriceLine = this.iCalculateAccurateSumPriceLine;
			f.iSellShowNumStock = this.iSellShowNumStock;
			f.m_lMemberLevel = this.m_lMemberLevel;

			
			f.ShowDialog();

			if(dtGProduct.RowCount>0)
			{
				CalculateSumMoney();
				
				ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
				ShowExpire((int)Def.ShowSerialNumberType.Show);
			}

			tbAutoInput.Focus();
		}

		private void ctAddText_Click(object sender, System.EventArgs e)
		{
			ctAddTextClick();
		}

		/// <summary>
		/// Opens the extra-text panel for the current grid line. The checks run in order, and the
		/// first one that fails sets the message: the grid must have at least one line, and the
		/// current line must not be Type 1.
		/// </summary>
		private void ctAddTextClick()
		{
			bool bOk = true;
			string strErrorMessage = "";
			long Type = 0;


			if(bOk)
			{
				if(dtGProduct.RowCount == 0)
				{
					bOk = false;

					strErrorMessage = "กรุณาเพิ่มรายการขายอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม Add Text !"; 
				}
			}
			
			if(bOk)
			{
				Type = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value);
				if(Type == 1)
				{
					bOk = false;
					strErrorMessage = "ไม่สามารถเพิ่มข้อความพิเศษในรายการที่เป็นสินค้าชุดได้ !";
				}
			}

			if(bOk)
			{
				pnAddText.Visible = true;
				tbAddText.Focus();

			}
			
			if(!bOk)
			{
				MessageBox.Show(strErrorMessage,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Loads the stored extra text of the current line into tbAddText. The flag is cleared
		/// first so that setting the text does not run tbAddText_TextChanged and write the value
		/// straight back. The panel stays visible only for Type 0 or 2 lines that already have
		/// stored text; an empty grid or any other type hides it.
		/// </summary>
		void ShowAddText()
		{
			long Item = 0;
			long Type = 0;
			
			DataRow [] MyRow = null;

			
			m_bDotbAddText_TextChanged = false;

			tbAddText.Text = "";

			if(dtGProduct.RowCount> 0)
			{
				Type = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value);
				if(Type == 0 || Type == 2)
				{
					Item = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
					// SellAddText holds at most the first match used here, looked up by the line's
					// Item number.
					MyRow = SellAddTextDataSet.Tables["SellAddText"].Select("Item = " + Item.ToString());
						
					if(MyRow.Length > 0)
					{
						tbAddText.Text = System.Convert.ToString(MyRow[0]["AddText"]).TrimEnd();
						pnAddText.Visible = true;
					}
					else
						pnAddText.Visible = false;
				}
				else
				{
					pnAddText.Visible = false;
				}
			}
			else
			{
				pnAddText.Visible = false;
			}

			// Re-enabled only after the load, so that from now on user typing updates the table.
			m_bDotbAddText_TextChanged = true;
		}

		/// <summary>
		/// Keeps SellAddText in step with the box for the current grid line: an existing row is
		/// updated, or deleted when the trimmed text is empty, and a new row is added only for
		/// non-empty text. Example: typing "hot " stores "hot", and clearing the box removes the
		/// row.
		/// </summary>
		private void tbAddText_TextChanged(object sender, System.EventArgs e)
		{
			if(m_bDotbAddText_TextChanged)
			{
				long Item = 0;
			
				DataRow [] MyRow = null ;
				DataRow NewRow = null;



				Item = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);

				MyRow = SellAddTextDataSet.Tables["SellAddText"].Select("Item = " + Item.ToString());
						
				if(MyRow.Length > 0)
				{
					if(tbAddText.Text.TrimEnd() == "")
					{
						MyRow[0].Delete();
						// AcceptChanges after Delete drops the row from the table instead of
						// leaving it in the Deleted state, so later Select calls by Item no longer
						// see it.
						SellAddTextDataSet.Tables["SellAddText"].AcceptChanges();
					}
					else
						MyRow[0]["AddText"] = tbAddText.Text.TrimEnd();
				}
				else
				{
					if(tbAddText.Text.TrimEnd() != "")
					{
						NewRow = SellAddTextDataSet.Tables["SellAddText"].NewRow();
						NewRow["Item"] = Item;
						NewRow["AddText"] = tbAddText.Text.TrimEnd();

						SellAddTextDataSet.Tables["SellAddText"].Rows.Add(NewRow);
					}
				}

			}
		}

		/// <summary>
		/// Shows the sell logo beside the header label and only when that label is visible. An
		/// image file that is missing or cannot be loaded ends the method quietly, leaving the
		/// picture box as it was.
		/// </summary>
		void ShowLogoSell()
		{
			System.Drawing.Image FileImage = null ;
			bool bOk = true;
			

			if(bOk )
			{
				if(lbHeadDetail.Visible==false)
					bOk = false;
			}

			if(bOk)
			{
				try{
					FileImage = System.Drawing.Image.FromFile(myClass.ZenviTraPath + myClass.m_strLogoSellImageName);
				}
				catch
				{
					bOk = false;
				}
			}
			
			if(bOk)
			{
				if(FileImage!=null)
				{
					// In touch-screen mode the logo frame is reset to the header's top and height,
					// and iFX, iFW, iFH and iFRatio are recaptured from the picture box. In other
					// modes the frame values already stored in those fields are used.
					if(myClass.bSellTouchScreen == true)
					{
						pbLogoSell.Top = lbHeadDetail.Top;
						pbLogoSell.Height = lbHeadDetail.Height;

						iFX = pbLogoSell.Location.X;
						iFW = pbLogoSell.Width;
						iFH = pbLogoSell.Height;
						iFRatio = (double)iFW/(double)iFH;
					}
					int FileW = FileImage.Width;
					int FileH = FileImage.Height;
					double FileRatio = (double)FileW/(double)FileH;

					// The image is scaled to fit the frame while keeping its aspect ratio.
					// Example: a 200x100 frame (ratio 2.0) and a 400x100 image (ratio 4.0) give
					// width 200 and height 50. A taller image fills the frame height and gets its
					// width scaled instead.
					if(iFRatio<=FileRatio)
					{
						pbLogoSell.Width = this.iFW;
						pbLogoSell.Height = (int)((double)FileH*(double)iFW/FileW);
						pbLogoSell.Location = new Point(iFX,pbLogoSell.Location.Y);
						
					}
					else
					{
						pbLogoSell.Width = (int)((double)FileW*(double)iFH/FileH);
						pbLogoSell.Height = this.iFH;
						pbLogoSell.Location = new Point(this.iFX + (int)((this.iFW - pbLogoSell.Width)/2),pbLogoSell.Location.Y);
					}
					
				
					// This puts the box back at iFX, which replaces the horizontal centring worked
					// out in the else branch above.
					pbLogoSell.Left = iFX;

					// A logo shorter than the header is centred vertically: with a 100-pixel
					// header and a 50-pixel logo, Top moves down by 25.
					if(pbLogoSell.Height < lbHeadDetail.Height)
					{
						pbLogoSell.Top = lbHeadDetail.Top + ((lbHeadDetail.Height-pbLogoSell.Height)/2);
					}
					
					pbLogoSell.Image = FileImage;

					pbLogoSell.Visible = true;

					// The header label is shrunk so that it spans from the logo's right edge to
					// the right edge of dtGProductSet.
					lbHeadDetail.Width = dtGProductSet.Right - pbLogoSell.Right;
					lbHeadDetail.Left = pbLogoSell.Right;
				}
				else
					ClearPicture();
			}
		}

		/// <summary>
		/// Removes the logo and puts the picture box back at the stored frame position and size.
		/// </summary>
		void ClearPicture()
		{
			pbLogoSell.Image = null;
			pbLogoSell.Location = new Point(this.iFX,pbLogoSell.Location.Y);
			
			pbLogoSell.Width = this.iFW;
			pbLogoSell.Height = this.iFH;
		}

		/// <summary>
		/// Adds a service, selected by SVN, to the sale, or merges it into an existing line,
		/// depending on iSellSumSameBarcode. The quantity comes from tbNumber. The return
		/// convention is inverted: a successful add ends with false and an empty ErrorMessage,
		/// while a real failure returns false with a message. A reader of the result must check the
		/// message as well as the flag.
		/// </summary>
		bool AddSVNToPreSellD(long SVNIn, out string ErrorMessage)
		{
			SqlConnection SQLConn = new SqlConnection(myClass.ConnectionString);
			SqlCommand SQLComm = SQLConn.CreateCommand();
			SqlDataReader SQLReader;
			
			DateTime dtSellDT = System.DateTime.Now;
			
			long SVN = 0;
			
			int intColIndex = 1;
			
			decimal Number = 0;
			string strName = "";
			decimal SellPrice1_1 = 0;
			decimal SellPrice1_2 = 0;
			decimal SellPrice1_3 = 0;
			decimal SellPrice1_4 = 0;
			decimal SellPrice1_5 = 0;

			long GateID = 0;

			decimal SellPrice=0;
			decimal SumPrice =0;
			
			DataRow [] MyRow = null;
			decimal Discount2 = 0;
			decimal Price = 0;
			decimal Num_1 = 0;

			bool bOk = true;

			decimal SellNumber = 0;
			int intTemp = 0;
			long SelectedItem = 0;
            
			bool Active =false;

			decimal PriceBD = 0;
			decimal DiscountCash = 0;
			string strDiscount2String = DiscountCash.ToString(myClass.GetDecimalPlacesFormatString());

			bool VatStatus = true;
			long GroupID = 0;
			

			SVN = SVNIn;

			SellNumber = System.Convert.ToDecimal(tbNumber.Text);

			ErrorMessage = "";
			
			SQLConn.Open();

			// The next line number is one more than the highest Item in SellD, or 1 when there are
			// no lines: Items 1, 2 and 3 give 4.
			MyRow = SellDDataSet.Tables["SellD"].Select("","Item DESC");

			intColIndex = 1;

			if(MyRow.Length > 0)
				intColIndex = 1 + System.Convert.ToInt32(MyRow[0]["Item"]);

			SQLComm.CommandText = "SELECT RTRIM(Service.Name) AS 'Name'," +
				"Service.Price1," +
				"Service.Price2," +
				"Service.Price3," +
				"Service.Price4," +
				"Service.Price5," +
				"Service.GroupID," +
				"Service.GateID " +
				"FROM " +
				"Service WHERE " +
				"Service.SVN = " + SVN.ToString();

			SQLReader = SQLComm.ExecuteReader();

			// If no Service row matches SVN, the name stays empty, the prices stay zero and
			// GroupID stays 0; the steps below still run with those values. A null GateID is read
			// as 0, which later leaves the row's GateID unset.
			if(SQLReader.Read()==true)
			{
				intTemp = SQLReader.GetOrdinal("Name");
				strName=SQLReader.GetString(intTemp).TrimEnd();
				intTemp = SQLReader.GetOrdinal("Price1");
				SellPrice1_1=SQLReader.GetDecimal(intTemp);
				intTemp = SQLReader.GetOrdinal("Price2");
				SellPrice1_2=SQLReader.GetDecimal(intTemp);
				intTemp = SQLReader.GetOrdinal("Price3");
				SellPrice1_3=SQLReader.GetDecimal(intTemp);
				intTemp = SQLReader.GetOrdinal("Price4");
				SellPrice1_4=SQLReader.GetDecimal(intTemp);
				intTemp = SQLReader.GetOrdinal("Price5");
				SellPrice1_5=SQLReader.GetDecimal(intTemp);


				intTemp = SQLReader.GetOrdinal("GroupID");
				GroupID =SQLReader.GetInt32(intTemp);


				intTemp = SQLReader.GetOrdinal("GateID");
				if(!SQLReader.IsDBNull(intTemp))
					GateID =SQLReader.GetInt32(intTemp);
				else
					GateID = 0;
				

			}

			SQLReader.Close();


			if(bOk)
			{
				// Services are sold only in whole numbers, so a quantity such as 1.5 stops the add
				// with a message.
				if(myClass.IsInteger(SellNumber)==false)
				{
					bOk = false;
					ErrorMessage = "บริการไม่สามารถขายเป็น ทศนิยมได้\n" +
						"กรุณาป้อนเป็นจำนวนเต็มแล้วทำรายการใหม่ !";
				}

			}
			
			if(bOk)
			{
				SelectedItem = 0;
				
				// Mode 0 merges only with the line just before the new one. It reads grid row
				// intColIndex-2 and expects the grid order to match the Item numbers, and it
				// matches on the same name and Type 2. Mode 2 searches all of SellD for a
				// top-level (SItem 0) service line with the same text and no FixValue. Any other
				// mode always adds a new line.
				if(iSellSumSameBarcode == 0)
				{
					if(intColIndex > 1)
					{
						if(System.Convert.ToString(dtGProduct.GetRow(intColIndex-2).Cells["Name"].Value).TrimEnd() == strName &&
							System.Convert.ToInt32(dtGProduct.GetRow(intColIndex-2).Cells["Type"].Value) == 2
							)
							SelectedItem = intColIndex - 1;
					}

				}
				else if(iSellSumSameBarcode == 2)
				{
					// Quotes in the name are doubled so the DataTable filter expression stays well
					// formed.
					MyRow = SellDDataSet.Tables["SellD"].Select("LineText = '" + strName.Replace("'","''") + "' AND Type = 2 AND SItem = 0 AND FixValue IS NULL");
					if(MyRow.Length > 0)
					{
						SelectedItem = System.Convert.ToInt32(MyRow[0]["Item"]);
					}
				}

				if(SelectedItem > 0)
				{
					MyRow = SellDDataSet.Tables["SellD"].Select("Item=" + SelectedItem.ToString());

					if(MyRow.Length > 0)
					{
						Number = System.Convert.ToDecimal(MyRow[0]["Number"]);
						Number = Number + SellNumber;

						PriceBD = System.Convert.ToDecimal(MyRow[0]["PriceBD"]);
						strDiscount2String = System.Convert.ToString(MyRow[0]["DiscountPString"]).TrimEnd();
						Discount2 = myClass.GetRealDiscountPercentFromString(strDiscount2String);
						DiscountCash = System.Convert.ToDecimal(MyRow[0]["DiscountCash"]);

						// On a merge, the unit price is rebuilt from the line's own list price and
						// discounts: PriceBD 100 with a 10% discount and 5 cash discount gives 85,
						// and quantity 2+1 gives a SumPrice of 255.
						Price = PriceBD * ((100-Discount2)/100) - DiscountCash;

						// When iCalculateAccurateSumPriceLine is 0, the unit price is rounded to
						// the display decimals before it is multiplied; otherwise only the line
						// sum is rounded. With two decimals, a price of 10.004 times 3 gives 30.00
						// when rounded first and 30.01 when accurate.
						if(iCalculateAccurateSumPriceLine == 0)
							Price = System.Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));

						SumPrice = Price * Number;
						SumPrice = System.Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

						Price = System.Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));

						MyRow[0]["Number"] = Number;
						MyRow[0]["SumPrice"] = SumPrice;

						// The Product row with the same Item must exist too. If it is missing, the
						// merge is reported as an error even though SellD has already been
						// updated.
						MyRow = ProductDataSet.Tables["Product"].Select("Item=" + SelectedItem.ToString());

						if(MyRow.Length > 0)
						{
							MyRow[0]["Number"] = Number;
							MyRow[0]["Price"] = Price;
							MyRow[0]["SumPrice"] = SumPrice;
						}
						else
						{
							bOk = false;
							ErrorMessage = "Error Missing Item = " + SelectedItem.ToString() + " In ProductDataSet";
						}
					}
					else
					{
						bOk = false;
						ErrorMessage = "Error Missing Item = " + SelectedItem.ToString() + " In SellDDataSet";
					}
				}
				else
				{
					// The price level follows cbPriceType, indexes 0 to 4 for Price1 to Price5.
					// Any other index leaves SellPrice at 0.
					if(this.cbPriceType.SelectedIndex == 0)
						SellPrice=SellPrice1_1;
					else if(this.cbPriceType.SelectedIndex == 1)
						SellPrice=SellPrice1_2;
					else if(this.cbPriceType.SelectedIndex == 2)
						SellPrice=SellPrice1_3;
					else if(this.cbPriceType.SelectedIndex == 3)
						SellPrice=SellPrice1_4;
					else if(this.cbPriceType.SelectedIndex == 4)
						SellPrice=SellPrice1_5;
					
					// strDiscount2String still holds the formatted zero cash discount set at the
					// start, so a new service line starts from that string and not from a per-line
					// discount.
					Discount2 = myClass.GetRealDiscountPercentFromString(strDiscount2String);

					Price = SellPrice * ((100-Discount2)/100) ;

					if(iCalculateAccurateSumPriceLine == 0)
						Price = System.Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));

					SumPrice = Price * SellNumber;
					SumPrice = System.Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

					Price = System.Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));

					PriceBD = SellPrice;
					DiscountCash = 0;

					DataRow DataRowTemp1 = null;
					
					// A new line is written to SellD and then to Product with the same Item, Type
					// 2 (service), PN -1 and empty codes. Stock, minimum and point fields are set
					// to neutral values because a service has no stock.
					DataRowTemp1 = SellDDataSet.Tables["SellD"].NewRow();

					DataRowTemp1["Type"] = 2;
					DataRowTemp1["Item"] = intColIndex;
					DataRowTemp1["SItem"] = 0;
					DataRowTemp1["LineText"] = strName;
					DataRowTemp1["PN"] = -1;
					DataRowTemp1["ProductCode"] = "";
					DataRowTemp1["Barcode"] = "";
					DataRowTemp1["Number"] = SellNumber;
					DataRowTemp1["LUnit"] = "";
					DataRowTemp1["NumSPerLUnit"] = 1;
					DataRowTemp1["PriceBD"] = PriceBD;
					DataRowTemp1["DiscountCash"] = 0;
					Num_1 = 0;
					DataRowTemp1["DiscountPString"] = Num_1.ToString(myClass.GetDecimalPlacesFormatString());
					DataRowTemp1["DiscountP"] = 0;
					DataRowTemp1["Price"] = Price;
					DataRowTemp1["SumPrice"] = SumPrice;

					DataRowTemp1["SellPrice"] = SellPrice;

					DataRowTemp1["NumStock"] = 0;
					DataRowTemp1["NumStockNS"] = 0;
					DataRowTemp1["NumStockS"] = 0;
					DataRowTemp1["AllowDecimal"] = false;
					DataRowTemp1["ProductGroupID"] = GroupID;
					DataRowTemp1["BrandID"] = 0;
					DataRowTemp1["ActiveMin"] = false;
					DataRowTemp1["MinNumber"] = 0;
					DataRowTemp1["CanCollectPoint"] = false;
					DataRowTemp1["PointPerSUnit"] = 0;

					DataRowTemp1["VatStatus"] = VatStatus;

					if(GateID > 0)
						DataRowTemp1["GateID"] = GateID;

					SellDDataSet.Tables["SellD"].Rows.Add(DataRowTemp1);

					DataRowTemp1 = ProductDataSet.Tables["Product"].NewRow();

					DataRowTemp1["Type"] = 2;
					DataRowTemp1["Item"] = intColIndex;
					DataRowTemp1["PN"] = -1;
					DataRowTemp1["ProductCode"] = "";
					DataRowTemp1["Barcode"] = "";
					DataRowTemp1["Name"] = strName;
					DataRowTemp1["ProductColorName"] = "";
					DataRowTemp1["ProductSizeName"] = "";
					DataRowTemp1["Number"] = SellNumber;
					DataRowTemp1["LUnit"] = "";
					DataRowTemp1["NumSPerLUnit"] = 1;
					DataRowTemp1["PriceBD"] = PriceBD;
					DataRowTemp1["DiscountCash"] = 0;
					Num_1 = 0;
					DataRowTemp1["DiscountPString"] = Num_1.ToString(myClass.GetDecimalPlacesFormatString());
					DataRowTemp1["DiscountP"] = 0;
					DataRowTemp1["Price"] = Price;
					DataRowTemp1["SumPrice"] = SumPrice;
					DataRowTemp1["SellPrice"] = SellPrice;
					DataRowTemp1["NumStock"] = 0;
					DataRowTemp1["NumStockNS"] = 0;
					DataRowTemp1["NumStockS"] = 0;
					DataRowTemp1["AllowDecimal"] = false;
					DataRowTemp1["ActiveMin"] = Active;
					DataRowTemp1["MinNumber"] = 0;
					DataRowTemp1["CanCollectPoint"] = false;
					DataRowTemp1["PointPerSUnit"] = 0;
					DataRowTemp1["Price1"] = 0;
					DataRowTemp1["Price2"] = 0;
					DataRowTemp1["Price3"] = 0;
					DataRowTemp1["Price4"] = 0;
					DataRowTemp1["Price5"] = 0;
					DataRowTemp1["MinPrice"] = 0;
					DataRowTemp1["NumPrice2"] = 0;
					DataRowTemp1["NumPrice3"] = 0;
					DataRowTemp1["NumPrice4"] = 0;
					DataRowTemp1["NumPrice5"] = 0;
					DataRowTemp1["CustomerPrice"] = -1;
					DataRowTemp1["VatStatus"] = VatStatus;

					ProductDataSet.Tables["Product"].Rows.Add(DataRowTemp1);

					dtGProduct.AutoSizeColumns();
					// Moves the grid cursor to the newly added last row.
					dtGProduct.Row = dtGProduct.RowCount - 1;

					lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
				}

				dtGProduct.AutoSizeColumns();

				// After a merge or an add, the last-input label and the totals are refreshed. The
				// quantity and line discount boxes are reset to 1 and 0 for the next entry, and
				// the customer display shows the line in mode 1.
				if(bOk)
				{
					lbLastInputItem.Text = "เพิ่มบริการโดยเลือกจาก Hot Product : " + strName + " x " + SellNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

					CalculateSumMoney();
					
					Num_1 = 1;
					tbNumber.Text = Num_1.ToString(myClass.GetDecimalPlacesFormatString());

					Num_1 = 0;
					tbDCPercentLine.Text =  Num_1.ToString(myClass.GetDecimalPlacesFormatString());

					tbAutoInput.Text = "";
					// Success is signalled as false with an empty message; see the method comment.
					bOk = false;
					ErrorMessage = "";

					myClass.ShowCustomerDisplay(1,strName ,"",SellNumber,Price,
						System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),SumPrice,1);
				}

			}

			SQLConn.Close();

			return bOk;
		}

		/// <summary>
		/// Logs a sale line, read from a grid row, to the SellDeleteItem table together with the
		/// officer number. Any failure to open, read the next ID or insert shows the error and
		/// closes the whole sell form.
		/// </summary>
		void SaveDeleteItem(GridEXRow GridEXRowIn, long OfficerNumberIn)
		{
			SqlConnection SQLConn = new SqlConnection(myClass.ConnectionString);
			SqlCommand SQLComm = SQLConn.CreateCommand();

			bool bOk = true;
			string ErrorMessage = "";

			long Type = 0;
			long Item = 0;
			long PN = 0;
			string Name = "";
			decimal Number = 0;

			string LUnit = "";
			decimal NumSPerLUnit = 0;

			decimal PriceBD =0;
			decimal DiscountCash =  0 ;
			string DiscountPString = "";
			decimal DiscountP = 0;
			decimal Price = 0;
			decimal SumPrice = 0;

			long ID = 0;


			SqlDataReader SQLReader = null ;

			this.Cursor = Cursors.WaitCursor;

			Type = System.Convert.ToInt32(GridEXRowIn.Cells["Type"].Value);
			Item = System.Convert.ToInt32(GridEXRowIn.Cells["Item"].Value);
			PN = System.Convert.ToInt32(GridEXRowIn.Cells["PN"].Value);
			// The name is read only for Type above 0; other lines keep an empty name and are
			// stored with a NULL LineText.
			if(Type > 0)
				Name = System.Convert.ToString(GridEXRowIn.Cells["Name"].Value).TrimEnd();
			Number = System.Convert.ToDecimal(GridEXRowIn.Cells["Number"].Value);
					
			LUnit = System.Convert.ToString(GridEXRowIn.Cells["LUnit"].Value).TrimEnd();
			NumSPerLUnit = System.Convert.ToDecimal(GridEXRowIn.Cells["NumSPerLUnit"].Value);

			PriceBD = System.Convert.ToDecimal(GridEXRowIn.Cells["PriceBD"].Value);
			DiscountCash = System.Convert.ToDecimal(GridEXRowIn.Cells["DiscountCash"].Value);
			DiscountPString = System.Convert.ToString(GridEXRowIn.Cells["DiscountPString"].Value).TrimEnd();
			DiscountP = System.Convert.ToDecimal(GridEXRowIn.Cells["DiscountP"].Value);
			Price = System.Convert.ToDecimal(GridEXRowIn.Cells["Price"].Value);
			SumPrice = System.Convert.ToDecimal(GridEXRowIn.Cells["SumPrice"].Value);

			if(bOk)
			{
				try{
					SQLConn.Open();
				}
				catch(Exception Er)
				{
					bOk = false;
					ErrorMessage = Er.Message;
				}
			}
			
			if(bOk)
			{
				try{
					ID = 0;
					// IDs are numbered per branch: the next ID is the branch's highest ID plus
					// one, and 1 when the branch has no rows yet (MAX gives NULL).
					SQLComm.CommandText = "SELECT MAX(SellDeleteItem.ID) " +
						"FROM SellDeleteItem " +
						"WHERE SellDeleteItem.BranchNumber = " + myClass.BranchNumber.ToString() ;

					SQLReader = SQLComm.ExecuteReader();

					if(SQLReader.Read())
						if(!SQLReader.IsDBNull(0))
							ID = SQLReader.GetInt32(0);

					SQLReader.Close();

					ID ++;
					
				}
				catch(Exception Er)
				{
					bOk = false;
					ErrorMessage = Er.Message;
				}
			}
			

			if(bOk)
			{
				try
				{
					SQLComm.CommandText = "INSERT INTO SellDeleteItem(" +
						"BranchNumber," +
						"ID," +
						"ClientNumber," +
						"SellStartTime," +

						"Type," +
						"Item," +
						"LineText," +
						"PN," +
						"Number," +
						"LUnit," +
						"NumSPerLUnit," +
						"PriceBD," +
						"DiscountCash," +
						"DiscountPString," +
						"DiscountP," +
						"Price," +

						"SumPrice," +
						"OfficerNumber," +
						"CTime)" +

						" VALUES(" +
						myClass.BranchNumber.ToString() + "," +
						ID.ToString() + "," +
						myClass.m_lClientNumber.ToString() + "," +
						"'" + this.m_dtSellStartTime.Month.ToString() + "-" + this.m_dtSellStartTime.Day.ToString() + "-" + this.m_dtSellStartTime.Year.ToString() + 
						" " + this.m_dtSellStartTime.Hour.ToString() + ":" + this.m_dtSellStartTime.Minute.ToString()+ ":" + this.m_dtSellStartTime.Second.ToString()+ "." + this.m_dtSellStartTime.Millisecond.ToString() + "'" + "," + 

						Type.ToString() + "," +
						Item.ToString() ;
					
					// The text fields LineText, LUnit and DiscountPString are sent as parameters;
					// the numbers are formatted into the SQL with the shared decimal-places
					// format.
					if(Name !="")
					{
						SQLComm.CommandText = SQLComm.CommandText + ",@LineText" ;
						SQLComm.Parameters.AddWithValue("@LineText", Name);
					}
					else
						SQLComm.CommandText = SQLComm.CommandText + ",NULL" ;

					SQLComm.CommandText = SQLComm.CommandText + 
						"," + PN.ToString() + "," +
						Number.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
						"@LUnit," +
						NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
						PriceBD.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
						DiscountCash.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
						"@DiscountPString," +
						DiscountP.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
						Price.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
						SumPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
						OfficerNumberIn.ToString() +

						"," +
						"GETDATE())";

					SQLComm.Parameters.AddWithValue("@LUnit", LUnit);
					SQLComm.Parameters.AddWithValue("@DiscountPString", DiscountPString);

					SQLComm.ExecuteNonQuery();

				}
				catch(Exception Er)
				{
					bOk = false;
					ErrorMessage = Er.Message;
				}

			}

			SQLConn.Close();

			// The cursor is restored before any error box, so the dialog is not shown under a wait
			// cursor.
			this.Cursor = Cursors.Default;

			if(!bOk)
			{
				MessageBox.Show(ErrorMessage,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);

				this.Close();
			}


		}

		/// <summary>
		/// Adds the table's ordered dishes from TableFoodProductDataSet to the sale, then
		/// recalculates and focuses the grid if any lines exist. The connection opened here is not
		/// passed to the per-line calls; a failed open skips the loading and shows the error.
		/// </summary>
		void LoadTableFoodCheckSeparateData()
		{
			SqlConnection SQLConn = new SqlConnection(myClass.ConnectionString);
			SqlCommand SQLComm = SQLConn.CreateCommand();		

			DateTime dt = System.DateTime.Now;

			// bOk chains the table-food steps: a failed open skips loading, and a line that fails
			// with a message stops the loop over the remaining dishes and shows that message.
			bool bOk = true;
			string ErrorMessage = "";

			long PN = 0;
			long PSN = 0;
			decimal NumSell = 0;


			this.Cursor = Cursors.WaitCursor;

			if(bOk)
			{
				try{
					SQLConn.Open();
				}
				catch(Exception Er)
				{
					bOk = false;
					ErrorMessage = Er.Message;
				}
			}

			if(bOk)
			{
				// Customer data is loaded before any dish is added.
				GetCustomerData(lCustomerNumber);

				for(int Loop=0; Loop<TableFoodProductDataSet.Tables["Product"].Rows.Count && bOk;Loop++)
				{
					PN = System.Convert.ToInt32(TableFoodProductDataSet.Tables["Product"].Rows[Loop]["PN"]);
					PSN = System.Convert.ToInt32(TableFoodProductDataSet.Tables["Product"].Rows[Loop]["PSN"]);

					NumSell = System.Convert.ToDecimal(TableFoodProductDataSet.Tables["Product"].Rows[Loop]["NumSell"]);

					// Rows with NumSell of 0 or less are skipped. A product number (PN) takes
					// precedence over PSN, and rows where both are 0 or less are ignored.
					if(NumSell > 0)
					{
						if(PN > 0)
						{
							bOk  = AddPNToPreSellD(PN,NumSell,out ErrorMessage);

							// False with an empty message is the add methods' success signal, so
							// it is turned back into true to keep the loop going.
							if(!bOk && ErrorMessage == "")
								bOk = true;
						}
						else if(PSN > 0)
						{

							bOk  = AddPSNToPreSellD(PSN,NumSell,out ErrorMessage);

							if(!bOk && ErrorMessage == "")
								bOk = true;

						}
					}
				}
			}

			SQLConn.Close();

			if(!bOk)
			{
				MessageBox.Show(ErrorMessage,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

			if(dtGProduct.RowCount > 0)
			{
				CalculateSumMoney();			
				dtGProduct.Focus();
			}
		}
	}
}
