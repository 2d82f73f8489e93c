/*
 * Backs the option panel of a form that edits many products at once. Each "edit" checkbox shows
 * its input controls and hides a matching "not edited" label, or the reverse. Numeric text boxes
 * are normalized to the shared decimal format on leave, on Enter, or through MakeTrueValue. Price
 * grid edits are written back to the Price table, and quantity-price thresholds are checked to
 * rise strictly. A subset of the option states is saved to and read back from productmultiedit.dat
 * in the current directory, one "key = value" per line. myClass supplies formats and localized
 * text, and every text lookup overwrites the shared m_strFormLangObjectText.
 */
namespace ZenviTra
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Management;
	using Janus.Windows.GridEX;

	public partial class fProductMultiEdit : System.Windows.Forms.Form
	{
		private void dtGPrice_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			dtGPriceCellUpdated();
		}

		/// <summary>
		/// Writes the edited ChangeValue of the grid's current row back to the Price table as a
		/// non-negative decimal at the configured precision. Nothing happens when the grid has no
		/// rows.
		/// </summary>
		private void dtGPriceCellUpdated()
		{
			if (dtGPrice.RowCount>0)
			{
				int i = 0;
				System.Data.DataRow xRow = null;
				Decimal decimalValue; decimalValue = 0m;

				// The grid row index is used directly as the table row index, so grid rows and
				// table rows must be in the same order.
				i = dtGPrice.GetRow(dtGPrice.Row).RowIndex;
				xRow = PriceDataSet.Tables["Price"].Rows[i];

				try
				{
					// Formatting with the decimal-places string and parsing the result back rounds
					// the value. With a two-decimal format, 12.346 becomes 12.35.
					decimalValue = System.Convert.ToDecimal(dtGPrice.GetRow(dtGPrice.Row).Cells["ChangeValue"].Value);
					decimalValue = System.Convert.ToDecimal(decimalValue.ToString(myClass.GetDecimalPlacesFormatString()));
				}
				catch (System.Exception)
				{
					// A blank or non-numeric cell becomes 0 rather than leaving the old value in
					// place.
					decimalValue = 0;
				}
				// Negative changes are clamped to 0, so -5 is stored as 0.
				if (decimalValue<0)
				{
					decimalValue = 0;
				}
				xRow["ChangeValue"] = decimalValue;

				// AcceptChanges commits every pending change in the whole Price table, so
				// afterwards its rows report Unchanged.
				PriceDataSet.Tables["Price"].AcceptChanges();

				// Resizes the columns so the reformatted value fits.
				dtGPrice.AutoSizeColumns();
			}
		}

		/// <summary>
		/// Writes nine lines in a fixed order: the price, quantity-price, member-discount, group,
		/// brand, point and main-supplier checkbox states, plus the price-type and rounding combo
		/// indexes. Other edit checkboxes are not saved. LoadProductEditPriceFromFile splits each
		/// line on single spaces and reads the value as the third word, so the exact "name = value"
		/// spacing is part of the format.
		/// </summary>
		private void SaveProductEditPriceToFile()
		{
			System.IO.StreamWriter sw = null;
			bool bDone = false;
			string strLine = "";

			try
			{
				// The path is relative to the current directory, which btPicName_Click resets to
				// ZenviTraPath after its file dialog. The file is overwritten every time.
				sw = new System.IO.StreamWriter("productmultiedit.dat", false, System.Text.Encoding.Unicode);

				if (cbEditPrice.Checked)
				{
					strLine = "cbEditPrice = yes";
				}
				else
				{
					strLine = "cbEditPrice = no";
				}
				sw.WriteLine(strLine);

				// SelectedIndex is -1 when nothing is selected, and that is written as "-1".
				strLine = "cbEditPriceType = " + cbEditPriceType.SelectedIndex.ToString();
				sw.WriteLine(strLine);

				strLine = "cbRoundingType = " + cbRoundingType.SelectedIndex.ToString();
				sw.WriteLine(strLine);

				if (cbEditNumPrice.Checked)
				{
					strLine = "cbEditNumPrice = yes";
				}
				else
				{
					strLine = "cbEditNumPrice = no";
				}
				sw.WriteLine(strLine);

				if (cbEditMemberDiscount.Checked)
				{
					strLine = "cbEditMemberDiscount = yes";
				}
				else
				{
					strLine = "cbEditMemberDiscount = no";
				}
				sw.WriteLine(strLine);

				if (cbEditProductGroup.Checked)
				{
					strLine = "cbEditProductGroup = yes";
				}
				else
				{
					strLine = "cbEditProductGroup = no";
				}
				sw.WriteLine(strLine);

				if (cbEditBrand.Checked)
				{
					strLine = "cbEditBrand = yes";
				}
				else
				{
					strLine = "cbEditBrand = no";
				}
				sw.WriteLine(strLine);

				if (cbEditPoint.Checked)
				{
					strLine = "cbEditPoint = yes";
				}
				else
				{
					strLine = "cbEditPoint = no";
				}
				sw.WriteLine(strLine);

				if (cbEditMainSupplier.Checked)
				{
					strLine = "cbEditMainSupplier = yes";
				}
				else
				{
					strLine = "cbEditMainSupplier = no";
				}
				sw.WriteLine(strLine);

				// Set only after all nine lines are written, so any exception above skips the
				// close below.
				bDone = true;
			}
			catch
			{
			}

			if (bDone)
			{
				sw.Close();
			}
		}

		/// <summary>
		/// Applies each recognized "key = value" line to its control. Unknown keys and values other
		/// than yes or no are ignored. A missing file throws inside the try, so every control keeps
		/// its current state.
		/// </summary>
		private void LoadProductEditPriceFromFile()
		{
			System.IO.StreamReader sr = null;
			string strLine = "";
			string[] strWords= null;
			bool bDone = false;

			try
			{
				sr = new System.IO.StreamReader(System.IO.File.OpenRead("productmultiedit.dat"), System.Text.Encoding.Default);

				sr.BaseStream.Seek(0, SeekOrigin.Begin);

				while (!sr.EndOfStream)
				{
					strLine = sr.ReadLine();
					// A line with fewer than three words throws here or at strWords[2]. The catch
					// then ends the whole read, and settings from earlier lines stay applied.
					strWords = strLine.Split(' ');


					// Keys are matched case-sensitively, while the yes and no values are compared
					// after lowering their case.
					if (strWords[0]=="cbEditPrice")
					{
						if (strWords[2].ToLower()=="yes")
						{
							cbEditPrice.Checked = true;
						}
						else if (strWords[2].ToLower()=="no")
						{
							cbEditPrice.Checked = false;
						}
					}
					
					else if (strWords[0]=="cbEditPriceType")
					{
						// A non-numeric value, or an index outside the combo's item range, throws
						// and stops loading at this line. A value of -1 clears the selection.
						cbEditPriceType.SelectedIndex = Convert.ToInt32(strWords[2].ToLower());
					}
					
					else if (strWords[0]=="cbRoundingType")
					{
						cbRoundingType.SelectedIndex = Convert.ToInt32(strWords[2].ToLower());
					}

					// Each key differs, so at most one branch matches a line, whether or not the
					// branches are joined by else.
					if (strWords[0]=="cbEditNumPrice")
					{
						if (strWords[2].ToLower()=="yes")
						{
							cbEditNumPrice.Checked = true;
						}
						else if (strWords[2].ToLower()=="no")
						{
							cbEditNumPrice.Checked = false;
						}
					}

					if (strWords[0]=="cbEditMemberDiscount")
					{
						if (strWords[2].ToLower()=="yes")
						{
							cbEditMemberDiscount.Checked = true;
						}
						else if (strWords[2].ToLower()=="no")
						{
							cbEditMemberDiscount.Checked = false;
						}
					}

					if (strWords[0]=="cbEditProductGroup")
					{
						if (strWords[2].ToLower()=="yes")
						{
							cbEditProductGroup.Checked = true;
						}
						else if (strWords[2].ToLower()=="no")
						{
							cbEditProductGroup.Checked = false;
						}
					}

					if (strWords[0]=="cbEditBrand")
					{
						if (strWords[2].ToLower()=="yes")
						{
							cbEditBrand.Checked = true;
						}
						else if (strWords[2].ToLower()=="no")
						{
							cbEditBrand.Checked = false;
						}
					}

					if (strWords[0]=="cbEditPoint")
					{
						if (strWords[2].ToLower()=="yes")
						{
							cbEditPoint.Checked = true;
						}
						else if (strWords[2].ToLower()=="no")
						{
							cbEditPoint.Checked = false;
						}
					}

					if (strWords[0]=="cbEditMainSupplier")
					{
						if (strWords[2].ToLower()=="yes")
						{
							cbEditMainSupplier.Checked = true;
						}
						else if (strWords[2].ToLower()=="no")
						{
							cbEditMainSupplier.Checked = false;
						}
					}
				}
				// Reached only when every line was read without an exception, and only then is the
				// reader closed.
				bDone = true;
			}
			catch
			{
			}

			if (bDone)
			{
				sr.Close();
			}
		}

		/// <summary>
		/// Rounds a price by rounding-type index. Type 0 returns the input unchanged and type 1
		/// gives the nearest integer. Types 2, 4, 6 and 8 round up, and types 3, 5, 7 and 9 round
		/// down, to multiples of 10, 100, 500 and 1000. Any other index returns 0.
		/// </summary>
		public decimal RoundingDecimal(int TypeIn, decimal DecimalIn)
		{
			Decimal DecimalOut; DecimalOut = 0m;
			Int64 intIn = 0;

			// Every type above 0 starts from this integer, so the fraction is dropped before
			// stepping. Convert.ToInt32 rounds halves to even: 12.5 gives 12 and 13.5 gives 14.
			intIn = Convert.ToInt32(DecimalIn);
			if (TypeIn == 0)
			{
				DecimalOut = DecimalIn;
			}
			else if (TypeIn == 1)
			{
				DecimalOut =(Decimal)intIn;
			}
			else if (TypeIn == 2)
			{
				// The remainder is zero or negative for negative inputs, so those come back as the
				// plain integer. For example, -1234 stays -1234.
				if ((intIn%10)>0)
				{
					// Type 2 with 1234.4: intIn is 1234 and 1234 % 10 is 4, so (123 + 1) * 10
					// gives 1240. With 1230.4, intIn is 1230, the remainder is 0, and the result
					// is 1230.
					DecimalOut =(Decimal)(((intIn/10)+1)*10);
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}
			else if (TypeIn == 3)
			{
				if ((intIn%10)>0)
				{
					// Type 3 with 1234: 123 * 10 gives 1230.
					DecimalOut =(Decimal)((intIn/10)*10);
					// Rounding down never returns 0 for a positive input. With 7, 7 / 10 * 10 is
					// 0, so the integer 7 is kept.
					if (DecimalOut == 0)
					{
						DecimalOut = (Decimal)intIn;
					}
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}
			else if (TypeIn == 4)
			{
				// Type 4 with 1234: the remainder is 34, so (12 + 1) * 100 gives 1300.
				if ((intIn%100)>0)
				{
					DecimalOut =(Decimal)(((intIn/100)+1)*100);
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}
			else if (TypeIn == 5)
			{
				if ((intIn%100)>0)
				{
					// Type 5 with 1234 gives 1200, and 45 gives 45 because rounding down would
					// reach 0.
					DecimalOut =(Decimal)((intIn/100)*100);
					if (DecimalOut == 0)
					{
						DecimalOut = (Decimal)intIn;
					}
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}
			else if (TypeIn == 6)
			{
				if ((intIn%500)>0)
				{
					// Type 6 with 1234: 1234 / 500 is 2, so (2 + 1) * 500 gives 1500.
					DecimalOut =(Decimal)(((intIn/500)+1)*500);
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}
			else if (TypeIn == 7)
			{
				if ((intIn%500)>0)
				{
					// Type 7 with 1234 gives 1000, and 300 stays 300.
					DecimalOut =(Decimal)((intIn/500)*500);
					if (DecimalOut == 0)
					{
						DecimalOut = (Decimal)intIn;
					}
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}
			else if (TypeIn == 8)
			{
				if ((intIn%1000)>0)
				{
					// Type 8 with 1234 gives 2000, and type 9 below gives 1000.
					DecimalOut =(Decimal)(((intIn/1000)+1)*1000);
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}
			else if (TypeIn == 9)
			{
				if ((intIn%1000)>0)
				{
					DecimalOut =(Decimal)((intIn/1000)*1000);
					if (DecimalOut == 0)
					{
						DecimalOut = (Decimal)intIn;
					}
				}
				else
				{
					DecimalOut =(Decimal)intIn;
				}
			}

			return DecimalOut;
		}

		/// <summary>
		/// Checking shows the point label, box and suffix and hides the "not edited" label.
		/// Unchecking does the reverse, so only one of the two states is shown at a time.
		/// </summary>
		private void cbEditPoint_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditPoint.Checked==true)
			{
				lbPointPre.Visible = true;
				tbPoint.Visible = true;
				lbPointAfter.Visible = true;
				lbNotEditPoint.Visible = false;
			}
			else
			{
				lbPointPre.Visible = false;
				tbPoint.Visible = false;
				lbPointAfter.Visible = false;
				lbNotEditPoint.Visible = true;
			}
		}

		private void tbPoint_Enter(object sender, System.EventArgs e)
		{
			tbPoint.SelectAll();
		}

		private void tbPoint_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// When CheckMoney rejects the key for the current text and selection, Handled drops
			// the character before it reaches the box.
			if (!myClass.CheckMoney(e.KeyChar, tbPoint.Text, tbPoint.SelectionStart, tbPoint.SelectionLength))
			{
				e.Handled = true;
			}

			// Enter (character 13) normalizes the value at once, without waiting for focus to
			// leave.
			if (e.KeyChar == 13)
			{
				tbPointLeave();
			}
		}

		private void tbPoint_Leave(object sender, System.EventArgs e)
		{
			tbPointLeave();
		}

		/// <summary>
		/// Text that will not parse becomes 0, then the value is rewritten in the shared decimal
		/// format. For example, "abc" becomes 0 in that format.
		/// </summary>
		private void tbPointLeave()
		{
			Decimal decimalValue; decimalValue = 0m;

			try
			{
				decimalValue = System.Convert.ToDecimal(tbPoint.Text);
			}
			catch
			{
				decimalValue = 0m;
			}
			tbPoint.Text = decimalValue.ToString(myClass.GetDecimalPlacesFormatString());
		}

		/// <summary>
		/// Applies the same normalization as leaving each box, so a value typed into a box that
		/// still has focus is normalized too. Trailing spaces are trimmed from the three free-text
		/// boxes.
		/// </summary>
		private void MakeTrueValue()
		{
			tbPointLeave();
			tbStandardCostLeave();
			tbGrossWeightLeave();
			tbMainSupplier.Text = tbMainSupplier.Text.TrimEnd();
			tbLocation.Text = tbLocation.Text.TrimEnd();
			tbComment.Text = tbComment.Text.TrimEnd();
		}

		private void cbEditMainSupplier_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditMainSupplier.Checked==true)
			{
				lbMainSupplierPre.Visible = true;
				tbMainSupplier.Visible = true;
				btMainSupplierChoose.Visible = true;
				lbNoEditMainSupplier.Visible = false;
			}
			else
			{
				lbMainSupplierPre.Visible = false;
				tbMainSupplier.Visible = false;
				btMainSupplierChoose.Visible = false;
				lbNoEditMainSupplier.Visible = true;
			}
		}

		private void cbEditProductGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditProductGroup.Checked==true)
			{
				lbProductGroupPre.Visible = true;
				cbProductGroup.Visible = true;
				lbNoEditProductGroup.Visible = false;
			}
			else
			{
				lbProductGroupPre.Visible = false;
				cbProductGroup.Visible = false;
				lbNoEditProductGroup.Visible = true;
			}
		}

		private void cbEditBrand_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditBrand.Checked==true)
			{
				lbBrandPre.Visible = true;
				cbBrand.Visible = true;
				lbNoEditBrand.Visible = false;
			}
			else
			{
				lbBrandPre.Visible = false;
				cbBrand.Visible = false;
				lbNoEditBrand.Visible = true;
			}
		}

		/// <summary>
		/// Opens the supplier picker with this form's login number and shared helper. Only an OK
		/// result copies the choice; a cancel keeps the current text.
		/// </summary>
		private void MainSupplierChoose()
		{
			fMainSupplierChoose MainSupplierChoose = new fMainSupplierChoose();
			MainSupplierChoose.lLoginONumber = lLoginONumber;
			MainSupplierChoose.myClass = myClass;

			if (MainSupplierChoose.ShowDialog()==DialogResult.OK)
			{
				tbMainSupplier.Text = MainSupplierChoose.m_strMainSupplierChoose;
			}
		}

		private void btMainSupplierChoose_Click(object sender, System.EventArgs e)
		{
			MainSupplierChoose();
		}

		/// <summary>
		/// Changes only the displayed text of the Channel cell, not its value. Channel 100 shows
		/// the localized minimum-price text, and channel 3 shows the localized price text followed
		/// by " 3".
		/// </summary>
		private void dtGPrice_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType==RowType.Record)
			{
				Int64 Channel = 0;
				Channel = Convert.ToInt32(e.Row.Cells["Channel"].Value);

				if (Channel==100)
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMinPrice", out m_strFormLangObjectText, out m_fFormLangFont);
					e.Row.Cells["Channel"].Text = m_strFormLangObjectText;
				}
				else
				{
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tPrice", out m_strFormLangObjectText, out m_fFormLangFont);
					e.Row.Cells["Channel"].Text = m_strFormLangObjectText + " " + Channel.ToString();
				}
			}
		}

		/// <summary>
		/// The quantity-price grid is disabled as well as hidden, so it cannot take input while
		/// unchecked.
		/// </summary>
		private void cbEditNumPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditNumPrice.Checked==true)
			{
				dtGNumPrice.Visible = true;
				dtGNumPrice.Enabled = true;
				lbNotEditNumPrice.Visible = false;
			}
			else
			{
				dtGNumPrice.Visible = false;
				dtGNumPrice.Enabled = false;
				lbNotEditNumPrice.Visible = true;
			}
		}

		/// <summary>
		/// Reads the Number column of the first four NumPrice rows, which must exist. Every
		/// positive number must be strictly greater than the last positive one before it, while
		/// zero or negative entries are skipped. The first failure stops the check and returns
		/// false with a localized message naming the limit.
		/// </summary>
		private bool CheckNumPriceIsOK(out string ErrorMessage)
		{
			bool bOK = true;
			Decimal ValNumPrice1; ValNumPrice1 = 0m;
			Decimal ValNumPrice2; ValNumPrice2 = 0m;
			Decimal ValNumPrice3; ValNumPrice3 = 0m;
			Decimal ValNumPrice4; ValNumPrice4 = 0m;
			Decimal LastNumPrice; LastNumPrice = 0m;

			ErrorMessage = "";

			ValNumPrice1 = Convert.ToDecimal(NumPriceDataSet.Tables["NumPrice"].Rows[0]["Number"]);
			ValNumPrice2 = Convert.ToDecimal(NumPriceDataSet.Tables["NumPrice"].Rows[1]["Number"]);
			ValNumPrice3 = Convert.ToDecimal(NumPriceDataSet.Tables["NumPrice"].Rows[2]["Number"]);
			ValNumPrice4 = Convert.ToDecimal(NumPriceDataSet.Tables["NumPrice"].Rows[3]["Number"]);

			// Row 0 is never rejected. If it is not positive, the limit stays 0 and any positive
			// later value passes.
			if (ValNumPrice1>0)
			{
				LastNumPrice = ValNumPrice1;
			}

			if (ValNumPrice2>0)
			{
				// Example: 10, 0, 5. Row 1 is skipped, and row 2's 5 is not above 10, so the
				// Error2 text is used with 10 appended.
				if (ValNumPrice2<=LastNumPrice)
				{
					bOK = false;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CheckNumPriceIsOKError1", out m_strFormLangObjectText, out m_fFormLangFont);
					ErrorMessage = m_strFormLangObjectText + " " + LastNumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				}
				else
				{
					LastNumPrice = ValNumPrice2;
				}
			}

			if (bOK)
			{
				if (ValNumPrice3>0)
				{
					if (ValNumPrice3<=LastNumPrice)
					{
						bOK = false;
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CheckNumPriceIsOKError2", out m_strFormLangObjectText, out m_fFormLangFont);
						ErrorMessage = m_strFormLangObjectText + " " + LastNumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					else
					{
						LastNumPrice = ValNumPrice3;
					}
				}
			}

			if (bOK)
			{
				if (ValNumPrice4>0)
				{
					if (ValNumPrice4<=LastNumPrice)
					{
						bOK = false;
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "CheckNumPriceIsOKError3", out m_strFormLangObjectText, out m_fFormLangFont);
						ErrorMessage = m_strFormLangObjectText + " " + LastNumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					else
					{
						LastNumPrice = ValNumPrice4;
					}
				}
			}

			return bOK;
		}

		/// <summary>
		/// Same show/hide pattern as the other edit checkboxes, applied to the standard-cost label
		/// and box.
		/// </summary>
		private void cbEditStandardCost_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditStandardCost.Checked==true)
			{
				lbStandardCostPre.Visible = true;
				tbStandardCost.Visible = true;
				lbNoEditStandardCost.Visible = false;
			}
			else
			{
				lbStandardCostPre.Visible = false;
				tbStandardCost.Visible = false;
				lbNoEditStandardCost.Visible = true;
			}
		}

		/// <summary>
		/// The multi-line option checkbox is hidden along with the comment box, because it applies
		/// only when the comment is edited.
		/// </summary>
		private void cbEditComment_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditComment.Checked==true)
			{
				lbCommentPre.Visible = true;
				cbCommentMultiLine.Visible = true;
				tbComment.Visible = true;
				lbNoEditComment.Visible = false;
			}
			else
			{
				lbCommentPre.Visible = false;
				cbCommentMultiLine.Visible = false;
				tbComment.Visible = false;
				lbNoEditComment.Visible = true;
			}
		}

		private void tbStandardCost_Enter(object sender, System.EventArgs e)
		{
			tbStandardCost.SelectAll();
		}

		/// <summary>
		/// Same key filtering and Enter handling as tbPoint_KeyPress, for the standard cost.
		/// </summary>
		private void tbStandardCost_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbStandardCost.Text, tbStandardCost.SelectionStart, tbStandardCost.SelectionLength))
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
				tbStandardCostLeave();
			}
		}

		private void tbStandardCost_Leave(object sender, System.EventArgs e)
		{
			tbStandardCostLeave();
		}

		/// <summary>
		/// Same parse-or-0 and reformat as tbPointLeave.
		/// </summary>
		private void tbStandardCostLeave()
		{
			Decimal decimalValue; decimalValue = 0m;

			try
			{
				decimalValue = System.Convert.ToDecimal(tbStandardCost.Text);
			}
			catch
			{
				decimalValue = 0m;
			}
			tbStandardCost.Text = decimalValue.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		private void tbMainSupplier_Enter(object sender, System.EventArgs e)
		{
			tbMainSupplier.SelectAll();
		}

		private void tbLocation_Enter(object sender, System.EventArgs e)
		{
			tbLocation.SelectAll();
		}

		private void cbEditLocation_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditLocation.Checked==true)
			{
				lbLocationPre.Visible = true;
				tbLocation.Visible = true;
				lbNoEditLocation.Visible = false;
			}
			else
			{
				lbLocationPre.Visible = false;
				tbLocation.Visible = false;
				lbNoEditLocation.Visible = true;
			}
		}

		private void tbGrossWeight_Enter(object sender, System.EventArgs e)
		{
			tbGrossWeight.SelectAll();
		}

		/// <summary>
		/// Gross weight uses the same money-style key filter as the price boxes.
		/// </summary>
		private void tbGrossWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbGrossWeight.Text, tbGrossWeight.SelectionStart, tbGrossWeight.SelectionLength))
			{
				e.Handled = true;
			}

			if (e.KeyChar == 13)
			{
				tbGrossWeightLeave();
			}
		}

		private void tbGrossWeight_Leave(object sender, System.EventArgs e)
		{
			tbGrossWeightLeave();
		}

		/// <summary>
		/// Same parse-or-0 and reformat as tbPointLeave, for the gross weight.
		/// </summary>
		private void tbGrossWeightLeave()
		{
			Decimal decimalValue; decimalValue = 0m;

			try
			{
				decimalValue = System.Convert.ToDecimal(tbGrossWeight.Text);
			}
			catch
			{
				decimalValue = 0m;
			}
			tbGrossWeight.Text = decimalValue.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void cbEditGrossWeight_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditGrossWeight.Checked==true)
			{
				lbGrossWeightPre.Visible = true;
				tbGrossWeight.Visible = true;
				lbNoEditGrossWeight.Visible = false;
			}
			else
			{
				lbGrossWeightPre.Visible = false;
				tbGrossWeight.Visible = false;
				lbNoEditGrossWeight.Visible = true;
			}
		}

		private void cbEditProductColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditProductColor.Checked==true)
			{
				lbProductColorPre.Visible = true;
				cbProductColor.Visible = true;
				lbNoEditProductColor.Visible = false;
			}
			else
			{
				lbProductColorPre.Visible = false;
				cbProductColor.Visible = false;
				lbNoEditProductColor.Visible = true;
			}
		}

		private void cbEditProductSize_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditProductSize.Checked==true)
			{
				lbProductSizePre.Visible = true;
				cbProductSize.Visible = true;
				lbNoEditProductSize.Visible = false;
			}
			else
			{
				lbProductSizePre.Visible = false;
				cbProductSize.Visible = false;
				lbNoEditProductSize.Visible = true;
			}
		}

		private void cbEditPrinterID_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditPrinterID.Checked==true)
			{
				lbPrinterIDPre.Visible = true;
				cbPrinterID.Visible = true;
				lbNoEditPrinterID.Visible = false;
			}
			else
			{
				lbPrinterIDPre.Visible = false;
				cbPrinterID.Visible = false;
				lbNoEditPrinterID.Visible = true;
			}
		}

		private void cbEditVatStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditVatStatus.Checked==true)
			{
				lbVatStatusPre.Visible = true;
				cbVatStatus.Visible = true;
				lbNoEditVatStatus.Visible = false;
			}
			else
			{
				lbVatStatusPre.Visible = false;
				cbVatStatus.Visible = false;
				lbNoEditVatStatus.Visible = true;
			}
		}

		private void cbEditProductVolume_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditProductVolume.Checked==true)
			{
				lbProductVolumePre.Visible = true;
				cbProductVolume.Visible = true;
				lbNoEditProductVolume.Visible = false;
			}
			else
			{
				lbProductVolumePre.Visible = false;
				cbProductVolume.Visible = false;
				lbNoEditProductVolume.Visible = true;
			}
		}

		/// <summary>
		/// This option has no prefix label, so only the checkbox and its "not edited" label swap.
		/// </summary>
		private void cbEditHotProduct_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditHotProduct.Checked==true)
			{
				cbHotProduct.Visible = true;
				lbNoEditHotProduct.Visible = false;
			}
			else
			{
				cbHotProduct.Visible = false;
				lbNoEditHotProduct.Visible = true;
			}
		}

		/// <summary>
		/// The picture button and the chosen-name label appear together, so a selection made before
		/// unchecking stays in lbPicName, merely hidden.
		/// </summary>
		private void cbEditPicName_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditPicName.Checked==true)
			{
				btPicName.Visible = true;
				lbPicName.Visible = true;
				lbNoEditPicName.Visible = false;
			}
			else
			{
				btPicName.Visible = false;
				lbPicName.Visible = false;
				lbNoEditPicName.Visible = true;
			}
		}

		private void btPicName_Click(object sender, System.EventArgs e)
		{
			string strPicturePath = myClass.ZenviTraPath + "Pictures";
			System.Windows.Forms.OpenFileDialog OpenDialog = new System.Windows.Forms.OpenFileDialog();

			if (!System.IO.Directory.Exists(strPicturePath))
			{
				System.IO.Directory.CreateDirectory(strPicturePath);
			}

			// The dialog opens in the Pictures folder under ZenviTraPath, which is created first
			// if it does not exist.
			OpenDialog.Filter = "Image Files (*.jpg;*.jpeg,*.bmp,*.png)|*.jpg;*.jpeg;*.bmp;*.png|All files (*.*)|*.*";
			OpenDialog.InitialDirectory = strPicturePath;

			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				// The stored name is relative to ZenviTraPath less its last character. With
				// ZenviTraPath "C:\NS\" and file "C:\NS\Pictures\a.jpg", it stores
				// "\Pictures\a.jpg".
				lbPicName.Text = OpenDialog.FileName.Replace(myClass.ZenviTraPath.Substring(0, myClass.ZenviTraPath.Length-1), "");
			}
			else
			{
				// Cancelling clears any earlier choice instead of keeping it.
				lbPicName.Text = "";
			}
				
			// OpenFileDialog can change the process's current directory. Resetting it keeps
			// relative paths such as productmultiedit.dat resolving under ZenviTraPath.
			System.IO.Directory.SetCurrentDirectory(myClass.ZenviTraPath);
		}

		/// <summary>
		/// Multi-line mode accepts Enter as a new line and grows the box to 80 pixels high.
		/// Unchecking does not restore the earlier Height.
		/// </summary>
		private void cbCommentMultiLine_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbCommentMultiLine.Checked)
			{
				tbComment.AcceptsReturn = true;
				tbComment.Multiline = true;
				tbComment.Height = 80;
			}
			else
			{
				tbComment.AcceptsReturn = false;
				tbComment.Multiline = false;
			}
		}
		/// <summary>
		/// Same show/hide pattern for the show-on-web option.
		/// </summary>
		private void cbEditShowOnWeb_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEditShowOnWeb.Checked==true)
			{
				lbShowOnWebPre.Visible = true;
				cbShowOnWeb.Visible = true;
				lbNoEditShowOnWeb.Visible = false;
			}
			else
			{
				lbShowOnWebPre.Visible = false;
				cbShowOnWeb.Visible = false;
				lbNoEditShowOnWeb.Visible = true;
			}
		}
		/// <summary>
		/// Disposes the components container only on an explicit dispose, not during finalization,
		/// then lets the base Form release its own resources.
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
	}
}
