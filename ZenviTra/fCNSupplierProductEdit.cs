/*
 * Edits one line of a credit-note product grid owned by a parent fCNSupplier form, showing the
 * previous, current and next grid rows as three stacked rows of controls (suffixes 1, 2, 3), where
 * only the middle row is editable. When the user presses Up, Down or Enter, the code runs three
 * steps in order. MakeTrueValue normalises the number and price and recomputes the line total.
 * CanUseNumber then validates the quantity against unit, serial and expiry rules, and EditData
 * writes the middle row back into the parent's Product table and recalculates totals. MoveUp or
 * MoveDown then slides the three-row window one grid row and keeps the parent grid's current row
 * in step, closing the form once it passes either end. The caller must set myClass, fParent and
 * iPosition, and fill all three rows, before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Modal-style editor; every edit goes straight into fParent.ProductDataSet, so closing the
	/// form needs no save step beyond the last committed row.
	/// </summary>
	public class fCNSupplierProductEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed on unchanged to the comment picker and the unit picker dialogs.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Supplies formatting strings, access checks, unit ratios and key filters; Load
		/// dereferences it, so it must be set before the form is shown.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Source of the grid rows (dtGProduct), serial and expiry grids, the Product DataSet that
		/// EditData writes, and the totals recalculation.
		/// </summary>
		public fCNSupplier fParent;
		/// <summary>
		/// Index passed to fParent.dtGProduct.GetRow for the row shown in the middle;
		/// MoveUp/MoveDown change it by one and copy it to the grid's Row.
		/// </summary>
		public int iPosition;
		/// <summary>
		/// Set in KeyDown when the caret sits at the text's edge, then consumed in KeyUp to
		/// reselect the whole text instead of leaving the caret there.
		/// </summary>
		private bool bProductNameSelectAll;
		private bool bNumberSelectAll;
		private bool bPriceSelectAll;
		public System.Data.DataSet ProductDataSet;
		public System.Data.DataSet CNSNDataSet;
		public System.Windows.Forms.TextBox tbPrice2;
		public System.Windows.Forms.Label lbPrice3;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label lbPrice1;
		public System.Windows.Forms.Label lbNumAvailable2;
		public System.Windows.Forms.Label lbNumAvailable3;
		private System.Windows.Forms.Label lbNumAvailable;
		public System.Windows.Forms.Label lbNumAvailable1;
		public System.Windows.Forms.TextBox tbProductName2;
		public System.Windows.Forms.Label lbMoney2;
		public System.Windows.Forms.Label lbMoney3;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label lbMoney1;
		public System.Windows.Forms.Label lbItem3;
		public System.Windows.Forms.Label lbItem2;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label lbItem1;
		private System.Windows.Forms.Button btLUnit2;
		public System.Windows.Forms.Label lbLUnit2;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.TextBox tbNumber2;
		public System.Windows.Forms.Label lbLUnit3;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label lbLUnit1;
		public System.Windows.Forms.Label lbNumber3;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label lbNumber1;
		public System.Windows.Forms.Label lbProductName3;
		private System.Windows.Forms.Label lbProductName;
		public System.Windows.Forms.Label lbProductName1;
		public System.Windows.Forms.Label lbPN3;
		public System.Windows.Forms.Label lbPN2;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label lbPN1;
		public System.Windows.Forms.Label lbStock2;
		public System.Windows.Forms.Label lbStock3;
		private System.Windows.Forms.Label lbStock;
		public System.Windows.Forms.Label lbStock1;
		public System.Windows.Forms.Label lbProductSizeName2;
		public System.Windows.Forms.Label lbProductSizeName3;
		private System.Windows.Forms.Label lbProductSizeName;
		public System.Windows.Forms.Label lbProductSizeName1;
		public System.Windows.Forms.Label lbProductColorName2;
		public System.Windows.Forms.Label lbProductColorName3;
		private System.Windows.Forms.Label lbProductColorName;
		public System.Windows.Forms.Label lbProductColorName1;
		public System.Windows.Forms.TextBox tbComment2;
		public System.Windows.Forms.Label lbComment3;
		private System.Windows.Forms.Label lbComment;
		public System.Windows.Forms.Label lbComment1;
		/// <summary>
		/// 0 makes CanUseNumber cap the quantity at the available number; 1 hides the
		/// available-number column in Shown; any other non-zero value caps the quantity at stock
		/// instead.
		/// </summary>
		public long m_lReferType = 0;
		bool bCommentSelectAll = false;
		/// <summary>
		/// Read once in Load; when false, tbComment2_KeyPress swallows every typed character.
		/// </summary>
		bool m_bCanInputCNSupplierProductComment = false;
		private System.ComponentModel.IContainer components = null;

		//=================================================================================
		// Public Function
		//=================================================================================
		public fCNSupplierProductEdit()
		{
			// Only builds the controls; the public fields are still unset here and must be filled
			// before Load runs.
			InitializeComponent();
		}

		//=================================================================================
		// Private Function
		//=================================================================================
		private void CNSupplierProductEdit_Load(Object eventSender, System.EventArgs eventArgs)
		{
			// Fetched before anything else because the comment KeyPress handler reads this flag on
			// every key.
			m_bCanInputCNSupplierProductComment = myClass.GetAccessLevelAllow("InputCNSupplierProductComment");
			// Styles the name box and unit button for whatever row the caller placed in the
			// middle.
			CheckProductSet();
			bProductNameSelectAll = false;
			bNumberSelectAll = false;
			bPriceSelectAll = false;
			bCommentSelectAll = false;
		}

		/// <summary>
		/// Runs before the focused control's key handlers, so Esc, F5 and F8 work from any field.
		/// Esc closes without committing the middle row's pending edits.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == 27)
			{
				//Esc
				Close();
				return true;
			}
			else if (msg.WParam.ToInt32() == (int)Keys.F5)
			{
				//F5
				fCNSupplierComment fCNSupplierCommentForm = new fCNSupplierComment();
				fCNSupplierCommentForm.myClass = myClass;
				fCNSupplierCommentForm.lLoginONumber = lLoginONumber;
				// Only an OK result replaces the comment; cancelling the picker leaves the current
				// text alone.
				if (fCNSupplierCommentForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					tbComment2.Text = fCNSupplierCommentForm.m_strSelectcomment;
				}
				return true;
			}
			else if (msg.WParam.ToInt32() == (int)Keys.F8)
			{
				//F8
				tbComment2.Text = "";
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// A service row (PN shown as the marker text) gets a white, typeable name box and no unit
		/// choice; other rows take the form's background colour and keep the unit button, matching
		/// the name KeyPress handler that blocks typing for them. It must be rerun after every move
		/// because the middle row's type may change.
		/// </summary>
		private void CheckProductSet()
		{
			if (lbPN2.Text == "บริการ")
			{
				tbProductName2.BackColor = System.Drawing.Color.White;
				btLUnit2.Enabled = false;
			}
			else
			{
				tbProductName2.BackColor = BackColor;
				btLUnit2.Enabled = true;
			}
		}

		/// <summary>
		/// Width changes happen in Shown, after layout. When m_lReferType is 1, the
		/// available-number column is hidden and the name column stretches to its right edge. For
		/// example, name at x 110 and available number right edge 600 give width 490; size then
		/// moves to 600-55=545 and colour to 545-1-55=489. The colour/size block runs second and
		/// reads those new Left values, so with both on the name shrinks to 489-1-110=378.
		/// </summary>
		private void CNSupplierProductEdit_Shown(Object eventSender, System.EventArgs eventArgs)
		{


			if ((m_lReferType == 1))
			{
				lbNumAvailable.Visible = false;
				lbNumAvailable1.Visible = false;
				lbNumAvailable2.Visible = false;
				lbNumAvailable3.Visible = false;

				lbProductName.Width = lbNumAvailable.Right - lbProductName.Left;
				lbProductName1.Width = lbNumAvailable1.Right - lbProductName1.Left;
				tbProductName2.Width = lbNumAvailable2.Right - tbProductName2.Left;
				lbProductName3.Width = lbNumAvailable3.Right - lbProductName3.Left;

				lbProductSizeName.Left = lbProductName.Right - lbProductSizeName.Width;
				lbProductSizeName1.Left = lbProductName1.Right - lbProductSizeName1.Width;
				lbProductSizeName2.Left = tbProductName2.Right - lbProductSizeName2.Width;
				lbProductSizeName3.Left = lbProductName3.Right - lbProductSizeName3.Width;

				lbProductColorName.Left = lbProductSizeName.Left - 1 - lbProductColorName.Width;
				lbProductColorName1.Left = lbProductSizeName1.Left - 1 - lbProductColorName1.Width;
				lbProductColorName2.Left = lbProductSizeName2.Left - 1 - lbProductColorName2.Width;
				lbProductColorName3.Left = lbProductSizeName3.Left - 1 - lbProductColorName3.Width;
			}

			if ((myClass.bCanUseProductColorAndSize == true))
			{
				lbProductColorName.Visible = true;
				lbProductColorName1.Visible = true;
				lbProductColorName2.Visible = true;
				lbProductColorName3.Visible = true;

				lbProductSizeName.Visible = true;
				lbProductSizeName1.Visible = true;
				lbProductSizeName2.Visible = true;
				lbProductSizeName3.Visible = true;

				lbProductName.Width = lbProductColorName.Left - 1 - lbProductName.Left;
				lbProductName1.Width = lbProductColorName1.Left - 1 - lbProductName1.Left;
				// The editable box is given no 1-pixel gap, unlike the three labels.
				tbProductName2.Width = lbProductColorName2.Left - tbProductName2.Left;
				lbProductName3.Width = lbProductColorName3.Left - 1 - lbProductName3.Left;
			}


			// Quantity is the starting field so the user can type over it at once.
			tbNumber2.Focus();
			tbNumber2.SelectAll();
		}

		private void tbNumber2_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			tbNumber2.SelectAll();
		}
		/// <summary>
		/// Arrow keys move between fields only when the whole text is selected; otherwise they move
		/// the caret. Up commits and steps to the previous grid row (MoveDown); Down commits and
		/// steps to the next (MoveUp).
		/// </summary>
		private void tbNumber2_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int KeyCode = eventArgs.KeyValue;

			if (KeyCode == 39)
			{
				//'Right
				if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
				{
					if (tbPrice2.Enabled)
					{
						tbPrice2.Focus();
						tbPrice2.SelectAll();
					}
				}
				else if (tbNumber2.SelectionStart == tbNumber2.Text.Length)
				{
					bNumberSelectAll = true;
				}
			}
			else if (KeyCode == 37)
			{
				//'Left
				if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
				{
					// A service row has no price step to the left, so focus goes to the editable
					// name box.
					if (lbPN2.Text == "บริการ")
					{
						tbProductName2.Focus();
						tbProductName2.SelectAll();
					}
					else
					{
						if (tbPrice2.Enabled)
						{
							tbPrice2.Focus();
							tbPrice2.SelectAll();
						}
					}
				}
				else if (tbNumber2.SelectionStart == 0)
				{
					bNumberSelectAll = true;
				}
			}
			else if (KeyCode == 38)
			{
				// ****** Up ******
				//----------------
				MakeTrueValue();
				// Nothing is written and the row does not change unless validation passes;
				// CanUseNumber has already shown the message and refocused quantity.
				if (CanUseNumber())
				{
					EditData();
					MoveDown();
				}
			}
			else if (KeyCode == 40)
			{
				// ****** Down ******
				//------------------
				MakeTrueValue();
				if (CanUseNumber())
				{
					EditData();
					MoveUp();
				}
			}
			else if (KeyCode == 113)
			{
				//'F2
				btLUnit2_Click(eventSender, eventArgs);
			}
		}
		/// <summary>
		/// CheckMoney decides from the current text and selection whether the key may be typed.
		/// Enter is still handled below even if it was marked Handled.
		/// </summary>
		private void tbNumber2_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (myClass.CheckMoney(eventArgs.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength) == false)
			{
				eventArgs.Handled = true;
			}

			// With price available, Enter just advances to price; without it, Enter commits the
			// row and moves to the next one, keeping focus on quantity.
			if (eventArgs.KeyChar == '\r')
			{
				// ****** Enter ******
				//-------------------
				if (tbPrice2.Enabled)
				{
					tbPrice2.Focus();
					tbPrice2.SelectAll();
				}
				else
				{
					MakeTrueValue();
					if (CanUseNumber())
					{
						EditData();
						MoveUp();
					}
					tbNumber2.Focus();
					tbNumber2.SelectAll();
				}
			}
		}
		/// <summary>
		/// After an Up/Down move the box holds the new row's value, so the whole text is reselected
		/// for overtyping.
		/// </summary>
		private void tbNumber2_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int KeyCode = eventArgs.KeyValue;

			if (KeyCode == 40 | KeyCode == 38)
			{
				// ****** Up,Down ******
				tbNumber2.SelectAll();
			}
			else if (KeyCode == 37 | KeyCode == 39)
			{
				// ****** Left, Right ******
				if (bNumberSelectAll == true)
				{
					tbNumber2.SelectAll();
					bNumberSelectAll = false;
				}
			}
		}
		private void tbNumber2_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			tbNumber2Leave();
		}
		/// <summary>
		/// Any unparsable text, including an empty box, becomes 0, and the result is rewritten with
		/// the configured decimal places. This keeps the later ToDecimal calls in MakeTrueValue,
		/// CanUseNumber and EditData from failing on this field.
		/// </summary>
		private void tbNumber2Leave()
		{
			decimal X = new decimal();

			try
			{
				X = System.Convert.ToDecimal(tbNumber2.Text);
			}
			catch
			{
				X = 0;
			}

			tbNumber2.Text = X.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbPrice2_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			tbPrice2.SelectAll();
		}
		/// <summary>
		/// Price sits between quantity and the row end, so both Left and Right with all text
		/// selected return to quantity.
		/// </summary>
		private void tbPrice2_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int KeyCode = eventArgs.KeyValue;

			if (KeyCode == 39)
			{
				//'Right
				if (tbPrice2.SelectionLength == tbPrice2.Text.Length)
				{
					tbNumber2.Focus();
					tbNumber2.SelectAll();
				}
				else if (tbPrice2.SelectionStart == tbPrice2.Text.Length)
				{
					bPriceSelectAll = true;
				}
			}
			else if (KeyCode == 37)
			{
				//'Left
				if (tbPrice2.SelectionLength == tbPrice2.Text.Length)
				{
					tbNumber2.Focus();
					tbNumber2.SelectAll();
				}
				else if (tbPrice2.SelectionStart == 0)
				{
					bPriceSelectAll = true;
				}
			}
			else if (KeyCode == 38)
			{
				// ****** Up ******
				//----------------
				MakeTrueValue();
				if (CanUseNumber())
				{
					EditData();
					MoveDown();
				}
			}
			else if (KeyCode == 40)
			{
				// ****** Down ******
				//------------------
				MakeTrueValue();
				if (CanUseNumber())
				{
					EditData();
					MoveUp();
				}
			}
			else if (KeyCode == 113)
			{
				//'F2
				btLUnit2_Click(eventSender, eventArgs);
			}
		}
		private void tbPrice2_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (myClass.CheckMoney(eventArgs.KeyChar, tbPrice2.Text, tbPrice2.SelectionStart, tbPrice2.SelectionLength) == false)
			{
				eventArgs.Handled = true;
			}

			// Enter in price always commits and advances, then puts focus back on quantity for the
			// next row.
			if (eventArgs.KeyChar == '\r')
			{
				// ****** Enter ******
				//-------------------
				MakeTrueValue();
				if (CanUseNumber())
				{
					EditData();
					MoveUp();
				}
				tbNumber2.Focus();
				tbNumber2.SelectAll();
			}
		}
		private void tbPrice2_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int KeyCode = eventArgs.KeyValue;

			if (KeyCode == 40 | KeyCode == 38)
			{
				// ****** Up,Down ******
				tbPrice2.SelectAll();
			}
			else if (KeyCode == 37 | KeyCode == 39)
			{
				// ****** Left, Right ******
				if (bPriceSelectAll == true)
				{
					tbPrice2.SelectAll();
					bPriceSelectAll = false;
				}
			}
		}
		private void tbPrice2_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			tbPrice2Leave();
		}
		private void tbPrice2Leave()
		{
			decimal X = new decimal();

			try
			{
				X = System.Convert.ToDecimal(tbPrice2.Text);
			}
			catch
			{
				X = 0;
			}


			tbPrice2.Text = X.ToString(myClass.GetDecimalPlacesFormatString());
		}

		/// <summary>
		/// For non-service rows, Delete is suppressed here and typed characters are suppressed in
		/// KeyPress, so the name stays read-only; service rows may edit it.
		/// </summary>
		private void tbProductName2_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{

			int iKeyCode = eventArgs.KeyValue;
			if (iKeyCode == (int)Keys.Delete)
			{
				// ****** Delete ******
				if (lbPN2.Text != "บริการ")
				{
					eventArgs.Handled = true;
				}
			}
			else if (iKeyCode == 39)
			{
				//'Right
				if (tbProductName2.SelectionLength == tbProductName2.Text.Length)
				{
					tbNumber2.Focus();
					tbNumber2.SelectAll();
				}
				else if (tbProductName2.SelectionStart == tbProductName2.Text.Length)
				{
					bProductNameSelectAll = true;
				}
			}
			else if (iKeyCode == 37)
			{
				//'Left
				if (tbProductName2.SelectionLength == tbProductName2.Text.Length)
				{
					// Left from the name goes to price when enabled, otherwise to quantity.
					if (tbPrice2.Enabled)
					{
						tbPrice2.Focus();
						tbPrice2.SelectAll();
					}
					else
					{
						tbNumber2.Focus();
						tbNumber2.SelectAll();
					}
				}
				else if (tbProductName2.SelectionStart == 0)
				{
					bProductNameSelectAll = true;
				}
			}

		}
		/// <summary>
		/// Enter only moves focus to quantity and commits nothing; the Handled flag then blocks the
		/// character itself on non-service rows.
		/// </summary>
		private void tbProductName2_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (eventArgs.KeyChar == '\r')
			{
				// ****** Enter ******
				//-------------------
				tbNumber2.Focus();
				tbNumber2.SelectAll();
			}
			if (lbPN2.Text != "บริการ")
			{
				eventArgs.Handled = true;
			}
		}
		private void tbProductName2_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int KeyCode = eventArgs.KeyValue;
			if (KeyCode == 37 | KeyCode == 39)
			{
				// ****** Left,Right ******
				if (bProductNameSelectAll == true)
				{
					tbProductName2.SelectAll();
					bProductNameSelectAll = false;
				}
			}
		}

		/// <summary>
		/// Must run before CanUseNumber and EditData: it reformats both fields so they parse, trims
		/// trailing spaces from the comment, and sets lbMoney2, which EditData later reads back.
		/// Example: number 3 and price 12.50 give 37.50, shown with thousands separators.
		/// </summary>
		private void MakeTrueValue()
		{
			decimal SumPrice = new decimal();
			decimal Price = new decimal();
			decimal Number = new decimal();

			tbNumber2Leave();
			tbPrice2Leave();

			tbComment2.Text = tbComment2.Text.TrimEnd();

			Number = System.Convert.ToDecimal(tbNumber2.Text);
			Price = System.Convert.ToDecimal(tbPrice2.Text);
			SumPrice = Number * Price;

			lbMoney2.Text = SumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}
		/// <summary>
		/// Runs each check only while bNoError is still true, so the first failure wins, focuses
		/// quantity and shows one message. Returns true when the row may be committed.
		/// </summary>
		private bool CanUseNumber()
		{
			bool bNoError;
			bool bUseValue = false;
			bool bChange = false;
			decimal Number = 0m;
			decimal NumSPerLUnit = 1m;
			bool bAllowDecimal = false;
			decimal NewNumber;
			string sErrorMessage = "";
			decimal NumAvailable;
			decimal Number2 = 0m;
			string sSUnitName = "";
			long lProductUNumber = 0;
			decimal NumExpireInRow;

			// Commas are stripped before parsing; this runs before any check, so the label must
			// hold a number.
			NumAvailable = System.Convert.ToDecimal(myClass.CutComma(lbNumAvailable2.Text));

			// ****** ตรวจสอบ จำนวนสินค้า ******
			bNoError = true;
			if (bNoError == true)
			{
				Number = System.Convert.ToDecimal(tbNumber2.Text);
				// Zero and negative quantities are rejected before any other rule.
				if (Number <= 0)
				{
					bNoError = false;
					sErrorMessage = "จำนวนสินค้า ต้องมากกว่า 0 ขึ้นไป";
					tbNumber2.Focus();
					tbNumber2.SelectAll();
				}
			}

			if (bNoError == true)
			{
				// ****** ตรวจสอบการเปลี่ยนแปลง บาง field หรือไม่ ******
				if (System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value) != System.Convert.ToDecimal(tbNumber2.Text))
				{
					bUseValue = true;
				}

				if ((System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd()) != lbLUnit2.Text)
				{
					bUseValue = true;
				}

				if (bUseValue == true)
				{
					if (lbPN2.Text == "บริการ")
					{
						//'Service
						if (myClass.IsInteger(Number) == false)
						{
							bNoError = false;
							sErrorMessage = "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้" + "\n" + "เนื่องจากสินค้าเป็น ประเภทบริการ" + "\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
							tbNumber2.Focus();
							tbNumber2.SelectAll();
						}
					}
					else
					{
						// The unit ratio comes from myClass by numeric PN and unit name. Service
						// rows never reach here, so lbPN2 holds digits.
						NumSPerLUnit = myClass.GetNumSPerLUnit(System.Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
						bAllowDecimal = System.Convert.ToBoolean(fParent.dtGProduct.GetRow(iPosition).Cells["AllowDecimal"].Value);

						// When the grid row forbids decimals, both the typed quantity and the
						// unit's ratio must be whole numbers.
						if (bAllowDecimal == false)
						{
							if (myClass.IsInteger(Number) == false)
							{
								bNoError = false;
								sErrorMessage = "สินค้า " + tbProductName2.Text + "\n" + "ไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!" + "\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
								tbNumber2.Focus();
								tbNumber2.SelectAll();
							}
							else if (myClass.IsInteger(NumSPerLUnit) == false)
							{
								bNoError = false;
								sErrorMessage = "สินค้า " + tbProductName2.Text + "\n" + "ไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!" + "\n" + "หน่วยที่เลือกเป็นทศนิยมคือ " + NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + "กรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
								tbNumber2.Focus();
								tbNumber2.SelectAll();
							}
						}

						if (bNoError == true)
						{
							// Converts to small units; e.g. 2.5 of a 12-per-unit pack gives 30.
							NewNumber = Number * NumSPerLUnit;
							// Round-trips through the decimal-places format, so with two places
							// 0.333 × 3 = 0.999 becomes 1.00 before the limit checks.
							NewNumber = System.Convert.ToDecimal(NewNumber.ToString(myClass.GetDecimalPlacesFormatString()));

							Number2 = NewNumber;

							// Type 0 caps the small-unit count at the available number; e.g. 30
							// against 24 available is rejected. Other types compare it with the
							// stock label.
							if (m_lReferType == 0)
							{
								//'ใบลดหนี้เงินสด
								if (Number2 > NumAvailable)
								{
									bNoError = false;

									sSUnitName = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["SUnit"].Value);

									sErrorMessage = "จำนวนทีต้องการลดหนี้ในบรรทัดนี้ คือ " + tbNumber2.Text + " " + lbLUnit2.Text + "\n" + "แต่จำนวนสินค้า ที่สามารถจะลดหนี้ได้ = " + NumAvailable.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnitName + "\n" + "จำนวนที่ป้อนต้องไม่เกินจำนวนที่สามารถจะลดหนี้ได้ !";
									tbNumber2.Focus();
									tbNumber2.SelectAll();
								}
							}
							else
							{
								if (Number2 > System.Convert.ToDecimal(lbStock2.Text))
								{

									bNoError = false;

									sSUnitName = myClass.GetProductSUnitName(System.Convert.ToInt32(lbPN2.Text));

									sErrorMessage = "จำนวนทีต้องการลดหนี้ในบรรทัดนี้ คือ " + tbNumber2.Text + " " + lbLUnit2.Text + "\nแต่จำนวนสินค้า ใน Stock มี " + lbStock2.Text + " " + sSUnitName + "\n"+ "สินค้ามีไม่พอให้ลดหนี้ กรุณากรอกจำนวนที่ต้องการลดหนี้ อีกครั้ง";
									tbNumber2.Focus();
									tbNumber2.SelectAll();
								}
							}
						}

						if (bNoError == true)
						{
							// While the parent's serial grid has rows, quantity and ratio must be
							// whole. The small-unit count must also be at least the number of
							// serial rows.
							if (fParent.dtGSN.RowCount > 0)
							{
								if (myClass.IsInteger(Number) == false)
								{
									bNoError = false;
									sErrorMessage = "รายการสินค้า ที่ป้อนมี Serial Number" + "\n" + "ดังนั้นจำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้" + "\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
									tbNumber2.Focus();
									tbNumber2.SelectAll();
								}
								else if (myClass.IsInteger(NumSPerLUnit) == false)
								{
									bNoError = false;
									sErrorMessage = "รายการสินค้า ที่ป้อนมี Serial Number" + "\n" + "ดังนั้นหน่วยที่เลือกจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้" + "\n" + "ในที่นี้หน่วยที่เลือกเป็นทศนิยมคือ " + NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + "กรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
									tbNumber2.Focus();
									tbNumber2.SelectAll();
								}
								else if (Number2 < fParent.dtGSN.RowCount)
								{
									bNoError = false;
									sErrorMessage = "จำนวนสินค้าที่ป้อน ต้องมากกว่าหรือเท่ากับ จำนวน Serial ที่ป้อนเข้าไป!" + "\n" + "(ในที่นี้คือต้องมากกว่า " + fParent.dtGSN.RowCount + ")";
									tbNumber2.Focus();
									tbNumber2.SelectAll();
								}
							}
						}

						if (bNoError == true)
						{
							if (myClass.bCanUseProductExpire == true)
							{
								// With expiry tracking on and expiry rows present, the small-unit
								// count may not fall below the expiry quantity the parent reports
								// for this row's Item.
								if (fParent.dtGExpire.RowCount > 0)
								{
									NewNumber = Number * NumSPerLUnit;
									NewNumber = System.Convert.ToDecimal(NewNumber.ToString(myClass.GetDecimalPlacesFormatString()));

									lProductUNumber = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value);
									NumExpireInRow = fParent.GetNumExpireInRowFromProductDataSet(lProductUNumber);

									if (NewNumber < NumExpireInRow)
									{
										bNoError = false;

										sErrorMessage = "จำนวนสินค้า ที่ป้อนต้องมากกว่าหรือเท่ากับ จำนวน Expire ที่ป้อนเข้าไป!" + "\n" + "(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + NumExpireInRow.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
										tbNumber2.Focus();
										tbNumber2.SelectAll();
									}
								}
							}
						}
					}
				}
			}


			// Every failing branch above sets a message, so each rejection shows exactly one box.
			if ((bNoError == false) && (sErrorMessage != ""))
			{
				MessageBox.Show(sErrorMessage, "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}


			return bNoError;
		}
		/// <summary>
		/// Writes the middle row into the DataTable row found through the grid row's RowIndex, then
		/// autosizes columns and has the parent recompute totals. The guard skips writing when
		/// iPosition is past the grid's last row.
		/// </summary>
		private void EditData()
		{
			//-----------------------------------------------------------------

			if (iPosition < fParent.dtGProduct.RowCount)
			{
				fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Name"] = tbProductName2.Text;
				fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Number"] = System.Convert.ToDecimal(tbNumber2.Text);
				fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["LUnit"] = lbLUnit2.Text;

				if (lbPN2.Text == "บริการ")
				{
					// Service rows always store a ratio of 1; others store the ratio looked up for
					// the chosen unit.
					fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumSPerLUnit"] = 1;
				}
				else
				{
					fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumSPerLUnit"] = myClass.GetNumSPerLUnit(System.Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
				}

				fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price"] = System.Convert.ToDecimal(tbPrice2.Text);
				// lbMoney2 carries thousands separators from MakeTrueValue, so they are cut before
				// conversion.
				fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["SumPrice"] = System.Convert.ToDecimal(myClass.CutComma(lbMoney2.Text));
				fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Comment"] = tbComment2.Text;

				fParent.dtGProduct.AutoSizeColumns();

				//ประมวลผลใหม่
				fParent.CalculateSumMoney();
			}
			//-----------------------------------------------------------------
		}
		/// <summary>
		/// Steps to the previous grid row: the middle row slides into row 3 and row 1 slides into
		/// the middle. Row 1 is then reloaded from grid row iPosition-2, or blanked when none
		/// exists, and the form closes when already at row 0. Example: at iPosition 1, row 1 is
		/// blanked and iPosition becomes 0; the next Up closes.
		/// </summary>
		private void MoveDown()
		{
			if (iPosition > 0)
			{
				//------------
				lbItem3.Text = lbItem2.Text;
				lbPN3.Text = lbPN2.Text;
				lbProductName3.Text = tbProductName2.Text;
				lbProductColorName3.Text = lbProductColorName2.Text;
				lbProductSizeName3.Text = lbProductSizeName2.Text;
				lbNumAvailable3.Text = lbNumAvailable2.Text;
				lbNumber3.Text = tbNumber2.Text;
				lbLUnit3.Text = lbLUnit2.Text;
				lbPrice3.Text = tbPrice2.Text;
				lbMoney3.Text = lbMoney2.Text;
				lbStock3.Text = lbStock2.Text;
				lbComment3.Text = tbComment2.Text;

				lbItem2.Text = lbItem1.Text;
				lbPN2.Text = lbPN1.Text;
				lbNumAvailable2.Text = lbNumAvailable1.Text;
				tbProductName2.Text = lbProductName1.Text;
				lbProductColorName2.Text = lbProductColorName1.Text;
				lbProductSizeName2.Text = lbProductSizeName1.Text;
				tbNumber2.Text = lbNumber1.Text;
				lbLUnit2.Text = lbLUnit1.Text;
				tbPrice2.Text = lbPrice1.Text;
				lbMoney2.Text = lbMoney1.Text;
				lbStock2.Text = lbStock1.Text;
				tbComment2.Text = lbComment1.Text;

				//------------
				if (iPosition - 1 > 0)
				{
					lbItem1.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Item"].Value).ToString();
					lbPN1.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["PN"].Value).ToString();
					// PN -1 is shown as the service marker, which the rest of the form tests for.
					if (lbPN1.Text == "-1")
					{
						lbPN1.Text = "บริการ";
					}
					lbProductName1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
					lbProductColorName1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["ProductColorName"].Value).TrimEnd();
					lbProductSizeName1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
					lbNumAvailable1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbNumber1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbLUnit1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["LUnit"].Value).TrimEnd();
					lbPrice1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbMoney1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					// A null stock cell is shown as 0 so later parsing of the stock label works.
					if (!(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumStock"].Value == System.DBNull.Value))
					{
						lbStock1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					}
					else
					{
						lbStock1.Text = System.Convert.ToDecimal(0).ToString(myClass.GetDecimalPlacesFormatString());
					}
					lbComment1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Comment"].Value).TrimEnd();
				}
				else
				{
					//------------
					lbItem1.Text = "";
					lbPN1.Text = "";
					lbProductName1.Text = "";
					lbProductColorName1.Text = "";
					lbProductSizeName1.Text = "";
					lbNumAvailable1.Text = "";
					lbNumber1.Text = "";
					lbLUnit1.Text = "";
					lbPrice1.Text = "";
					lbMoney1.Text = "";
					lbStock1.Text = "";
					lbComment1.Text = "";
				}
				// The grid's current row follows the form, and CheckProductSet restyles for the
				// new middle row.
				iPosition -= 1;
				fParent.dtGProduct.Row = iPosition;
				CheckProductSet();
			}
			else
			{
				Close();
			}
		}
		/// <summary>
		/// Mirror of MoveDown towards the end of the grid. Example with 5 rows at iPosition 2: row
		/// 3 is reloaded from grid row 4 and iPosition becomes 3. The next move blanks row 3 (4 is
		/// not &lt; 4), and the one after that closes.
		/// </summary>
		private void MoveUp()
		{
			if (iPosition < fParent.dtGProduct.RowCount - 1)
			{
				//------------
				lbItem1.Text = lbItem2.Text;
				lbPN1.Text = lbPN2.Text;
				lbProductName1.Text = tbProductName2.Text;
				lbProductColorName1.Text = lbProductColorName2.Text;
				lbProductSizeName1.Text = lbProductSizeName2.Text;
				lbNumAvailable1.Text = lbNumAvailable2.Text;
				lbNumber1.Text = tbNumber2.Text;
				lbLUnit1.Text = lbLUnit2.Text;
				lbPrice1.Text = tbPrice2.Text;
				lbMoney1.Text = lbMoney2.Text;
				lbStock1.Text = lbStock2.Text;
				lbComment1.Text = tbComment2.Text;

				lbItem2.Text = lbItem3.Text;
				lbPN2.Text = lbPN3.Text;
				tbProductName2.Text = lbProductName3.Text;
				lbProductColorName2.Text = lbProductColorName3.Text;
				lbProductSizeName2.Text = lbProductSizeName3.Text;
				lbNumAvailable2.Text = lbNumAvailable3.Text;
				tbNumber2.Text = lbNumber3.Text;
				lbLUnit2.Text = lbLUnit3.Text;
				tbPrice2.Text = lbPrice3.Text;
				lbMoney2.Text = lbMoney3.Text;
				lbStock2.Text = lbStock3.Text;
				tbComment2.Text = lbComment3.Text;

				//------------
				if (iPosition + 1 < fParent.dtGProduct.RowCount - 1)
				{
					lbItem3.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Item"].Value).ToString();
					lbPN3.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["PN"].Value).ToString();
					if (lbPN3.Text == "-1")
					{
						lbPN3.Text = "บริการ";
					}
					lbProductName3.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Name"].Value).TrimEnd();
					lbProductColorName3.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["ProductColorName"].Value).TrimEnd();
					lbProductSizeName3.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["ProductSizeName"].Value).TrimEnd();
					lbNumAvailable3.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbNumber3.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbLUnit3.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["LUnit"].Value).TrimEnd();
					lbPrice3.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbMoney3.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					if (!(fParent.dtGProduct.GetRow(iPosition + 2).Cells["NumStock"].Value == System.DBNull.Value))
					{
						lbStock3.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					}
					else
					{
						lbStock3.Text = System.Convert.ToDecimal(0).ToString(myClass.GetDecimalPlacesFormatString());
					}
					lbComment3.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Comment"].Value).TrimEnd();
				}
				else
				{
					//------------
					lbItem3.Text = "";
					lbPN3.Text = "";
					lbProductName3.Text = "";
					lbProductColorName3.Text = "";
					lbProductSizeName3.Text = "";
					lbNumAvailable3.Text = "";
					lbNumber3.Text = "";
					lbLUnit3.Text = "";
					lbPrice3.Text = "";
					lbMoney3.Text = "";
					lbStock3.Text = "";
					lbComment3.Text = "";
				}
				iPosition += 1;
				fParent.dtGProduct.Row = iPosition;
				CheckProductSet();
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Service rows have no unit choice, so nothing happens for them. A chosen unit only
		/// changes the label; it is validated and stored on the next commit, where the changed unit
		/// forces the full checks.
		/// </summary>
		private void btLUnit2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (lbPN2.Text != "บริการ")
			{
				fSelectProductUnit fSelectProductUnitForm = new fSelectProductUnit();
				fSelectProductUnitForm.lbProductName.Text = tbProductName2.Text;
				fSelectProductUnitForm.sLUnitNow = lbLUnit2.Text;
				fSelectProductUnitForm.sPN = lbPN2.Text;
				fSelectProductUnitForm.lLoginONumber = lLoginONumber;
				fSelectProductUnitForm.myClass = myClass;
				if (fSelectProductUnitForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					lbLUnit2.Text = fSelectProductUnitForm.sLUnit;
				}
				// Focus moves to price even when the picker was cancelled.
				tbPrice2.Focus();
			}
		}

		private void tbComment2_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			tbComment2.SelectAll();
		}
		/// <summary>
		/// Right from the comment wraps to the start of the row: the name box for service rows,
		/// otherwise quantity or price, whichever is enabled first. Left goes back to price or
		/// quantity.
		/// </summary>
		private void tbComment2_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int KeyCode = eventArgs.KeyValue;

			if (KeyCode == 39)
			{
				//'Right
				if (tbComment2.SelectionLength == tbComment2.Text.Length)
				{
					//----------
					if (lbPN2.Text == "บริการ")
					{
						tbProductName2.Focus();
						tbProductName2.SelectAll();
					}
					else if (tbNumber2.Enabled)
					{
						tbNumber2.Focus();
						tbNumber2.SelectAll();
					}
					else if (tbPrice2.Enabled)
					{
						tbPrice2.Focus();
						tbPrice2.SelectAll();
					}
					//----------
				}
				else if (tbComment2.SelectionStart == tbComment2.Text.Length)
				{
					bCommentSelectAll = true;
				}
			}
			else if (KeyCode == 37)
			{
				//'Left
				if (tbComment2.SelectionLength == tbComment2.Text.Length)
				{
					//----------
					if (tbPrice2.Enabled)
					{
						tbPrice2.Focus();
						tbPrice2.SelectAll();
					}
					else
					{
						tbNumber2.Focus();
						tbNumber2.SelectAll();
					}
					//----------
				}
				else if (tbComment2.SelectionStart == 0)
				{
					bCommentSelectAll = true;
				}
			}
			else if (KeyCode == 38)
			{
				//'UpArrow
				MakeTrueValue();
				if (CanUseNumber())
				{
					EditData();
					MoveDown();
				}
			}
			else if (KeyCode == 40)
			{
				//'DownArrow
				MakeTrueValue();
				if (CanUseNumber())
				{
					EditData();
					MoveUp();
				}
			}
			else if (KeyCode == 113)
			{
				//'F2
				btLUnit2_Click(eventSender, eventArgs);
			}
		}
		/// <summary>
		/// Typing is blocked when CheckString rejects the key or the user lacks comment permission,
		/// but Enter still commits the row either way.
		/// </summary>
		private void tbComment2_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (myClass.CheckString(eventArgs.KeyChar) == false || m_bCanInputCNSupplierProductComment == false)
			{
				eventArgs.Handled = true;
			}

			if (eventArgs.KeyChar == '\r')
			{
				MakeTrueValue();
				if (CanUseNumber())
				{
					EditData();
					MoveUp();
					//----------
					tbNumber2.Focus();
					tbNumber2.SelectAll();
					//----------
				}
			}
		}
		private void tbComment2_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			int KeyCode = eventArgs.KeyValue;

			if (KeyCode == 40 | KeyCode == 38)
			{
				//'Up,Down
				tbComment2.SelectAll();
			}
			else if (KeyCode == 37 | KeyCode == 39)
			{
				//'Left,Right
				if (bCommentSelectAll == true)
				{
					tbComment2.SelectAll();
					bCommentSelectAll = false;
				}
			}
		}

		/// <summary>
		/// Releases the designer's component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a header row and three data rows at y 16, 40, 64 and 88, with editable boxes
		/// only in the middle row. Stock labels sit hidden below the rows. Colour and size labels
		/// start hidden for Shown to reveal, and equal minimum and maximum sizes fix the window
		/// size. It also wires the key, focus, Load and Shown handlers used above; the Close button
		/// has DialogResult Cancel and no Click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbPrice2 = new System.Windows.Forms.TextBox();
			this.lbPrice3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lbPrice1 = new System.Windows.Forms.Label();
			this.lbNumAvailable2 = new System.Windows.Forms.Label();
			this.lbNumAvailable3 = new System.Windows.Forms.Label();
			this.lbNumAvailable = new System.Windows.Forms.Label();
			this.lbNumAvailable1 = new System.Windows.Forms.Label();
			this.tbProductName2 = new System.Windows.Forms.TextBox();
			this.lbMoney2 = new System.Windows.Forms.Label();
			this.lbMoney3 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lbMoney1 = new System.Windows.Forms.Label();
			this.lbItem3 = new System.Windows.Forms.Label();
			this.lbItem2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lbItem1 = new System.Windows.Forms.Label();
			this.btLUnit2 = new System.Windows.Forms.Button();
			this.lbLUnit2 = new System.Windows.Forms.Label();
			this.tbNumber2 = new System.Windows.Forms.TextBox();
			this.lbLUnit3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lbLUnit1 = new System.Windows.Forms.Label();
			this.lbNumber3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lbNumber1 = new System.Windows.Forms.Label();
			this.lbProductName3 = new System.Windows.Forms.Label();
			this.lbProductName = new System.Windows.Forms.Label();
			this.lbProductName1 = new System.Windows.Forms.Label();
			this.lbPN3 = new System.Windows.Forms.Label();
			this.lbPN2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lbPN1 = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.lbStock2 = new System.Windows.Forms.Label();
			this.lbStock3 = new System.Windows.Forms.Label();
			this.lbStock = new System.Windows.Forms.Label();
			this.lbStock1 = new System.Windows.Forms.Label();
			this.lbProductSizeName2 = new System.Windows.Forms.Label();
			this.lbProductSizeName3 = new System.Windows.Forms.Label();
			this.lbProductSizeName = new System.Windows.Forms.Label();
			this.lbProductSizeName1 = new System.Windows.Forms.Label();
			this.lbProductColorName2 = new System.Windows.Forms.Label();
			this.lbProductColorName3 = new System.Windows.Forms.Label();
			this.lbProductColorName = new System.Windows.Forms.Label();
			this.lbProductColorName1 = new System.Windows.Forms.Label();
			this.tbComment2 = new System.Windows.Forms.TextBox();
			this.lbComment3 = new System.Windows.Forms.Label();
			this.lbComment = new System.Windows.Forms.Label();
			this.lbComment1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//tbPrice2
			//
			this.tbPrice2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.tbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tbPrice2.ForeColor = System.Drawing.Color.Red;
			this.tbPrice2.Location = new System.Drawing.Point(810, 64);
			this.tbPrice2.MaxLength = 12;
			this.tbPrice2.Name = "tbPrice2";
			this.tbPrice2.Size = new System.Drawing.Size(94, 22);
			this.tbPrice2.TabIndex = 35;
			this.tbPrice2.Text = "0";
			this.tbPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbPrice2.Enter += new System.EventHandler(this.tbPrice2_Enter);
			this.tbPrice2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPrice2_KeyDown);
			this.tbPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice2_KeyPress);
			this.tbPrice2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbPrice2_KeyUp);
			this.tbPrice2.Leave += new System.EventHandler(this.tbPrice2_Leave);
			//
			//lbPrice3
			//
			this.lbPrice3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbPrice3.BackColor = System.Drawing.Color.Transparent;
			this.lbPrice3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbPrice3.ForeColor = System.Drawing.Color.Green;
			this.lbPrice3.Location = new System.Drawing.Point(810, 88);
			this.lbPrice3.Name = "lbPrice3";
			this.lbPrice3.Size = new System.Drawing.Size(94, 23);
			this.lbPrice3.TabIndex = 36;
			this.lbPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//label8
			//
			this.label8.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label8.Location = new System.Drawing.Point(810, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(94, 23);
			this.label8.TabIndex = 33;
			this.label8.Text = "ราคา/หน่วย";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			//
			//lbPrice1
			//
			this.lbPrice1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbPrice1.BackColor = System.Drawing.Color.Transparent;
			this.lbPrice1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbPrice1.ForeColor = System.Drawing.Color.Green;
			this.lbPrice1.Location = new System.Drawing.Point(810, 40);
			this.lbPrice1.Name = "lbPrice1";
			this.lbPrice1.Size = new System.Drawing.Size(94, 23);
			this.lbPrice1.TabIndex = 34;
			this.lbPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbNumAvailable2
			//
			this.lbNumAvailable2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbNumAvailable2.BackColor = System.Drawing.Color.Transparent;
			this.lbNumAvailable2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNumAvailable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumAvailable2.ForeColor = System.Drawing.Color.Green;
			this.lbNumAvailable2.Location = new System.Drawing.Point(503, 64);
			this.lbNumAvailable2.Name = "lbNumAvailable2";
			this.lbNumAvailable2.Size = new System.Drawing.Size(97, 23);
			this.lbNumAvailable2.TabIndex = 22;
			this.lbNumAvailable2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbNumAvailable3
			//
			this.lbNumAvailable3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbNumAvailable3.BackColor = System.Drawing.Color.Transparent;
			this.lbNumAvailable3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNumAvailable3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumAvailable3.ForeColor = System.Drawing.Color.Green;
			this.lbNumAvailable3.Location = new System.Drawing.Point(503, 88);
			this.lbNumAvailable3.Name = "lbNumAvailable3";
			this.lbNumAvailable3.Size = new System.Drawing.Size(97, 23);
			this.lbNumAvailable3.TabIndex = 23;
			this.lbNumAvailable3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbNumAvailable
			//
			this.lbNumAvailable.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbNumAvailable.BackColor = System.Drawing.Color.Transparent;
			this.lbNumAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumAvailable.Location = new System.Drawing.Point(503, 16);
			this.lbNumAvailable.Name = "lbNumAvailable";
			this.lbNumAvailable.Size = new System.Drawing.Size(97, 23);
			this.lbNumAvailable.TabIndex = 20;
			this.lbNumAvailable.Text = "จำนวนที่ใช้ได้";
			this.lbNumAvailable.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			//
			//lbNumAvailable1
			//
			this.lbNumAvailable1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbNumAvailable1.BackColor = System.Drawing.Color.Transparent;
			this.lbNumAvailable1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNumAvailable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumAvailable1.ForeColor = System.Drawing.Color.Green;
			this.lbNumAvailable1.Location = new System.Drawing.Point(503, 40);
			this.lbNumAvailable1.Name = "lbNumAvailable1";
			this.lbNumAvailable1.Size = new System.Drawing.Size(97, 23);
			this.lbNumAvailable1.TabIndex = 21;
			this.lbNumAvailable1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tbProductName2
			//
			this.tbProductName2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbProductName2.BackColor = System.Drawing.SystemColors.Control;
			this.tbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tbProductName2.ForeColor = System.Drawing.Color.Blue;
			this.tbProductName2.Location = new System.Drawing.Point(110, 64);
			this.tbProductName2.MaxLength = 99;
			this.tbProductName2.Name = "tbProductName2";
			this.tbProductName2.Size = new System.Drawing.Size(392, 22);
			this.tbProductName2.TabIndex = 10;
			this.tbProductName2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyDown);
			this.tbProductName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductName2_KeyPress);
			this.tbProductName2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyUp);
			//
			//lbMoney2
			//
			this.lbMoney2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbMoney2.BackColor = System.Drawing.Color.Transparent;
			this.lbMoney2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbMoney2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbMoney2.ForeColor = System.Drawing.Color.Green;
			this.lbMoney2.Location = new System.Drawing.Point(905, 64);
			this.lbMoney2.Name = "lbMoney2";
			this.lbMoney2.Size = new System.Drawing.Size(94, 23);
			this.lbMoney2.TabIndex = 39;
			this.lbMoney2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbMoney3
			//
			this.lbMoney3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbMoney3.BackColor = System.Drawing.Color.Transparent;
			this.lbMoney3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbMoney3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbMoney3.ForeColor = System.Drawing.Color.Green;
			this.lbMoney3.Location = new System.Drawing.Point(905, 88);
			this.lbMoney3.Name = "lbMoney3";
			this.lbMoney3.Size = new System.Drawing.Size(94, 23);
			this.lbMoney3.TabIndex = 40;
			this.lbMoney3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//label13
			//
			this.label13.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label13.Location = new System.Drawing.Point(905, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(94, 23);
			this.label13.TabIndex = 37;
			this.label13.Text = "จำนวนเงิน";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			//
			//lbMoney1
			//
			this.lbMoney1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbMoney1.BackColor = System.Drawing.Color.Transparent;
			this.lbMoney1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbMoney1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbMoney1.ForeColor = System.Drawing.Color.Green;
			this.lbMoney1.Location = new System.Drawing.Point(905, 40);
			this.lbMoney1.Name = "lbMoney1";
			this.lbMoney1.Size = new System.Drawing.Size(94, 23);
			this.lbMoney1.TabIndex = 38;
			this.lbMoney1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbItem3
			//
			this.lbItem3.BackColor = System.Drawing.Color.Transparent;
			this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbItem3.ForeColor = System.Drawing.Color.Green;
			this.lbItem3.Location = new System.Drawing.Point(8, 88);
			this.lbItem3.Name = "lbItem3";
			this.lbItem3.Size = new System.Drawing.Size(40, 23);
			this.lbItem3.TabIndex = 3;
			this.lbItem3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lbItem2
			//
			this.lbItem2.BackColor = System.Drawing.Color.Transparent;
			this.lbItem2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbItem2.ForeColor = System.Drawing.Color.Green;
			this.lbItem2.Location = new System.Drawing.Point(8, 64);
			this.lbItem2.Name = "lbItem2";
			this.lbItem2.Size = new System.Drawing.Size(40, 23);
			this.lbItem2.TabIndex = 2;
			this.lbItem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//label6
			//
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label6.Location = new System.Drawing.Point(8, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 23);
			this.label6.TabIndex = 0;
			this.label6.Text = "ลำดับ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//lbItem1
			//
			this.lbItem1.BackColor = System.Drawing.Color.Transparent;
			this.lbItem1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbItem1.ForeColor = System.Drawing.Color.Green;
			this.lbItem1.Location = new System.Drawing.Point(8, 40);
			this.lbItem1.Name = "lbItem1";
			this.lbItem1.Size = new System.Drawing.Size(40, 23);
			this.lbItem1.TabIndex = 1;
			this.lbItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//btLUnit2
			//
			this.btLUnit2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btLUnit2.BackColor = System.Drawing.Color.Pink;
			this.btLUnit2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btLUnit2.Location = new System.Drawing.Point(745, 64);
			this.btLUnit2.Name = "btLUnit2";
			this.btLUnit2.Size = new System.Drawing.Size(64, 23);
			this.btLUnit2.TabIndex = 31;
			this.btLUnit2.Text = "&Unit (F2)";
			this.btLUnit2.UseVisualStyleBackColor = false;
			this.btLUnit2.Click += new System.EventHandler(this.btLUnit2_Click);
			//
			//lbLUnit2
			//
			this.lbLUnit2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbLUnit2.BackColor = System.Drawing.Color.Transparent;
			this.lbLUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbLUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbLUnit2.ForeColor = System.Drawing.Color.Blue;
			this.lbLUnit2.Location = new System.Drawing.Point(688, 64);
			this.lbLUnit2.Name = "lbLUnit2";
			this.lbLUnit2.Size = new System.Drawing.Size(57, 23);
			this.lbLUnit2.TabIndex = 30;
			this.lbLUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//tbNumber2
			//
			this.tbNumber2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tbNumber2.ForeColor = System.Drawing.Color.Green;
			this.tbNumber2.Location = new System.Drawing.Point(601, 64);
			this.tbNumber2.MaxLength = 9;
			this.tbNumber2.Name = "tbNumber2";
			this.tbNumber2.Size = new System.Drawing.Size(86, 22);
			this.tbNumber2.TabIndex = 26;
			this.tbNumber2.Text = "0";
			this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbNumber2.Enter += new System.EventHandler(this.tbNumber2_Enter);
			this.tbNumber2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyDown);
			this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
			this.tbNumber2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyUp);
			this.tbNumber2.Leave += new System.EventHandler(this.tbNumber2_Leave);
			//
			//lbLUnit3
			//
			this.lbLUnit3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbLUnit3.BackColor = System.Drawing.Color.Transparent;
			this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbLUnit3.ForeColor = System.Drawing.Color.Blue;
			this.lbLUnit3.Location = new System.Drawing.Point(688, 88);
			this.lbLUnit3.Name = "lbLUnit3";
			this.lbLUnit3.Size = new System.Drawing.Size(121, 23);
			this.lbLUnit3.TabIndex = 32;
			this.lbLUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//label5
			//
			this.label5.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label5.Location = new System.Drawing.Point(688, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(121, 23);
			this.label5.TabIndex = 28;
			this.label5.Text = "หน่วย";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//lbLUnit1
			//
			this.lbLUnit1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbLUnit1.BackColor = System.Drawing.Color.Transparent;
			this.lbLUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbLUnit1.ForeColor = System.Drawing.Color.Blue;
			this.lbLUnit1.Location = new System.Drawing.Point(688, 40);
			this.lbLUnit1.Name = "lbLUnit1";
			this.lbLUnit1.Size = new System.Drawing.Size(121, 23);
			this.lbLUnit1.TabIndex = 29;
			this.lbLUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lbNumber3
			//
			this.lbNumber3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbNumber3.BackColor = System.Drawing.Color.Transparent;
			this.lbNumber3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumber3.ForeColor = System.Drawing.Color.Green;
			this.lbNumber3.Location = new System.Drawing.Point(601, 88);
			this.lbNumber3.Name = "lbNumber3";
			this.lbNumber3.Size = new System.Drawing.Size(86, 23);
			this.lbNumber3.TabIndex = 27;
			this.lbNumber3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//label4
			//
			this.label4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label4.Location = new System.Drawing.Point(601, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 23);
			this.label4.TabIndex = 24;
			this.label4.Text = "จำนวน";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			//
			//lbNumber1
			//
			this.lbNumber1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbNumber1.BackColor = System.Drawing.Color.Transparent;
			this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumber1.ForeColor = System.Drawing.Color.Green;
			this.lbNumber1.Location = new System.Drawing.Point(601, 40);
			this.lbNumber1.Name = "lbNumber1";
			this.lbNumber1.Size = new System.Drawing.Size(86, 23);
			this.lbNumber1.TabIndex = 25;
			this.lbNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbProductName3
			//
			this.lbProductName3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
			this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductName3.ForeColor = System.Drawing.Color.Blue;
			this.lbProductName3.Location = new System.Drawing.Point(110, 88);
			this.lbProductName3.Name = "lbProductName3";
			this.lbProductName3.Size = new System.Drawing.Size(392, 23);
			this.lbProductName3.TabIndex = 11;
			this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lbProductName
			//
			this.lbProductName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductName.BackColor = System.Drawing.Color.Transparent;
			this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductName.Location = new System.Drawing.Point(110, 16);
			this.lbProductName.Name = "lbProductName";
			this.lbProductName.Size = new System.Drawing.Size(392, 23);
			this.lbProductName.TabIndex = 8;
			this.lbProductName.Text = "ชื่อสินค้า";
			this.lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//lbProductName1
			//
			this.lbProductName1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductName1.BackColor = System.Drawing.Color.Transparent;
			this.lbProductName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductName1.ForeColor = System.Drawing.Color.Blue;
			this.lbProductName1.Location = new System.Drawing.Point(110, 40);
			this.lbProductName1.Name = "lbProductName1";
			this.lbProductName1.Size = new System.Drawing.Size(392, 23);
			this.lbProductName1.TabIndex = 9;
			this.lbProductName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lbPN3
			//
			this.lbPN3.BackColor = System.Drawing.Color.Transparent;
			this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbPN3.ForeColor = System.Drawing.Color.Green;
			this.lbPN3.Location = new System.Drawing.Point(48, 88);
			this.lbPN3.Name = "lbPN3";
			this.lbPN3.Size = new System.Drawing.Size(61, 23);
			this.lbPN3.TabIndex = 7;
			this.lbPN3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lbPN2
			//
			this.lbPN2.BackColor = System.Drawing.Color.Transparent;
			this.lbPN2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbPN2.ForeColor = System.Drawing.Color.Green;
			this.lbPN2.Location = new System.Drawing.Point(48, 64);
			this.lbPN2.Name = "lbPN2";
			this.lbPN2.Size = new System.Drawing.Size(61, 23);
			this.lbPN2.TabIndex = 6;
			this.lbPN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//label7
			//
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label7.Location = new System.Drawing.Point(48, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(61, 23);
			this.label7.TabIndex = 4;
			this.label7.Text = "ID สินค้า";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//lbPN1
			//
			this.lbPN1.BackColor = System.Drawing.Color.Transparent;
			this.lbPN1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbPN1.ForeColor = System.Drawing.Color.Green;
			this.lbPN1.Location = new System.Drawing.Point(48, 40);
			this.lbPN1.Name = "lbPN1";
			this.lbPN1.Size = new System.Drawing.Size(61, 23);
			this.lbPN1.TabIndex = 5;
			this.lbPN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//btCancel
			//
			this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btCancel.Image = (System.Drawing.Image)ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(1053, 130);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(94, 32);
			this.btCancel.TabIndex = 49;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			//
			//lbStock2
			//
			this.lbStock2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbStock2.BackColor = System.Drawing.Color.Transparent;
			this.lbStock2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbStock2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbStock2.ForeColor = System.Drawing.Color.Green;
			this.lbStock2.Location = new System.Drawing.Point(601, 135);
			this.lbStock2.Name = "lbStock2";
			this.lbStock2.Size = new System.Drawing.Size(86, 23);
			this.lbStock2.TabIndex = 47;
			this.lbStock2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbStock2.Visible = false;
			//
			//lbStock3
			//
			this.lbStock3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbStock3.BackColor = System.Drawing.Color.Transparent;
			this.lbStock3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbStock3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbStock3.ForeColor = System.Drawing.Color.Green;
			this.lbStock3.Location = new System.Drawing.Point(688, 135);
			this.lbStock3.Name = "lbStock3";
			this.lbStock3.Size = new System.Drawing.Size(71, 23);
			this.lbStock3.TabIndex = 48;
			this.lbStock3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbStock3.Visible = false;
			//
			//lbStock
			//
			this.lbStock.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbStock.BackColor = System.Drawing.Color.Transparent;
			this.lbStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbStock.Location = new System.Drawing.Point(544, 135);
			this.lbStock.Name = "lbStock";
			this.lbStock.Size = new System.Drawing.Size(51, 23);
			this.lbStock.TabIndex = 46;
			this.lbStock.Text = "Stock";
			this.lbStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbStock.Visible = false;
			//
			//lbStock1
			//
			this.lbStock1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbStock1.BackColor = System.Drawing.Color.Transparent;
			this.lbStock1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbStock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbStock1.ForeColor = System.Drawing.Color.Green;
			this.lbStock1.Location = new System.Drawing.Point(467, 135);
			this.lbStock1.Name = "lbStock1";
			this.lbStock1.Size = new System.Drawing.Size(71, 23);
			this.lbStock1.TabIndex = 45;
			this.lbStock1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbStock1.Visible = false;
			//
			//lbProductSizeName2
			//
			this.lbProductSizeName2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductSizeName2.BackColor = System.Drawing.Color.Transparent;
			this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductSizeName2.ForeColor = System.Drawing.Color.Green;
			this.lbProductSizeName2.Location = new System.Drawing.Point(447, 64);
			this.lbProductSizeName2.Name = "lbProductSizeName2";
			this.lbProductSizeName2.Size = new System.Drawing.Size(55, 23);
			this.lbProductSizeName2.TabIndex = 18;
			this.lbProductSizeName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProductSizeName2.Visible = false;
			//
			//lbProductSizeName3
			//
			this.lbProductSizeName3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductSizeName3.BackColor = System.Drawing.Color.Transparent;
			this.lbProductSizeName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductSizeName3.ForeColor = System.Drawing.Color.Green;
			this.lbProductSizeName3.Location = new System.Drawing.Point(447, 88);
			this.lbProductSizeName3.Name = "lbProductSizeName3";
			this.lbProductSizeName3.Size = new System.Drawing.Size(55, 23);
			this.lbProductSizeName3.TabIndex = 19;
			this.lbProductSizeName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProductSizeName3.Visible = false;
			//
			//lbProductSizeName
			//
			this.lbProductSizeName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
			this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductSizeName.Location = new System.Drawing.Point(447, 16);
			this.lbProductSizeName.Name = "lbProductSizeName";
			this.lbProductSizeName.Size = new System.Drawing.Size(55, 23);
			this.lbProductSizeName.TabIndex = 16;
			this.lbProductSizeName.Text = "ขนาด";
			this.lbProductSizeName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbProductSizeName.Visible = false;
			//
			//lbProductSizeName1
			//
			this.lbProductSizeName1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductSizeName1.BackColor = System.Drawing.Color.Transparent;
			this.lbProductSizeName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductSizeName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductSizeName1.ForeColor = System.Drawing.Color.Green;
			this.lbProductSizeName1.Location = new System.Drawing.Point(447, 40);
			this.lbProductSizeName1.Name = "lbProductSizeName1";
			this.lbProductSizeName1.Size = new System.Drawing.Size(55, 23);
			this.lbProductSizeName1.TabIndex = 17;
			this.lbProductSizeName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProductSizeName1.Visible = false;
			//
			//lbProductColorName2
			//
			this.lbProductColorName2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductColorName2.BackColor = System.Drawing.Color.Transparent;
			this.lbProductColorName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductColorName2.ForeColor = System.Drawing.Color.Green;
			this.lbProductColorName2.Location = new System.Drawing.Point(391, 64);
			this.lbProductColorName2.Name = "lbProductColorName2";
			this.lbProductColorName2.Size = new System.Drawing.Size(55, 23);
			this.lbProductColorName2.TabIndex = 14;
			this.lbProductColorName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProductColorName2.Visible = false;
			//
			//lbProductColorName3
			//
			this.lbProductColorName3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductColorName3.BackColor = System.Drawing.Color.Transparent;
			this.lbProductColorName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductColorName3.ForeColor = System.Drawing.Color.Green;
			this.lbProductColorName3.Location = new System.Drawing.Point(391, 88);
			this.lbProductColorName3.Name = "lbProductColorName3";
			this.lbProductColorName3.Size = new System.Drawing.Size(55, 23);
			this.lbProductColorName3.TabIndex = 15;
			this.lbProductColorName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProductColorName3.Visible = false;
			//
			//lbProductColorName
			//
			this.lbProductColorName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
			this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductColorName.Location = new System.Drawing.Point(391, 16);
			this.lbProductColorName.Name = "lbProductColorName";
			this.lbProductColorName.Size = new System.Drawing.Size(55, 23);
			this.lbProductColorName.TabIndex = 12;
			this.lbProductColorName.Text = "สี";
			this.lbProductColorName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbProductColorName.Visible = false;
			//
			//lbProductColorName1
			//
			this.lbProductColorName1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbProductColorName1.BackColor = System.Drawing.Color.Transparent;
			this.lbProductColorName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbProductColorName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbProductColorName1.ForeColor = System.Drawing.Color.Green;
			this.lbProductColorName1.Location = new System.Drawing.Point(391, 40);
			this.lbProductColorName1.Name = "lbProductColorName1";
			this.lbProductColorName1.Size = new System.Drawing.Size(55, 23);
			this.lbProductColorName1.TabIndex = 13;
			this.lbProductColorName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProductColorName1.Visible = false;
			//
			//tbComment2
			//
			this.tbComment2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.tbComment2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tbComment2.ForeColor = System.Drawing.Color.Blue;
			this.tbComment2.Location = new System.Drawing.Point(1000, 64);
			this.tbComment2.MaxLength = 100;
			this.tbComment2.Name = "tbComment2";
			this.tbComment2.Size = new System.Drawing.Size(147, 22);
			this.tbComment2.TabIndex = 43;
			this.tbComment2.Enter += new System.EventHandler(this.tbComment2_Enter);
			this.tbComment2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbComment2_KeyDown);
			this.tbComment2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment2_KeyPress);
			this.tbComment2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbComment2_KeyUp);
			//
			//lbComment3
			//
			this.lbComment3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbComment3.BackColor = System.Drawing.Color.Transparent;
			this.lbComment3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbComment3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbComment3.ForeColor = System.Drawing.Color.Green;
			this.lbComment3.Location = new System.Drawing.Point(1000, 88);
			this.lbComment3.Name = "lbComment3";
			this.lbComment3.Size = new System.Drawing.Size(147, 23);
			this.lbComment3.TabIndex = 44;
			this.lbComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lbComment
			//
			this.lbComment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbComment.BackColor = System.Drawing.Color.Transparent;
			this.lbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbComment.Location = new System.Drawing.Point(1000, 3);
			this.lbComment.Name = "lbComment";
			this.lbComment.Size = new System.Drawing.Size(147, 36);
			this.lbComment.TabIndex = 41;
			this.lbComment.Text = "( F5=เลือก, F8=เคลียร์ )" + "\r\n" + "Co&mment";
			this.lbComment.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//lbComment1
			//
			this.lbComment1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbComment1.BackColor = System.Drawing.Color.Transparent;
			this.lbComment1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbComment1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbComment1.ForeColor = System.Drawing.Color.Green;
			this.lbComment1.Location = new System.Drawing.Point(1000, 40);
			this.lbComment1.Name = "lbComment1";
			this.lbComment1.Size = new System.Drawing.Size(147, 23);
			this.lbComment1.TabIndex = 42;
			this.lbComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//fCNSupplierProductEdit
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(1157, 173);
			this.Controls.Add(this.tbComment2);
			this.Controls.Add(this.lbComment3);
			this.Controls.Add(this.lbComment);
			this.Controls.Add(this.lbComment1);
			this.Controls.Add(this.lbProductSizeName2);
			this.Controls.Add(this.lbProductSizeName3);
			this.Controls.Add(this.lbProductSizeName);
			this.Controls.Add(this.lbProductSizeName1);
			this.Controls.Add(this.lbProductColorName2);
			this.Controls.Add(this.lbProductColorName3);
			this.Controls.Add(this.lbProductColorName);
			this.Controls.Add(this.lbProductColorName1);
			this.Controls.Add(this.lbStock2);
			this.Controls.Add(this.lbStock3);
			this.Controls.Add(this.lbStock);
			this.Controls.Add(this.lbStock1);
			this.Controls.Add(this.tbPrice2);
			this.Controls.Add(this.lbPrice3);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lbPrice1);
			this.Controls.Add(this.lbNumAvailable2);
			this.Controls.Add(this.lbNumAvailable3);
			this.Controls.Add(this.lbNumAvailable);
			this.Controls.Add(this.lbNumAvailable1);
			this.Controls.Add(this.tbProductName2);
			this.Controls.Add(this.lbMoney2);
			this.Controls.Add(this.lbMoney3);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lbMoney1);
			this.Controls.Add(this.lbItem3);
			this.Controls.Add(this.lbItem2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lbItem1);
			this.Controls.Add(this.btLUnit2);
			this.Controls.Add(this.lbLUnit2);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbNumber2);
			this.Controls.Add(this.lbLUnit3);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lbLUnit1);
			this.Controls.Add(this.lbNumber3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lbNumber1);
			this.Controls.Add(this.lbProductName3);
			this.Controls.Add(this.lbProductName);
			this.Controls.Add(this.lbProductName1);
			this.Controls.Add(this.lbPN3);
			this.Controls.Add(this.lbPN2);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lbPN1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1173, 212);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(1173, 212);
			this.Name = "fCNSupplierProductEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "แก้ไขจำนวน, หน่วย และ ราคาสินค้า ที่จะลดหนี้";
			this.Load += new System.EventHandler(this.CNSupplierProductEdit_Load);
			this.Shown += new System.EventHandler(this.CNSupplierProductEdit_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

}
