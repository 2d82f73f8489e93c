/*
 * Searches products in the current branch and keeps the search screen's wording in step with the
 * form-language data. btSearchClick reads the search boxes and combos into two SQL filter strings
 * and fills ProductDataSet from one large product query. Depending on form settings it then adds
 * branch stock totals and last purchase prices, binds the result to dtGProduct and refreshes the
 * unit, join-barcode and picture panes. RefreshFormLanguage copies texts from FormLangDataSet onto
 * the title, grid captions, combo entries and tooltips, and EditFormLanguage swaps in an edited
 * language set and calls it again. The methods share myClass, the data sets and the scratch fields
 * m_strFormLangObjectText and m_fFormLangFont, which every lookup overwrites.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fProduct.
	/// </summary>
	public partial class fProduct : System.Windows.Forms.Form
	{

#region formlang
		/// <summary>
		/// Reapplies every language text to the form, so it can run again at any time, as
		/// EditFormLanguage does after an edit. It writes into row 0 of the ProductGroup and Brand
		/// tables and into fixed combo item slots, so those rows and items must already exist or
		/// the indexers throw.
		/// </summary>
		public void RefreshFormLanguage()
		{
			myClass.LoadLangFromDataSetToControls(this.Controls,FormLangDataSet,FormLangExceptControlDataSet);

#region this.text
		
			// iMode 0 picks the normal-mode title key and any other value picks the edit-mode key.
			// m_strFormLangObjectText is a shared scratch field, so each lookup's result is read
			// straight after its call, before the next lookup replaces it.
			if (iMode == 0)
			{
				myClass.GetObjectFromFormLangDataSet(
																FormLangDataSet,
																myClass.m_strLangObjectTypeForm,
																"FormTextNormalMode",
																out m_strFormLangObjectText,
																out m_fFormLangFont
																);	
				this.Text = m_strFormLangObjectText;
			}
			else
			{
				myClass.GetObjectFromFormLangDataSet(
																FormLangDataSet,
																myClass.m_strLangObjectTypeForm,
																"FormTextEditMode",
																out m_strFormLangObjectText,
																out m_fFormLangFont
																);	
				this.Text = m_strFormLangObjectText;
			}
			
#endregion


			// Each grid's column captions are relabelled first and its columns are then resized.
			ChangeColumnCaptionProduct() ;
			this.dtGProduct.AutoSizeColumns();	

			ChangeColumnCaptionUnit() ;
			this.dtGUnit.AutoSizeColumns();

			ChangeColumnCaptionJoinBarcode() ;
			this.dtGJoinBarcode.AutoSizeColumns();

			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tAllProductGroup",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				// Row 0 of the group table gets the all-groups text. btSearchClick adds no group
				// filter while cbProductGroup.SelectedIndex is 0, and the brand combo below
				// follows the same rule.
				ProductGroupDataSet.Tables["ProductGroup"].Rows[0]["Name"] = m_strFormLangObjectText;

				
			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tAllBrand",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				BrandDataSet.Tables["Brand"].Rows[0]["Name"] = m_strFormLangObjectText;


			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tNolimitSearch",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				// Item 0 of cbLimitSearch is the no-limit choice, and btSearchClick adds a TOP
				// clause only for indexes above 0.
				cbLimitSearch.Items[0] = m_strFormLangObjectText;


			// In offline mode only item 0 is relabelled, and the other limit entries keep their
			// current text.
			if (!myClass.m_bOffLineMode)
			{
				// Starts at 1 because item 0 was set above. It runs up to m_lMaxArrayLimitSearch -
				// 1, so cbLimitSearch.Items and m_lLimitSearch must each hold at least that many
				// entries.
				for (int i=1;i<(int)(myClass.m_lMaxArrayLimitSearch);i++)
				{
				myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tShowOnly",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);

				myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tFirstList",
				out m_strFormLangObjectText2,				
				out m_fFormLangFont
				);

				// Each entry joins the two looked-up texts around the limit, formatted with
				// "#,##0". A limit of 1000, for example, becomes "1,000", so the entry reads
				// "<tShowOnly text> 1,000 <tFirstList text>".
				cbLimitSearch.Items[i] = m_strFormLangObjectText + " " 
				+ myClass.m_lLimitSearch[i].ToString("#,##0") + " " + m_strFormLangObjectText2;
				}
			}

			
			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tAllStatus",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				// These status slots match btSearchClick: index 0 adds no filter, index 1 filters
				// on Product.Status IS NULL, and index 2 filters on Product.Status = 1.
				cbStatus.Items[0]=m_strFormLangObjectText;

			
			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tStatusNormal",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				cbStatus.Items[1]=m_strFormLangObjectText;


			
			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeText,
				"tStatusCancel",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				cbStatus.Items[2]=m_strFormLangObjectText;



			// Tooltips come from message-type entries whose key is "toolTip1." followed by the
			// control's name.
			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeMessage,
				"toolTip1.tbBarcode",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				toolTip1.SetToolTip(tbBarcode,m_strFormLangObjectText);


			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeMessage,
				"toolTip1.cbShowLastBuyPrice",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				toolTip1.SetToolTip(cbShowLastBuyPrice,m_strFormLangObjectText);


			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeMessage,
				"toolTip1.tbMainSupplier",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				toolTip1.SetToolTip(tbMainSupplier,m_strFormLangObjectText);

			myClass.GetObjectFromFormLangDataSet(
				FormLangDataSet,
				myClass.m_strLangObjectTypeMessage,
				"toolTip1.btProductVolume",
				out m_strFormLangObjectText,
				out m_fFormLangFont
				);
				toolTip1.SetToolTip(btProductVolume,m_strFormLangObjectText);


		}

		/// <summary>
		/// Opens the language editor as a modal dialog and hands it the shared myClass, the default
		/// language set and the file name. Only an OK result changes this form: the current set is
		/// replaced and all labels are reapplied, while any other result leaves everything as it
		/// was.
		/// </summary>
		private void EditFormLanguage()
		{
			fFormLanguageEditor f = new fFormLanguageEditor();

			f.myClass = this.myClass;

			f.FormLangDefaultDataSet = FormLangDefaultDataSet;
			
			f.m_strFormLangFileName = m_strFormLangFileName;

			f.lbDetail.Text = this.Name;

			if (f.ShowDialog() == DialogResult.OK)
			{
				// The form keeps a DataSet.Copy of the editor's set, which holds its own structure
				// and rows, instead of holding a reference to the dialog's instance.
				FormLangDataSet.Clear();
				FormLangDataSet = f.FormLangDataSet.Copy();
			
				RefreshFormLanguage();
			}

		}


		/// <summary>
		/// Adds a "Print" table to PrintDataSet with an Int32 LineType column and sixteen string
		/// columns, so prices and stock go in as text. It must run once per PrintDataSet, because
		/// adding a second table named "Print" throws DuplicateNameException.
		/// </summary>
		private void InitPrintDataSet()
		{		
		
			DataTable t = new DataTable("Print");
			PrintDataSet.Tables.Add(t);

			DataColumn c = new DataColumn();
			c.DataType = System.Type.GetType("System.Int32");
			c.ColumnName = "LineType";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Item";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "PicName";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "ID";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "ProductCode";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Barcode";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "ProductName";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "ProductColorName";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "ProductSizeName";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "NumStock";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Price1";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Price2";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Price3";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Price4";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Price5";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "MinPrice";
			t.Columns.Add(c);

			c = new DataColumn();
			c.DataType = System.Type.GetType("System.String");
			c.ColumnName = "Comment";
			t.Columns.Add(c);



		}

		/// <summary>
		/// Sets the display format of each join-barcode grid column from the type of its data
		/// column. Int16, Int32 and Int64 columns get "N0" and right alignment, Decimal columns get
		/// myClass's decimal-place format and right alignment, and DateTime columns show as "dd /
		/// MM / yyyy", centred. Columns of any other type are left unchanged.
		/// </summary>
		private void ChangeGridFormatJoinBarcode()
		{
			foreach (DataColumn col in JoinBarcodeDataSet.Tables["JoinBarcode"].Columns)
			{
				Type colType = col.DataType;
				if (colType==System.Type.GetType("System.Int16") || colType==System.Type.GetType("System.Int32") || colType==System.Type.GetType("System.Int64"))
				{
					dtGJoinBarcode.RootTable.Columns[col.ColumnName].FormatString = "N0";
					dtGJoinBarcode.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(colType==System.Type.GetType("System.Decimal"))
				{
					dtGJoinBarcode.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGJoinBarcode.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(colType==System.Type.GetType("System.DateTime"))
				{
					dtGJoinBarcode.RootTable.Columns[col.ColumnName].FormatString = "dd / MM / yyyy";
					dtGJoinBarcode.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		private void SetColumnColorJoinBarcode()
		{
		}

		private void HideGridColumnJoinBarcode()
		{
		}


		/// <summary>
		/// Looks up each grid column's DataMember under the "dtGJoinBarcode.Columns" object type. A
		/// caption is replaced only when the lookup returns true, so a column with no language
		/// entry keeps its current caption.
		/// </summary>
		private void ChangeColumnCaptionJoinBarcode()
		{
			for (int i=0;i<dtGJoinBarcode.RootTable.Columns.Count;i++)
			{
				if(
					myClass.GetObjectFromFormLangDataSet(
					FormLangDataSet,
					"dtGJoinBarcode.Columns",
					dtGJoinBarcode.RootTable.Columns[i].DataMember,
					out m_strFormLangObjectText,
					out m_fFormLangFont
					)
					)
				{
					dtGJoinBarcode.RootTable.Columns[i].Caption = m_strFormLangObjectText;
				}
			}

		}


		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A character that myClass.CheckString rejects is marked Handled, so the text box never
		/// receives it.
		/// </summary>
		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}


			// Enter moves on to the product code box in mode 0. In any other mode it moves to the
			// product grid, but only when the grid has rows.
			if (e.KeyChar == (char)Keys.Enter)
			{
				if (iMode == 0)
				{
					tbProductCode.Focus();
					tbProductCode.SelectAll();
				}
				else
				{
					if (dtGProduct.RowCount > 0)
					{
						dtGProduct.Focus();
					}
				}
			}	
		}

		/// <summary>
		/// Filters characters the same way as tbName_KeyPress, and Enter moves focus to the comment
		/// box.
		/// </summary>
		private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}


			if (e.KeyChar == (char)Keys.Enter)
			{
				tbComment.Focus();				
			}		
		}

		/// <summary>
		/// Opens the add dialog in mode 0 with a reference back to this form, the login number, the
		/// shared myClass and the comment multi-line setting. ShowDialog blocks until that dialog
		/// closes.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			fProductAddEdit f = new fProductAddEdit();
			f.fParent = this;
			f.iMode = 0;
			f.lLoginONumber = this.lLoginONumber;
			f.myClass = this.myClass;
			f.iProductCommentMultiLine = this.iProductCommentMultiLine ;
			f.ShowDialog();
		}

		/// <summary>
		/// Removes trailing whitespace so that the filters use the trimmed text, for example "cola
		/// " searches as "cola". Only these four boxes are trimmed here.
		/// </summary>
		private void MakeTrueValue()
		{
			tbProductCode.Text = tbProductCode.Text.TrimEnd();
			tbBarcode.Text = tbBarcode.Text.TrimEnd();
			tbComment.Text = tbComment.Text.TrimEnd();
			tbMainSupplier.Text = tbMainSupplier.Text.TrimEnd();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			btSearchClick();
		}

		/// <summary>
		/// Runs the whole search as a chain of steps gated by bCanLoop: filters, connection,
		/// sub-unit barcode lookup, product query, stock totals, last buy prices, then grid
		/// binding. A failure while opening the connection, in the barcode lookup, in the stock
		/// fill or in a last-price read clears bCanLoop and skips the steps after it. The stored
		/// message is then shown and the form is closed at the end.
		/// </summary>
		private void btSearchClick()
		{
			SqlConnection conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = conn.CreateCommand();
		
			SqlDataAdapter da;
			SqlDataReader reader;

			// strWhere filters the main product query and strSubWhere filters the ProductUnit
			// lookup. The two strings differ only in their barcode clause, and each gains " AND "
			// before any clause after its first.
			string strWhere = "";
			bool bCanLoop = true;
			string strErrorMessage = "";
			string strSubWhere = "";

			DataSet StockDataSet = new DataSet();
			DataSet LastBuyOrderStockDataSet = new DataSet();

			int i;
			Int64 lID;
			decimal decBuyPrice;
			decimal decBuyPercentVat ;
			decimal decPriceAvVat;
			this.Cursor = Cursors.WaitCursor;

			MakeTrueValue();

			//สร้าง What

			strWhere = "";
			strSubWhere = "";

			if (tbName.Text != "")		
			{
				// Text filters are sent as parameters wrapped in wildcards, so typing "cola" gives
				// the pattern "%cola%" and matches any name that contains it.
				cmd.Parameters.AddWithValue("@Name", "%" + tbName.Text + "%");

				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.Name LIKE @Name" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.Name LIKE @Name" ;
			}

			if (tbProductCode.Text != "")
			{
				cmd.Parameters.AddWithValue("@ProductCode", "%" + tbProductCode.Text + "%");

				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.ProductCode LIKE @ProductCode" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.ProductCode LIKE @ProductCode" ;
			}		
		
			// The main filter matches any Product.Barcode that contains the text, while the sub
			// filter needs a ProductUnit.Barcode exactly equal to it. Typing "885", for example,
			// matches a product barcode "8851234" but only a unit barcode of exactly "885".
			if (tbBarcode.Text != "")		
			{
				cmd.Parameters.AddWithValue("@BarcodeLike", "%" + tbBarcode.Text + "%");
				cmd.Parameters.AddWithValue("@Barcode", tbBarcode.Text);

				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.Barcode LIKE @BarcodeLike" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "ProductUnit.Barcode = @Barcode" ;

			}	


			if (tbComment.Text != "")		
			{
				cmd.Parameters.AddWithValue("@Comment", "%" + tbComment.Text + "%");

				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.Comment LIKE @Comment" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.Comment LIKE @Comment" ;

			}		

			if (tbMainSupplier.Text != "")		
			{
				cmd.Parameters.AddWithValue("@MainSupplier", "%" + tbMainSupplier.Text + "%");

				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.MainSupplier LIKE @MainSupplier" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.MainSupplier LIKE @MainSupplier" ;

			}		




			if (tbLocation.Text != "")		
			{
				cmd.Parameters.AddWithValue("@Location", "%" + tbLocation.Text + "%");

				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "ProductLocation.Location LIKE @Location" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "ProductLocation.Location LIKE @Location" ;

			}						


			
			// Combo filters apply only when SelectedIndex is above 0, since index 0 is the "all"
			// entry. They compare with an equality against SelectedValue, whose text is written
			// straight into the SQL string rather than passed as a parameter.
			if (cbCategory.SelectedIndex > 0)		
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "ProductGroup.CategoryID = " + cbCategory.SelectedValue.ToString() ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "ProductGroup.CategoryID = " + cbCategory.SelectedValue.ToString() ;

			}			


			

			if (cbProductGroup.SelectedIndex > 0)		
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.GroupID = " + cbProductGroup.SelectedValue.ToString() ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.GroupID = " + cbProductGroup.SelectedValue.ToString() ;

			}			


			if (cbBrand.SelectedIndex > 0)		
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.BrandID = " + cbBrand.SelectedValue.ToString() ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.BrandID = " + cbBrand.SelectedValue.ToString() ;

			}	

			if (cbProductColor.SelectedIndex > 0)		
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.ColorID = " + cbProductColor.SelectedValue.ToString() ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.ColorID = " + cbProductColor.SelectedValue.ToString() ;

			}		


			if (cbProductSize.SelectedIndex > 0)		
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.SizeID = " + cbProductSize.SelectedValue.ToString() ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.SizeID = " + cbProductSize.SelectedValue.ToString() ;

			}		

			// Index 1 keeps rows whose Status is NULL and index 2 keeps rows whose Status is 1.
			// Index 0 adds no status filter.
			if (cbStatus.SelectedIndex == 1)		
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.Status IS NULL" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.Status IS NULL" ;

			}
			else if (cbStatus.SelectedIndex == 2)		
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}
				
				strWhere = strWhere + "Product.Status = 1" ;

				if (strSubWhere != "")
				{
					strSubWhere = strSubWhere + " AND ";
				}
				
				strSubWhere = strSubWhere + "Product.Status = 1" ;

			}
						
		

			if(bCanLoop)
			{
				try
				{
					conn.Open();
				}
				catch(Exception err)
				{
					bCanLoop = false;
					strErrorMessage = err.Message;
				}
			}

			if (bCanLoop)
			{
				try
				{
					// When a barcode was typed, this finds products that have a unit with exactly
					// that barcode. Only the first returned PN is used, and it is added with OR.
					// Because AND binds tighter than OR in SQL, a filter such as "A AND B OR
					// Product.PN = 12" returns every row matching both A and B, plus product 12.
					if (tbBarcode.Text != "")
					{
						//หา ID ของสินค้าซับย่อย
						cmd.CommandText = "SELECT DISTINCT ProductUnit.PN" + 
										" FROM ProductUnit LEFT OUTER JOIN Product ON ProductUnit.PN = Product.PN LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID WHERE " + strSubWhere;
						reader = cmd.ExecuteReader();
						if (reader.Read())
						{
							if (strWhere != "")
							{
								strWhere = strWhere + " OR ";
							}
						
							strWhere = strWhere + "Product.PN = " + reader.GetInt32(0).ToString() ;
						}
						reader.Close();
						
					}
				}		
				catch(Exception err)
				{
					bCanLoop = false;
					strErrorMessage = err.Message;
				}
				
			}

			if(bCanLoop)
			{
				try
				{
				// A limit choice above index 0 adds a TOP clause, for example "SELECT TOP 1000 ",
				// using the value stored at that index in m_lLimitSearch.
				cmd.CommandText = "SELECT ";
				if (this.cbLimitSearch.SelectedIndex > 0)
				{
					cmd.CommandText = cmd.CommandText + "TOP " + myClass.m_lLimitSearch[this.cbLimitSearch.SelectedIndex] + " ";							
				}
				// NumStock, LastBuyPriceBV and LastBuyPriceAV start as CAST(0 AS money)
				// placeholders for the later passes to fill, and they stay 0 when those passes are
				// skipped. Location and alert rows are joined for the current branch only, and
				// group prices are joined for iProductPriceID at the product's sale unit, SUnit.
				cmd.CommandText = cmd.CommandText + 
				
				"Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',Product.ColorID,RTRIM(ProductColor.Name) AS 'ProductColorName',Product.SizeID,RTRIM(ProductSize.Name) AS 'ProductSizeName',CAST (0 AS money) AS 'NumStock',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.StandardCost,CAST (0 AS money) AS 'LastBuyPriceBV',CAST (0 AS money) AS 'LastBuyPriceAV',Product.SUnit,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,RTRIM(ProductVolume.Name) AS 'ProductVolumeName',ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(ProductPriceVolume.Name) AS 'ProductPriceVolumeName',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',Product.MDiscountP1,RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',Product.MDiscountP2,RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.MDiscountP3,Product.Width,Product.Length,Product.Height,Product.Weight,Product.GrossWeight,ProductAlert.NumAlert,ProductAlert.NumMustHave,ProductGroup.CategoryID,RTRIM(Category.Name) AS 'CategoryName',Product.GroupID,RTRIM(ProductGroup.Name) AS 'GroupName',Product.BrandID,RTRIM(Brand.Name) AS 'BrandName',RTRIM(Product.MainSupplier) AS 'MainSupplier',CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,Product.Warranty,CAST (Product.HotProduct AS BIT) AS 'HotProduct',CAST(CASE WHEN Product.FinishProduct IS NULL THEN 0 ELSE 1 END AS BIT) AS 'FinishProduct',RTRIM(Product.PicName) AS 'PicName',RTRIM(ProductLocation.Location) AS 'Location',Product.PrinterID,RTRIM(Product.Comment) AS 'Comment',CAST (Product.ShowOnWeb AS BIT) AS 'ShowOnWeb',RTRIM(Product.PicSmall) AS 'PicSmall',RTRIM(Product.WebDetail) AS 'WebDetail',Product.Status,RTRIM(COff.Name) AS 'COName',Product.CTime,RTRIM(UOff.Name) AS 'UOName',Product.UTime" +					
			" FROM Product LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID LEFT OUTER JOIN ProductVolume ON Product.VolumeID = ProductVolume.ID LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductLocation ON Product.PN = ProductLocation.PN AND  ProductLocation.BranchNumber = " + myClass.BranchNumber.ToString() + " LEFT OUTER JOIN ProductAlert ON Product.PN = ProductAlert.PN  AND ProductAlert.BranchNumber = " + myClass.BranchNumber.ToString() + " AND ProductAlert.Status IS NULL LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN  AND Product.SUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + this.iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL LEFT OUTER JOIN ProductVolume ProductPriceVolume ON ProductPriceD.VolumeID = ProductPriceVolume.ID LEFT OUTER JOIN Officer COff ON Product.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Product.UONumber = UOff.OfficerNumber ";

				if (strWhere !="")
				{
					cmd.CommandText = cmd.CommandText + " WHERE " + strWhere;						
				}					
					
				// The stock merge below depends on this order of name, then PN, matching the order
				// of the stock query.
				cmd.CommandText = cmd.CommandText +  " ORDER BY Product.Name ASC, Product.PN ASC";


				da = new SqlDataAdapter();
				da.SelectCommand = cmd;
						
				// Clearing first matters because Fill adds rows to the existing table, so earlier
				// results would otherwise remain.
				ProductDataSet.Clear();
				da.Fill(ProductDataSet,"Product");
				da.Dispose();


				}

				catch(Exception err)
				{
					// An error in the main query is shown here, but bCanLoop stays true, so the
					// later passes still run on whatever ProductDataSet holds.
					MessageBox.Show(err.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);					
				}
			}


		
				//ความเร็วจะสุดๆถ้าใช้วิธีเทียบจากทาง application
				//ความเร็วรองลงมาก็การใช้ function subquery ของ sql ดันให้คำนวณบรรทัดต่อบรรทัด 
				//ไม่ควรใช้วิธี (SELECT SUM(Number) FROM Stock WHERE Product.PN = Stock.PN) สั่งไปทีละอันๆๆๆ

			if (bCanLoop)
			{



				// Stock totals are computed only when iProductShowNumStock is 1.
				if(this.iProductShowNumStock == 1)
				{
					// A single grouped query sums Stock.Number per product for the current branch,
					// so the database is not queried once per product. The product filters are
					// added inside parentheses so that any OR from the barcode lookup stays within
					// them.
					cmd.CommandText = 
						"SELECT Stock.PN,SUM(Stock.Number) AS 'Number'" +
						" FROM Stock LEFT OUTER JOIN Product ON Product.PN = Stock.PN LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID LEFT OUTER JOIN ProductLocation ON ProductLocation.PN = Stock.PN  AND ProductLocation.BranchNumber = Stock.BranchNumber" +
						" WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString();

					
					
						
					if (strWhere !="")
					{
						cmd.CommandText = cmd.CommandText + " AND (" + strWhere + ")";						
					}					
						
					// Product.Name is in the GROUP BY so the query can order by it, which keeps
					// the same name-then-PN order as the product rows.
					cmd.CommandText = cmd.CommandText +  " GROUP BY Stock.PN, Product.Name " + 
						" ORDER BY Product.Name ASC, Stock.PN ASC";



					da = new SqlDataAdapter();
					da.SelectCommand = cmd;
						
					StockDataSet.Clear();
					try
					{
					da.Fill(StockDataSet,"Stock");
					}
					catch(Exception err)
					{
						bCanLoop = false;
						strErrorMessage = err.Message;
					}
					da.Dispose();
						
					if (bCanLoop && StockDataSet.Tables["Stock"].Rows.Count > 0)
					{
						//เพิ่ม 1/12/2006 visible progressbar
						pbPercent.Visible = true;



						// The progress bar counts product rows, and each pass sets its value to
						// the current row index.
						pbPercent.Maximum = ProductDataSet.Tables["Product"].Rows.Count;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						i = 0;
						for (int j=0;j<ProductDataSet.Tables["Product"].Rows.Count;j++)
						{

						//เพิ่ม 1/12/2006 visible progressbar
						pbPercent.Value = j;

							lID = System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[j]["PN"]);
							// The merge walks the product rows with i as a cursor into the stock
							// rows, and it only works if the stock rows follow the same order as
							// the product rows. For example, with products of PN 5, 7 and 9 and
							// stock rows for 5 and 9: PN 5 matches and i moves to 1, PN 7 does not
							// match 9, and PN 9 matches. Product 7 keeps its NumStock of 0.
							if (lID == System.Convert.ToInt32(StockDataSet.Tables["Stock"].Rows[i]["PN"]))
							{
								ProductDataSet.Tables["Product"].Rows[j]["NumStock"] = System.Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[i]["Number"]);
								i++;

								if (i < StockDataSet.Tables["Stock"].Rows.Count)
								{	
									//no thing!									
								}
								else
								{
									// Once every stock row has been used, setting j to the row
									// count ends the loop early.
									j = ProductDataSet.Tables["Product"].Rows.Count;
								}


							}

						}

						//เพิ่ม 1/12/2006 visible progressbar
						pbPercent.Value = 0;
						pbPercent.Visible = false;

					}
				}
			}



			if (bCanLoop)
			{


				// Runs one query per product row and takes the price from the newest purchase
				// whose Buy.Status is NULL, ordered by purchase date and then by purchase number.
				// A product never bought keeps 0 in both price columns.
				if (this.cbShowLastBuyPrice.Checked)
				{
					//เพิ่ม 1/12/2006 visible progressbar
					pbPercent.Visible = true;


					pbPercent.Maximum = ProductDataSet.Tables["Product"].Rows.Count;
					pbPercent.Minimum = 0;
					pbPercent.Value = 0;
					i = 0;
					for (int j=0;j<ProductDataSet.Tables["Product"].Rows.Count;j++)
					{
						
						//เพิ่ม 1/12/2006 visible progressbar
						pbPercent.Value = j;

						lID = System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[j]["PN"]);


						cmd.CommandText = "SELECT TOP 1 BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BuyNumber = Buy.BuyNumber AND BuyStock.BranchNumber = Buy.BranchNumber WHERE BuyStock.PN = " + lID.ToString() + " AND Buy.Status IS NULL  ORDER BY Buy.DateTime DESC, Buy.BuyNumber DESC ";
						try
						{
						reader = cmd.ExecuteReader();
						if (reader.Read())
						{
							decBuyPrice = reader.GetDecimal(0);
							decBuyPercentVat = reader.GetDecimal(1);
							// Adds the purchase VAT percentage to the price. For example, a price
							// of 100 with 7 percent VAT gives 100 × (107 / 100) = 107.
							decPriceAvVat = decBuyPrice * (((decimal)100 + (decimal)decBuyPercentVat) / (decimal)100);

							ProductDataSet.Tables["Product"].Rows[j]["LastBuyPriceBV"] = decBuyPrice;
							ProductDataSet.Tables["Product"].Rows[j]["LastBuyPriceAV"] = decPriceAvVat;
						}
						reader.Close();
						}
						catch(Exception err)
						{
							// The first failed read stops the loop, and the stored message is
							// shown when the method finishes.
							bCanLoop = false;
							strErrorMessage = err.Message;
							break;
						}



					}

					//เพิ่ม 1/12/2006 visible progressbar
					pbPercent.Value = 0;
					pbPercent.Visible = false;
	
				}
			
			}
			
			if (bCanLoop)
			{

				// RetrieveStructure rebuilds the grid columns from the new table, so the saved
				// layout, formats, colours, hidden columns and captions are applied afterwards, in
				// that order.
				dtGProduct.SetDataBinding(ProductDataSet,"Product");
				dtGProduct.RetrieveStructure();
			
				LoadGridLayoutProductFromFile();
				ChangeGridFormatProduct();
				SetColumnColorProduct();
				HideGridColumnProduct();
				ChangeColumnCaptionProduct();
				dtGProduct.MoveTo(0);
				dtGProduct.AutoSizeColumns();

			
				myClass.GetObjectFromFormLangDataSet(
					FormLangDataSet,
					myClass.m_strLangObjectTypeText,
					"tList",
					out m_strFormLangObjectText,
					out m_fFormLangFont
					);
					// The count label shows the number of rows followed by the language text, for
					// example "25 " and then the tList text.
					lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " " + m_strFormLangObjectText ;
				
			}



			// These steps run even after a failure, so the detail and picture panes are reset
			// before the error message appears.
			conn.Close();
			this.Cursor = Cursors.Default;

			ClearPicture();
			ShowUnitDetail();
			ShowJoinBarcode();
			if (dtGProduct.RowCount > 0)
			{
				ShowPicture();			
			}

			// A failure that cleared bCanLoop shows its message and then closes this form.
			if (bCanLoop==false)
			{
				MessageBox.Show(strErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				Close();
			}

		}
		
		/// <summary>
		/// Formats product grid columns by data type in the same way as the join-barcode grid, with
		/// three differences. Warranty stays left-aligned, dates show as "dd MMMM yyyy (HH:mm:ss)",
		/// and any column whose name contains "MDiscountP" is right-aligned whatever its type.
		/// </summary>
		private void ChangeGridFormatProduct()
		{
			foreach (DataColumn col in ProductDataSet.Tables["Product"].Columns)
			{
				Type colType = col.DataType;
				if (colType==System.Type.GetType("System.Int16") || colType==System.Type.GetType("System.Int32") || colType==System.Type.GetType("System.Int64"))
				{
					dtGProduct.RootTable.Columns[col.ColumnName].FormatString = "N0";
					// Warranty is an integer column, but it is the one integer column kept
					// left-aligned.
					if (col.ColumnName == "Warranty")
					{
						dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
					}
					else
					{
						dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					}
					
				}
				else if(colType==System.Type.GetType("System.Decimal"))
				{
					dtGProduct.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(colType==System.Type.GetType("System.DateTime"))
				{
					dtGProduct.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}

				// Runs after the type checks, so it also right-aligns the string columns such as
				// MDiscountP1String.
				if (col.ColumnName.Contains("MDiscountP"))
				{					
					dtGProduct.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
			}
		}
		#endregion
	}
}
