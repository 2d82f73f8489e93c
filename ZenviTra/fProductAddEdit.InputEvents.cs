/*
 * Handles keyboard navigation, input filtering and field formatting for a product add/edit form,
 * along with its database work: loading one product row into the controls, looking up the latest
 * purchase price, and saving edited sell prices and member discounts in a transaction. Most key
 * handlers move focus on Enter along a fixed chain of fields. The iMode field decides where that
 * chain goes from the comment box and from the third discount box. Enter handlers select the
 * existing text so typing replaces it, and Leave handlers rewrite numeric text with myClass's
 * decimal-places format. EditSellPrice validates the three discount strings and the number prices
 * before it issues a single UPDATE keyed on lbPN.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fProductAddEdit : System.Windows.Forms.Form
	{
		#region "Event Handler"

		/// <summary>
		/// Filters comment keystrokes and, while the box is single-line, treats Enter as a
		/// navigation key whose target depends on iMode: 0 saves through InsertData, 1 moves to
		/// tbName, 2 moves to tbPrice1, and any other value does nothing.
		/// </summary>
		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A character rejected by myClass.CheckString is swallowed by setting Handled. The
			// Enter check below still runs either way, so navigation does not depend on this
			// filter.
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			// AcceptsReturn is switched by cbCommentMultiLine_CheckedChanged. In multiline mode
			// Enter inserts a line break instead of navigating.
			if (!tbComment.AcceptsReturn)
			{
				if (e.KeyChar == '\r')
				{
					if (iMode == 0)
					{
						InsertData();
					}
					else if (iMode == 1)
					{
						tbName.Focus();
					}
					else if (iMode == 2)
					{
						tbPrice1.Focus();
					}
				}
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Enter on the status checkbox switches to the information tab first, because tbName
		/// cannot take focus while its tab page is hidden.
		/// </summary>
		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				tabControl1.SelectedTab = tpInformation;
				tbName.Focus();
			}
		}

		private void cbProductGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbBrand.Focus();
			}
		}

		/// <summary>
		/// Each Enter handler selects the whole field so that the first keystroke overwrites the
		/// old value instead of appending to it.
		/// </summary>
		private void tbPrice1_Enter(object sender, System.EventArgs e)
		{
			tbPrice1.SelectAll();
		}

		private void tbPrice2_Enter(object sender, System.EventArgs e)
		{
			tbPrice2.SelectAll();
		}

		private void tbPrice3_Enter(object sender, System.EventArgs e)
		{
			tbPrice3.SelectAll();
		}

		private void tbYear_Enter(object sender, System.EventArgs e)
		{
			tbYear.SelectAll();
		}

		private void tbMonth_Enter(object sender, System.EventArgs e)
		{
			tbMonth.SelectAll();
		}

		private void tbDay_Enter(object sender, System.EventArgs e)
		{
			tbDay.SelectAll();
		}

		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			// A multiline comment gets the caret at the start with nothing selected, so a stray
			// keystroke cannot wipe several lines. A single-line comment is fully selected like
			// the other fields.
			if (tbComment.Multiline)
			{
				tbComment.Select(0,0);
			}
			else
			{
				tbComment.SelectAll();
			}
		}

		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll();
		}

		private void tbBarcode_Enter(object sender, System.EventArgs e)
		{
			tbBarcode.SelectAll();
		}

		private void cbAllowDecimal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				tbPrice1.Focus();
			}
		}

		/// <summary>
		/// The checkbox has no text caret, so a light blue background marks that it holds focus.
		/// </summary>
		private void cbAllowDecimal_Enter(object sender, System.EventArgs e)
		{
			cbAllowDecimal.BackColor = Color.LightBlue;
		}

		private void cbAllowDecimal_Leave(object sender, System.EventArgs e)
		{
			// Restores the normal colour by copying it from the lbBarcode label and not from a
			// fixed colour, so the checkbox matches whatever background that label has.
			cbAllowDecimal.BackColor = lbBarcode.BackColor;
		}

		private void tbProductCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			// Enter skips the barcode box when it is disabled, because a disabled control cannot
			// take focus, and goes straight to the product group.
			if (e.KeyChar == '\r')
			{
				if (tbBarcode.Enabled)
				{
					tbBarcode.Focus();
					tbBarcode.SelectAll();
				}
				else
				{
					cbProductGroup.Focus();
				}
			}
		}

		#endregion

		#region "from fSProductAdd"

		/// <summary>
		/// Discount boxes accept only digits, '.', '+' and backspace (character 8). The '+' lets
		/// the user type stacked discounts such as 30+25+10, which EditSellPrice later checks and
		/// reduces to one percentage.
		/// </summary>
		private void tbMDiscountP1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// '\r' is not in the allowed set, so Enter is also marked handled here, which
			// suppresses the character. The focus move below still happens because it tests the
			// key separately.
			if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.' || e.KeyChar == '+') || (e.KeyChar == 8)))
			{
				e.Handled = true;
			}

			if (e.KeyChar == '\r')
			{
				tbMDiscountP2.Focus();
			}
		}

		private void tbMDiscountP2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.' || e.KeyChar == '+') || (e.KeyChar == 8)))
			{
				e.Handled = true;
			}

			if (e.KeyChar == '\r')
			{
				tbMDiscountP3.Focus();
			}
		}

		private void tbMDiscountP3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.' || e.KeyChar == '+') || (e.KeyChar == 8)))
			{
				e.Handled = true;
			}

			// In mode 2 the chain jumps from the last discount to the prices. In every other mode
			// it continues to the dimension fields.
			if (e.KeyChar == '\r')
			{
				if (iMode == 2)
				{
					tbPrice1.Focus();
				}
				else
				{
					tbWidth.Focus();
				}			
			}
		}

		private void tbProductCode_Enter(object sender, System.EventArgs e)
		{
			tbProductCode.SelectAll();
		}

		private void tbMDiscountP1_Enter(object sender, System.EventArgs e)
		{
			tbMDiscountP1.SelectAll();
		}

		private void tbMDiscountP2_Enter(object sender, System.EventArgs e)
		{
			tbMDiscountP2.SelectAll();
		}

		private void tbMDiscountP3_Enter(object sender, System.EventArgs e)
		{
			tbMDiscountP3.SelectAll();
		}

		/// <summary>
		/// These KeyDown handlers are empty; filtering and navigation for the discount boxes happen
		/// in the KeyPress handlers above.
		/// </summary>
		private void tbMDiscountP1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void tbMDiscountP2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void tbMDiscountP3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void tbMDiscountP1_Leave(object sender, System.EventArgs e)
		{
			tbMDiscountP1Leave();
		}

		private void tbMDiscountP1Leave()
		{
			// Trims first, so a box holding only spaces is treated as empty and becomes zero in
			// the decimal-places format. Non-empty text is left as typed, because stacked forms
			// like "10+5" must survive until validation.
			tbMDiscountP1.Text = tbMDiscountP1.Text.Trim();

			if (tbMDiscountP1.Text == "")
			{
				tbMDiscountP1.Text = decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString());
			}
		}

		private void tbMDiscountP2_Leave(object sender, System.EventArgs e)
		{
			tbMDiscountP2Leave();
		}

		private void tbMDiscountP2Leave()
		{
			tbMDiscountP2.Text = tbMDiscountP2.Text.Trim();
			
			if (tbMDiscountP2.Text == "")
			{
				tbMDiscountP2.Text = decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString());
			}
		}

		private void tbMDiscountP3_Leave(object sender, System.EventArgs e)
		{
			tbMDiscountP3Leave();
		}

		private void tbMDiscountP3Leave()
		{
			tbMDiscountP3.Text = tbMDiscountP3.Text.Trim();
			
			if (tbMDiscountP3.Text == "")
			{
				tbMDiscountP3.Text = decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString());
			}
		}

		/// <summary>
		/// Fills the buy-price labels from the most recent purchase line for this product. It first
		/// searches the current branch and, only if nothing is found there, searches every branch.
		/// If neither search returns a row the labels keep their previous text.
		/// </summary>
		private void GetLastBuyPrice()
		{
			SqlConnection		objConnection	= new SqlConnection(myClass.ConnectionString); 
			SqlCommand			objCommand		= objConnection.CreateCommand();
			SqlDataReader		objRead;
			decimal				decBuyPrice			= 0;
			decimal				decBuyPercentVat	= 0;
			decimal				decBuyPriceAfterVat = 0;
			// bFound is set only by the branch-specific query and is what triggers the fallback
			// search.
			bool				bFound				= false;

			this.Cursor = Cursors.WaitCursor;

			try
			{
				objConnection.Open();

				// Only purchases whose Buy.Status is NULL count. Sorting by Buy.DateTime and then
				// Buy.BuyNumber, both descending, makes TOP 1 the newest purchase, with the higher
				// number winning when two share a timestamp.
				objCommand.CommandText	= 
					"SELECT TOP 1 BuyStock.BuyPrice,BuyStock.BuyPercentVat " + 
					"FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BuyNumber = Buy.BuyNumber AND BuyStock.BranchNumber = Buy.BranchNumber " + 
					"WHERE BuyStock.PN = @PN AND Buy.BranchNumber = @BranchNumber AND Buy.Status IS NULL  " + 
					"ORDER BY Buy.DateTime DESC, Buy.BuyNumber DESC ";
				// The PN label text goes through myClass.CutComma before it is bound as a
				// parameter, and LoadProductData does the same.
				objCommand.Parameters.AddWithValue("@PN", myClass.CutComma(lbPN.Text));
				objCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);

				objRead = objCommand.ExecuteReader();
			
				if (objRead.Read())
				{
					bFound					= true;
					decBuyPrice				= objRead.GetDecimal(0);
					decBuyPercentVat		= objRead.GetDecimal(1);

					lbBuyPriceBeforeVat.Text	= decBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());					

					// The price after VAT is the stored pre-VAT price scaled by (100 + rate) /
					// 100. For example, a price of 200 at a rate of 7 gives 200 × 1.07 = 214.
					decBuyPriceAfterVat			= decBuyPrice * ((100 + decBuyPercentVat) / 100);
					lbBuyPriceAfterVat.Text		= decBuyPriceAfterVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());					
				}

				// The reader must be closed before the same command is executed again, because a
				// connection allows only one open reader at a time.
				objRead.Close();

				if (!bFound)
				{
					// The fallback reuses the command and its parameters. @BranchNumber stays
					// attached but no longer appears in the SQL, so only @PN filters the rows.
					objCommand.CommandText	= 
						"SELECT TOP 1 BuyStock.BuyPrice,BuyStock.BuyPercentVat " + 
						"FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BuyNumber = Buy.BuyNumber AND BuyStock.BranchNumber = Buy.BranchNumber " + 
						"WHERE BuyStock.PN = @PN AND Buy.Status IS NULL  " + 
						"ORDER BY Buy.DateTime DESC, Buy.BuyNumber DESC ";

					objRead = objCommand.ExecuteReader();
			
					if (objRead.Read())
					{
						decBuyPrice				= objRead.GetDecimal(0);
						decBuyPercentVat		= objRead.GetDecimal(1);

						lbBuyPriceBeforeVat.Text	= decBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());					

						decBuyPriceAfterVat			= decBuyPrice * ((100 + decBuyPercentVat) / 100);
						lbBuyPriceAfterVat.Text		= decBuyPriceAfterVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());					
					}

					objRead.Close();
				}

			}
			catch (Exception ex)
			{
				// Any database or conversion failure is reported in a message box. Execution then
				// continues to the lines below, so the connection is closed and the cursor reset
				// in both the success and the failure case.
				MessageBox.Show(ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}

			objConnection.Close();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Reads the single Product row matching the PN label and copies each column into its
		/// control. Nothing changes if no row matches.
		/// </summary>
		private void LoadProductData()
		{
			SqlConnection		objConnection	= new SqlConnection(myClass.ConnectionString); 
			SqlCommand			objCommand		= objConnection.CreateCommand();
			SqlDataReader		objRead;
			int					iIndex			= 0;
			long				lWarranty		= 0;

			long				lDays			= 0;
			long				lMonths			= 0;
			long				lYears			= 0;

			this.Cursor = Cursors.WaitCursor;

			try
			{
				objConnection.Open();

				// RTRIM and the column aliases let the fields be read by name. The CASTs to BIT
				// make those columns readable with GetBoolean.
				objCommand.CommandText	= 
					"SELECT RTRIM(Product.Name) AS 'Name'," + 
					"RTRIM(Product.ProductCode) AS 'ProductCode'," +
					"RTRIM(Product.Barcode) AS 'Barcode'," +
					"RTRIM(Product.PicName) AS 'PicName'," +
					"RTRIM(Product.MainSupplier) AS 'MainSupplier'," +
					"RTRIM(Product.SUnit) AS 'SUnit'," +
					"CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',"+
					"Product.GroupID," + 
					"Product.BrandID," + 

					"Product.Price1," + 
					"Product.Price2," + 
					"Product.Price3," + 
					"Product.Price4," + 
					"Product.Price5," + 
					"Product.MinPrice," + 
					"Product.StandardCost," + 
					
					"Product.NumPrice2," + 
					"Product.NumPrice3," + 
					"Product.NumPrice4," + 
					"Product.NumPrice5," + 
					"Product.VolumeID," + 
					"RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String'," + 
					"Product.MDiscountP1," + 
					"RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String'," + 
					"Product.MDiscountP2," + 
					"RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String'," + 
					"Product.MDiscountP3," + 
					"Product.Width," + 
					"Product.Length," + 
					"Product.Height," + 
					"Product.Weight," + 
					"Product.GrossWeight," + 
					"CAST (Product.VatStatus AS BIT) AS 'VatStatus'," +
					"CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint'," + 
					"Product.Point," + 
					"Product.Warranty," +
					"Product.Comment," +
					"Product.Status " +
					
					"FROM Product " +
					"WHERE Product.PN = @PN";
				// Only @PN is bound, so the same PN text always selects at most one product row.
				objCommand.Parameters.AddWithValue("@PN", myClass.CutComma(lbPN.Text));

				objRead = objCommand.ExecuteReader();
			
				if (objRead.Read())
				{
					#region "Getting Information"
					iIndex					= objRead.GetOrdinal("Name");
					// TrimEnd with an empty character array trims trailing whitespace. Name, SUnit
					// and the three discount strings are read without an IsDBNull check, so they
					// must be non-null. A NULL there throws, which jumps to the catch and leaves
					// every later field unfilled.
					tbName.Text				= objRead.GetString(iIndex).TrimEnd(new char[] {});

					iIndex					= objRead.GetOrdinal("ProductCode");
					if (!objRead.IsDBNull(iIndex))
					{
						tbProductCode.Text		= objRead.GetString(iIndex).TrimEnd(new char[] {});
					}

					iIndex					= objRead.GetOrdinal("Barcode");
					if (!objRead.IsDBNull(iIndex))
					{
						tbBarcode.Text			= objRead.GetString(iIndex).TrimEnd(new char[] {});
					}

					iIndex					= objRead.GetOrdinal("PicName");
					if (!objRead.IsDBNull(iIndex))
					{
						lbPicName.Text			= objRead.GetString(iIndex).TrimEnd(new char[] {});
					}	

					iIndex					= objRead.GetOrdinal("MainSupplier");
					if (!objRead.IsDBNull(iIndex))
					{
						tbMainSupplier.Text		= objRead.GetString(iIndex).TrimEnd(new char[] {});
					}

					iIndex					= objRead.GetOrdinal("SUnit");
					cbSUnit.Text			= objRead.GetString(iIndex).TrimEnd(new char[] {});

					iIndex					= objRead.GetOrdinal("AllowDecimal");
					cbAllowDecimal.Checked	= objRead.GetBoolean(iIndex);

					iIndex					= objRead.GetOrdinal("GroupID");
					// Setting SelectedValue picks the list item whose value equals the stored ID.
					// This depends on the combo boxes having been bound to their lists with a
					// ValueMember before this method runs.
					cbProductGroup.SelectedValue	= objRead.GetInt32(iIndex);

					iIndex					= objRead.GetOrdinal("BrandID");
					cbBrand.SelectedValue	= objRead.GetInt32(iIndex);

					#region "Price"

					iIndex					= objRead.GetOrdinal("Price1");
					tbPrice1.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Price2");
					tbPrice2.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Price3");
					tbPrice3.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Price4");
					tbPrice4.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Price5");
					tbPrice5.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("MinPrice");
					tbMinPrice.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("StandardCost");
					tbStandardCost.Text		= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());
					
					#endregion

					#region "Number Price"

					iIndex					= objRead.GetOrdinal("NumPrice2");
					tbNumPrice2.Text		= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("NumPrice3");
					tbNumPrice3.Text		= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("NumPrice4");
					tbNumPrice4.Text		= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("NumPrice5");
					tbNumPrice5.Text		= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("VolumeID");
					// VolumeID is nullable. When it is NULL the volume combo keeps whatever
					// selection it already had.
					if (!objRead.IsDBNull(iIndex))
					{
						cbProductVolume.SelectedValue	= objRead.GetInt32(iIndex);
					}			

					#endregion

					#region "Member Discount"
					//---------------Member Discount-----------------//
							
					iIndex					= objRead.GetOrdinal("MDiscountP1String");				
					// Discount boxes receive the original text form such as "10+5" rather than the
					// computed percentage, so the user edits exactly what was typed before.
					tbMDiscountP1.Text		= objRead.GetString(iIndex).TrimEnd(new char[] {});

					iIndex					= objRead.GetOrdinal("MDiscountP2String");
					tbMDiscountP2.Text		= objRead.GetString(iIndex).TrimEnd(new char[] {});

					iIndex					= objRead.GetOrdinal("MDiscountP3String");
					tbMDiscountP3.Text		= objRead.GetString(iIndex).TrimEnd(new char[] {});

					//--------------End Member Discount---------------//
					#endregion

					#region "Dimension"

					iIndex					= objRead.GetOrdinal("Width");
					tbWidth.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Length");
					tbLength.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Height");
					tbHeight.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Weight");
					tbWeight.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("GrossWeight");
					tbGrossWeight.Text		= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("VatStatus");
					cbVatStatus.Checked	= objRead.GetBoolean(iIndex);

					#endregion

					iIndex					= objRead.GetOrdinal("CanCollectPoint");
					cbCanCollectPoint.Checked	= objRead.GetBoolean(iIndex);

					iIndex					= objRead.GetOrdinal("Point");
					tbPoint.Text			= objRead.GetDecimal(iIndex).ToString(myClass.GetDecimalPlacesFormatString());

					iIndex					= objRead.GetOrdinal("Warranty");
					// Warranty is stored as a total number of days and is split here into years,
					// months and days for the three boxes.
					lWarranty				= objRead.GetInt32(iIndex);
					ConvertWarrantyToDMY(lWarranty,out lDays,out lMonths,out lYears);

					tbYear.Text				= lYears.ToString();
					tbMonth.Text			= lMonths.ToString();
					tbDay.Text				= lDays.ToString();

					iIndex					= objRead.GetOrdinal("Comment");
					if (!objRead.IsDBNull(iIndex))
					{
						tbComment.Text			= objRead.GetString(iIndex).TrimEnd(new char[] {});
					}

					iIndex					= objRead.GetOrdinal("Status");
					// Any non-NULL Status checks the box, whatever its value. A NULL leaves the
					// box unchanged; the box is not unchecked here.
					if (!objRead.IsDBNull(iIndex))
					{
						cbStatus.Checked = true;
					}
					
					#endregion
				}
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}

			objConnection.Close();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Splits a day count using 365-day years and 30-day months. For example, 400 days gives 1
		/// year, then 35 / 30 = 1 month, and 35 % 30 = 5 days. Remainders of 360 to 364 days give
		/// 12 months, so 364 days becomes 0 years, 12 months and 4 days.
		/// </summary>
		private void ConvertWarrantyToDMY(long TotalDaysIn,out long DayOut,out long MonthOut,out long YearOut)
		{
			YearOut		= TotalDaysIn / 365;
			MonthOut	= (TotalDaysIn % 365) / 30;
			DayOut		= (TotalDaysIn % 365) % 30;
		}
		
		/// <summary>
		/// Validates the three member-discount strings and the number prices, then writes prices,
		/// number prices, volume, discounts and the editor stamp to the Product row in one
		/// transaction. On success it closes the form with DialogResult.OK.
		/// </summary>
		private void EditSellPrice()
		{
			//------------------Variable----------------------//
			SqlConnection		objConnection	= new SqlConnection(myClass.ConnectionString); 
			SqlCommand			objCommand		= objConnection.CreateCommand();
			SqlTransaction		objTrans		= null;

			DateTime			dt				= System.DateTime.Now;
			string				strErrorMessage	= "";
			// bOK gates every later step: once a check fails, the remaining checks and the
			// database work are skipped, so strErrorMessage holds the first failure.
			bool				bOK				= true;

			decimal				decMDiscountP1	= 0;
			decimal				decMDiscountP2	= 0;
			decimal				decMDiscountP3	= 0;
			//----------------End Variable--------------------//

			this.Cursor = Cursors.WaitCursor;

			// MakeTrueValue runs before any check, so the validation below sees the text as that
			// method leaves it.
			MakeTrueValue();

			#region "Check Data"

			if (bOK)
			{
				// A malformed discount string sets an explanatory message that shows an example of
				// a stacked discount. Focus returns to the offending box with its text selected
				// for correction.
				if (!myClass.CheckDiscountPercentString(tbMDiscountP1.Text))
				{
					bOK = false;
					strErrorMessage = "ส่วนลด % สมาชิกระดับ 1 ป้อนไม่ถูกรูปแบบ" + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !" + LINE_CHANGE + LINE_CHANGE + 
						"วิธีการป้อนส่วนลด %" + LINE_CHANGE + "   1.สามารถป้อนส่วนลดได้ตามปกติ" + LINE_CHANGE + "   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น" + LINE_CHANGE + 
						"     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";

					tbMDiscountP1.Focus();
					tbMDiscountP1.SelectAll();
				}
				else
				{
					// The string is reduced to one combined percentage. The total must stay below
					// 100, so a combined value of 100 or more is rejected.
					decMDiscountP1 = myClass.GetRealDiscountPercentFromString(tbMDiscountP1.Text);
					if (decMDiscountP1 >= 100)
					{
						bOK = false;
						strErrorMessage = "ส่วนลด % สมาชิกระดับ 1 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100" + LINE_CHANGE + "ในที่นี้ส่วนลด % ที่ป้อนไป = " + decMDiscountP1 + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกต้อง !";

						tbMDiscountP1.Focus();
						tbMDiscountP1.SelectAll();
					}
					else if (decMDiscountP1 == 0)
					{
						// A zero result rewrites the box text as "0.00", so the stored string
						// column gets that text rather than forms like "0+0".
						tbMDiscountP1.Text = "0.00";
					}
				}
			}

			if (bOK)
			{
				if (!myClass.CheckDiscountPercentString(tbMDiscountP2.Text))
				{
					bOK = false;
					strErrorMessage = "ส่วนลด % สมาชิกระดับ 2 ป้อนไม่ถูกรูปแบบ" + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !" + LINE_CHANGE + LINE_CHANGE + 
						"วิธีการป้อนส่วนลด %" + LINE_CHANGE + "   1.สามารถป้อนส่วนลดได้ตามปกติ" + LINE_CHANGE + "   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น" + LINE_CHANGE + 
						"     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";

					tbMDiscountP2.Focus();
					tbMDiscountP2.SelectAll();
				}
				else
				{
					decMDiscountP2 = myClass.GetRealDiscountPercentFromString(tbMDiscountP2.Text);
					if (decMDiscountP2 >= 100)
					{
						bOK = false;
						strErrorMessage = "ส่วนลด % สมาชิกระดับ 2 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100" + LINE_CHANGE + "ในที่นี้ส่วนลด % ที่ป้อนไป = " + decMDiscountP2 + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกต้อง !";

						tbMDiscountP2.Focus();
						tbMDiscountP2.SelectAll();
					}
					else if (decMDiscountP2 == 0)
					{
						tbMDiscountP2.Text = "0.00";
					}
				}
			}

			if (bOK)
			{
				if (!myClass.CheckDiscountPercentString(tbMDiscountP3.Text))
				{
					bOK = false;
					strErrorMessage = "ส่วนลด % สมาชิกระดับ 3 ป้อนไม่ถูกรูปแบบ" + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !" + LINE_CHANGE + LINE_CHANGE + 
						"วิธีการป้อนส่วนลด %" + LINE_CHANGE + "   1.สามารถป้อนส่วนลดได้ตามปกติ" + LINE_CHANGE + "   2.ในกรณีที่มีส่วนลดซ้อนสามารถป้อนโดยใช้เครื่องหมาย '+' คั่นระหว่างส่วนลด เช่น" + LINE_CHANGE + 
						"     30+25+10 หมายถึง ลด 30% ตามด้วย 25% แล้วตามด้วย 10% เป็นต้น";

					tbMDiscountP3.Focus();
					tbMDiscountP3.SelectAll();
				}
				else
				{
					decMDiscountP3 = myClass.GetRealDiscountPercentFromString(tbMDiscountP3.Text);
					if (decMDiscountP3 >= 100)
					{
						bOK = false;
						strErrorMessage = "ส่วนลด % สมาชิกระดับ 3 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100" + LINE_CHANGE + "ในที่นี้ส่วนลด % ที่ป้อนไป = " + decMDiscountP3 + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกต้อง !";

						tbMDiscountP3.Focus();
						tbMDiscountP3.SelectAll();
					}
					else if (decMDiscountP3 == 0)
					{
						tbMDiscountP3.Text = "0.00";
					}
				}
			}


			if (bOK)
			{
				// CheckNumPriceIsOK writes strErrorMessage through its out parameter. That text is
				// shown only when the check fails, because bOK stays true otherwise.
				if (!this.CheckNumPriceIsOK(out strErrorMessage)) 
				{
					bOK = false;
				}
			}


			#endregion

			#region "Execute"
			
			if (bOK)
			{
				try
				{
					// A failure to open is recorded as an error instead of thrown, so it reaches
					// the single message box at the end.
					objConnection.Open();
				}
				catch (Exception ex)
				{
					bOK					= false;
					strErrorMessage		= ex.Message;
				}
			}
			if (bOK)
			{
				objTrans				= objConnection.BeginTransaction();
				objCommand.Transaction	= objTrans;

				// Index 0 of the volume combo counts as no volume selected. With a volume chosen,
				// all four number prices are zeroed in the boxes before saving, so the zeros are
				// both stored and shown.
				if (cbProductVolume.SelectedIndex > 0)
				{
					decimal decZero		= 0;
					tbNumPrice2.Text	= decZero.ToString(myClass.GetDecimalPlacesFormatString());
					tbNumPrice3.Text	= tbNumPrice2.Text;
					tbNumPrice4.Text	= tbNumPrice2.Text;
					tbNumPrice5.Text	= tbNumPrice2.Text;
				}

				try
				{
					// The UPDATE is assembled from fragments that each end with a comma, except
					// the final UTime assignment. A new column must be added before that line, or
					// the SET list will contain a stray or missing comma.
					objCommand.CommandText	= "UPDATE Product SET ";
					objCommand.CommandText	+= "Price1 = @Price1," + 
						"Price2 = @Price2," +
						"Price3 = @Price3," +
						"Price4 = @Price4," +
						"Price5 = @Price5," +
						"MinPrice = @MinPrice," +
						"NumPrice2 = @NumPrice2," +
						"NumPrice3 = @NumPrice3," +
						"NumPrice4 = @NumPrice4," +
						"NumPrice5 = @NumPrice5,";
					// Prices are bound as the box text, and SQL Server converts these strings to
					// the column types when the statement runs.
					objCommand.Parameters.AddWithValue("@Price1", tbPrice1.Text);
					objCommand.Parameters.AddWithValue("@Price2", tbPrice2.Text);
					objCommand.Parameters.AddWithValue("@Price3", tbPrice3.Text);
					objCommand.Parameters.AddWithValue("@Price4", tbPrice4.Text);
					objCommand.Parameters.AddWithValue("@Price5", tbPrice5.Text);
					objCommand.Parameters.AddWithValue("@MinPrice", tbMinPrice.Text);
					objCommand.Parameters.AddWithValue("@NumPrice2", tbNumPrice2.Text);
					objCommand.Parameters.AddWithValue("@NumPrice3", tbNumPrice3.Text);
					objCommand.Parameters.AddWithValue("@NumPrice4", tbNumPrice4.Text);
					objCommand.Parameters.AddWithValue("@NumPrice5", tbNumPrice5.Text);

					if (cbProductVolume.SelectedIndex > 0)
					{
						objCommand.CommandText	+= "VolumeID = @VolumeID,";
						objCommand.Parameters.AddWithValue("@VolumeID", cbProductVolume.SelectedValue.ToString());
					}
					else
					{
						// Without a volume the column is set to NULL directly in the SQL, so no
						// @VolumeID parameter is added.
						objCommand.CommandText	+= "VolumeID = NULL,";
					}

					objCommand.CommandText	+= "MDiscountP1String = @MDiscountP1String,MDiscountP1 = @MDiscountP1," +
						"MDiscountP2String = @MDiscountP2String,MDiscountP2 = @MDiscountP2," +
						"MDiscountP3String = @MDiscountP3String,MDiscountP3 = @MDiscountP3,";
					objCommand.Parameters.AddWithValue("@MDiscountP1String", tbMDiscountP1.Text);
					// Each discount is saved twice: the typed string and the combined percentage,
					// the latter formatted with two decimals. For example, a combined value of
					// 12.5 is stored from "12.50".
					objCommand.Parameters.AddWithValue("@MDiscountP1", decMDiscountP1.ToString("#0.00"));
					objCommand.Parameters.AddWithValue("@MDiscountP2String", tbMDiscountP2.Text);
					objCommand.Parameters.AddWithValue("@MDiscountP2", decMDiscountP2.ToString("#0.00"));
					objCommand.Parameters.AddWithValue("@MDiscountP3String", tbMDiscountP3.Text);
					objCommand.Parameters.AddWithValue("@MDiscountP3", decMDiscountP3.ToString("#0.00"));

					objCommand.CommandText	+= "UONumber=@UONumber,";
					// lLoginONumber records which login made the change. UTime uses the database
					// server's GetDate(), so the stored time comes from the server clock.
					objCommand.Parameters.AddWithValue("@UONumber", lLoginONumber);
					objCommand.CommandText	+= "UTime=GetDate()";

					objCommand.CommandText	+= " WHERE PN=@PN";
					objCommand.Parameters.AddWithValue("@PN", lbPN.Text);

					objCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					bOK						= false;
					strErrorMessage			= ex.Message;
				}
			}
			if (bOK)
			{
				// The commit happens only when opening, the transaction start and the UPDATE all
				// succeeded.
				objTrans.Commit();
				objTrans				= null;
			}
			else
			{
				if (objTrans != null)
				{
					// If the transaction was started but not committed, disposing it rolls the
					// UPDATE back. A failure before BeginTransaction leaves objTrans null and
					// skips this step.
					objTrans.Dispose();
					objTrans			= null;
				}
				MessageBox.Show(strErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}

			objConnection.Close();

			this.Cursor = Cursors.Default;

			if (bOK)
			{
				MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว","Done",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// Setting DialogResult to OK before closing tells the caller that the row was
				// changed. A failed save leaves the form open for correction.
				DialogResult	= DialogResult.OK;
				this.Close();
			}

			#endregion
		}

		private void cbCommentMultiLine_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				tbComment.Focus();
			}
		}

		private void cbCommentMultiLine_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turning multiline on also makes Enter insert line breaks (AcceptsReturn), which
			// disables the Enter navigation in tbComment_KeyPress, and enlarges the box to 95
			// pixels.
			if (cbCommentMultiLine.Checked)
			{
				tbComment.AcceptsReturn		= true;
				tbComment.Multiline			= true;
				tbComment.Height		= 95;
			}
			else
			{
				tbComment.AcceptsReturn		= false;
				tbComment.Multiline			= false;
			}
		}



		#endregion

		#region "from fSbProdectAdd-นำบน 2 อัน มาใช้"

		private void cbBrand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// The colour combo is part of the chain only while it is visible; otherwise Enter
				// jumps to the main supplier.
				if (cbProductColor.Visible)
				{
					cbProductColor.Focus();
				}
				else
				{
					tbMainSupplier.Focus();
				}
			}
		}

		private void tbPoint_Enter(object sender, System.EventArgs e)
		{
			tbPoint.SelectAll();
		}

		private void tbPoint_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Passes the current text and selection to myClass.CheckMoney together with the typed
			// character. A false result discards the keystroke.
			if (!myClass.CheckMoney(e.KeyChar,tbPoint.Text,tbPoint.SelectionStart,tbPoint.SelectionLength))
			{
				e.Handled	= true;
			}

			if (e.KeyChar == '\r')
			{
				tbComment.Focus();
			}
		}

		private void tbPoint_Leave(object sender, System.EventArgs e)
		{
			tbPointLeave();
		}

		/// <summary>
		/// Normalizes the point value on leaving the field: Convert.ToDecimal throws on empty or
		/// unparsable text, and that falls back to 0. For example, "" becomes zero and "12.5"
		/// becomes 12.5, both shown in the decimal-places format.
		/// </summary>
		private void tbPointLeave()
		{
			decimal decTemp;

			try
			{
				// Convert.ToDecimal parses using the current culture's number format.
				decTemp		= Convert.ToDecimal(tbPoint.Text);
			}
			catch
			{
				decTemp		= 0;
			}

			tbPoint.Text		= decTemp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbLength_Enter(object sender, System.EventArgs e)
		{
			tbLength.SelectAll();
		}

		/// <summary>
		/// Dimension fields form a chain on Enter: width, length, height, weight, then gross
		/// weight.
		/// </summary>
		private void tbLength_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar,tbLength.Text,tbLength.SelectionStart,tbLength.SelectionLength))
			{
				e.Handled	= true;
			}

			if (e.KeyChar == '\r')
			{
				tbHeight.Focus();
			}
		}

		private void tbLength_Leave(object sender, System.EventArgs e)
		{
			tbLengthLeave();
		}

		/// <summary>
		/// Same normalization as tbPointLeave. Text that does not parse becomes zero rather than
		/// keeping the invalid entry.
		/// </summary>
		private void tbLengthLeave()
		{
			decimal decTemp;

			try
			{
				decTemp		= Convert.ToDecimal(tbLength.Text);
			}
			catch
			{
				decTemp		= 0;
			}

			tbLength.Text	= decTemp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbWidth_Enter(object sender, System.EventArgs e)
		{
			tbWidth.SelectAll();
		}

		private void tbWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar,tbWidth.Text,tbWidth.SelectionStart,tbWidth.SelectionLength))
			{
				e.Handled	= true;
			}

			if (e.KeyChar == '\r')
			{
				tbLength.Focus();
			}
		}

		private void tbWidth_Leave(object sender, System.EventArgs e)
		{
			tbWidthLeave();
		}

		private void tbWidthLeave()
		{
			decimal decTemp;

			try
			{
				decTemp		= Convert.ToDecimal(tbWidth.Text);
			}
			catch
			{
				decTemp		= 0;
			}

			tbWidth.Text	= decTemp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbHeight_Enter(object sender, System.EventArgs e)
		{
			tbHeight.SelectAll();
		}

		private void tbHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar,tbHeight.Text,tbHeight.SelectionStart,tbHeight.SelectionLength))
			{
				e.Handled	= true;
			}

			if (e.KeyChar == '\r')
			{
				tbWeight.Focus();
			}
		}

		private void tbHeight_Leave(object sender, System.EventArgs e)
		{
			tbHeightLeave();
		}

		private void tbHeightLeave()
		{
			decimal decTemp;

			try
			{
				decTemp		= Convert.ToDecimal(tbHeight.Text);
			}
			catch
			{
				decTemp		= 0;
			}

			tbHeight.Text	= decTemp.ToString(myClass.GetDecimalPlacesFormatString());
		}


		private void tbWeight_Enter(object sender, System.EventArgs e)
		{
			tbWeight.SelectAll();
		}

		private void tbWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar,tbWeight.Text,tbWeight.SelectionStart,tbWeight.SelectionLength))
			{
				e.Handled	= true;
			}

			if (e.KeyChar == '\r')
			{
				tbGrossWeight.Focus();
			}
		}

		private void tbWeight_Leave(object sender, System.EventArgs e)
		{
			tbWeightLeave();
		}

		private void tbWeightLeave()
		{
			decimal decTemp;

			try
			{
				decTemp		= Convert.ToDecimal(tbWeight.Text);
			}
			catch
			{
				decTemp		= 0;
			}

			tbWeight.Text	= decTemp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbMainSupplier_Enter(object sender, System.EventArgs e)
		{
			tbMainSupplier.SelectAll();
		}

		/// <summary>
		/// Supplier text uses the same character filter as the comment box, and Enter moves on to
		/// the sales-unit combo.
		/// </summary>
		private void tbMainSupplier_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled	= true;
			}

			if (e.KeyChar == '\r')
			{
				cbSUnit.Focus();
			}
		}

		private void cbSUnit_Enter(object sender, System.EventArgs e)
		{
			// SelectAll on the combo selects its editable text, so typing replaces the current
			// unit.
			cbSUnit.SelectAll();
		}

		private void btMainSupplierChoose_Click(object sender, System.EventArgs e)
		{
			// The choose button delegates to MainSupplierChoose.
			MainSupplierChoose();
		}

		#endregion
	}
}
