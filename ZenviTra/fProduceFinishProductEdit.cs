/*
 * Edits the quantity and unit of the finished-product rows held by a parent fProduce form, one row
 * at a time. Rows appear in a three-line window: the previous row, the editable current row and
 * the next row. fParent, myClass, the datasets, iPosition and the row labels are public and are
 * read but never set here, so they must be filled before the form is shown. Each Up, Down or Enter
 * in the quantity box formats the text, checks it with CanUseNumber against the serial, expiry and
 * raw-material entries the parent holds, writes it into the matching FinishProduct rows with
 * EditData, and then slides the window with MoveUp or MoveDown. The dialog closes at either end of
 * the grid, and Escape or Close leaves without saving the row on screen.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// The middle row's labels and tbNumber2 show grid row iPosition of fParent.dtGFinishProduct.
	/// Row 1 shows iPosition - 1 and row 3 shows iPosition + 1, or they are blank past the ends.
	/// CanUseNumber and EditData both depend on this alignment.
	/// </summary>
	public class fProduceFinishProductEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent form that supplies the four grids read here (finished products, their serials,
		/// their expiry entries and raw materials) and the GetNumInput counters. MoveUp and
		/// MoveDown also set its finished-product grid's current row.
		/// </summary>
		public fProduce fParent;
		/// <summary>
		/// Shared helper for keystroke and integer checks, formatting, comma removal, unit factors
		/// and the colour/size and expiry feature flags. Load dereferences it, so it must be set
		/// before the form is shown.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Index in the parent's finished-product grid of the row shown in the middle, editable
		/// line.
		/// </summary>
		public int iPosition;
		/// <summary>
		/// Passed unchanged to the unit picker and not otherwise read here.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Labels ending in 1, 2 and 3 hold the previous, current and next row. The labels without
		/// a digit are column headers.
		/// </summary>
		public System.Windows.Forms.Label lbItem3;
		public System.Windows.Forms.Label lbItem2;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label lbItem1;
		private System.Windows.Forms.Button btLUnit2;
		public System.Windows.Forms.Label lbLUnit2;
		private System.Windows.Forms.Button btCancel;
		/// <summary>
		/// The only editable field, holding the current row's quantity as formatted text. It is
		/// reformatted before every parse.
		/// </summary>
		public System.Windows.Forms.TextBox tbNumber2;
		public System.Windows.Forms.Label lbLUnit3;
		private System.Windows.Forms.Label lbLUnit;
		public System.Windows.Forms.Label lbLUnit1;
		public System.Windows.Forms.Label lbNumber3;
		private System.Windows.Forms.Label lbNumber;
		public System.Windows.Forms.Label lbNumber1;
		public System.Windows.Forms.Label lbProductName3;
		private System.Windows.Forms.Label lbProductName;
		public System.Windows.Forms.Label lbProductName1;
		public System.Windows.Forms.Label lbPN3;
		public System.Windows.Forms.Label lbPN2;
		public System.Windows.Forms.Label lbPN1;
		/// <summary>
		/// Its FinishProduct table is what EditData changes. Rows are found by Item, not by grid
		/// position.
		/// </summary>
		public System.Data.DataSet FinishProductDataSet = null;
		public System.Data.DataSet SNFinishProductDataSet = null;
        public System.Data.DataSet ExpireFinishProductDataSet = null;
		/// <summary>
		/// Its RawMaterial table gives each raw material's Number and NumSPerLUnit per finished PN,
		/// for the reduction checks in CanUseNumber.
		/// </summary>
		public System.Data.DataSet RawMaterialDataSet = null;
		public System.Data.DataSet SNRawMaterialDataSet = null;
        public System.Data.DataSet ExpireRawMaterialDataSet = null;
        private Label label1;
        public Label lbProductName2;
        public Label lbProductSizeName2;
        public Label lbProductSizeName3;
        private Label lbProductSizeName;
        public Label lbProductSizeName1;
        public Label lbProductColorName2;
        public Label lbProductColorName3;
        private Label lbProductColorName;
        public Label lbProductColorName1;
        private System.ComponentModel.IContainer components = null;
		public fProduceFinishProductEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
			
		private void fProduceFinishProductEdit_Load(object sender, System.EventArgs e)
		{
            // Colour and size columns start hidden. When they are enabled, each name label is
            // narrowed to end at the colour column's left edge so the two do not overlap.
            if (myClass.bCanUseProductColorAndSize)
            {
                lbProductColorName.Visible = true;
                lbProductColorName1.Visible = true;
                lbProductColorName2.Visible = true;
                lbProductColorName3.Visible = true;

                lbProductSizeName.Visible = true;
                lbProductSizeName1.Visible = true;
                lbProductSizeName2.Visible = true;
                lbProductSizeName3.Visible = true;

                //ชื่อสินค้า
                lbProductName.Width = lbProductColorName.Left - 1 - lbProductName.Left;//สี
                // With the designer layout the colour column starts at 463 and the name at 136, so
                // the name label narrows from 438 to 463 - 1 - 136 = 326.
                lbProductName1.Width = lbProductColorName1.Left - 1 - lbProductName1.Left;
                lbProductName2.Width = lbProductColorName2.Left - lbProductName2.Left;
                lbProductName3.Width = lbProductColorName3.Left - 1 - lbProductName3.Left;

            }
		}
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Escape closes the dialog from any control without saving the current row.
			if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
			{
				this.Close();
				// The check reads the raw key code from the message, so Escape with a modifier
				// held also closes. Returning true marks the key handled, so it does not reach the
				// focused control.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Selecting on entry lets the first keystroke replace the whole quantity.
		/// </summary>
		private void tbNumber2_Enter(object sender, System.EventArgs e)
		{
			tbNumber2.SelectAll();
		}
		/// <summary>
		/// Up shows the previous row (MoveDown lowers iPosition) and Down shows the next one
		/// (MoveUp raises it). The row is saved first, and the move happens only if CanUseNumber
		/// accepts the entry. A rejected entry leaves both the grid and the window unchanged.
		/// </summary>
		private void tbNumber2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyValue == (int)System.Windows.Forms.Keys.Up)
			{
				// Formatting first means CanUseNumber parses normalized text and EditData stores
				// the same value the display shows.
				MakeTrueValue();
				if (CanUseNumber() == true)
				{
					EditData();
					MoveDown();
				}
			}
			else if (e.KeyValue == (int)System.Windows.Forms.Keys.Down)
			{
				MakeTrueValue();
				if (CanUseNumber() == true)
				{
					EditData();
					MoveUp();
				}
			}
			else if (e.KeyValue == (int)System.Windows.Forms.Keys.F2)
			{
				// F2 opens the unit picker, the same as clicking the Unit button. The KeyEventArgs
				// is passed on as plain EventArgs.
				btLUnit2_Click(sender, e);
			}
		}
		private void tbNumber2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The key is dropped when CheckMoney rejects it for the current text and selection.
			if (myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength)==false)
			{
				e.Handled = true;
			}
			// Enter saves and moves to the next row, then reselects the text so the next quantity
			// can be typed over.
			if (e.KeyChar == '\r')
			{
				MakeTrueValue();
				if (CanUseNumber() == true)
				{
					EditData();
					MoveUp();
				}
				// Focus and selection are restored even when validation fails, so the user can
				// correct the value at once.
				tbNumber2.Focus();
				tbNumber2.SelectAll();
			}
		}
		private void tbNumber2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Arrow moves replace the text, so the whole value is reselected for overtyping.
			if (e.KeyValue == (int)System.Windows.Forms.Keys.Down || e.KeyValue == (int)Keys.Up)
			{
				tbNumber2.SelectAll();
			}
		}
		/// <summary>
		/// Leaving the box, for example to press the Unit button, reformats the quantity before the
		/// picker opens.
		/// </summary>
		private void tbNumber2_Leave(object sender, System.EventArgs e)
		{
			tbNumber2Leave();
		}
		/// <summary>
		/// Unparsable or empty text becomes 0, so the zero check in CanUseNumber rejects it rather
		/// than throwing.
		/// </summary>
		private void tbNumber2Leave()
		{
			decimal dNumber = 0;
			try
			{
				// Convert.ToDecimal follows the current culture, so group separators in previously
				// formatted text parse back.
				dNumber = Convert.ToDecimal(tbNumber2.Text);
			}
			catch
			{
				dNumber = 0;
			}
			// Writing the formatted value back keeps the box in the same shape as the number
			// labels of the other rows.
			tbNumber2.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString());
		}
		private void btLUnit2_Click(object sender, System.EventArgs e)
		{
			// The new unit goes only to lbLUnit2 here. It reaches the dataset when an arrow key or
			// Enter saves the row, and Escape or Close drops it.
			fSelectProductUnit f = new fSelectProductUnit();
			f.lbProductName.Text = lbProductName2.Text;
			f.sLUnitNow = lbLUnit2.Text;
			f.sPN = lbPN2.Text;
			f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
			// The unit changes only when the picker returns OK. Focus goes back to the quantity
			// either way.
			if (f.ShowDialog() == DialogResult.OK)
			{
				lbLUnit2.Text = f.sLUnit;
			}
			tbNumber2.Focus();
		}
		/// <summary>
		/// Shares tbNumber2Leave's parsing, so the save paths and a focus change format the
		/// quantity the same way.
		/// </summary>
		private void MakeTrueValue()
		{
			tbNumber2Leave();
		}
		/// <summary>
		/// Validates the middle row's entry. A zero quantity is always rejected. The remaining
		/// checks run only when the quantity or the unit differs from the grid row, so an unchanged
		/// row passes without a recount. Checks run in order and stop at the first failure, and its
		/// message is shown once at the end.
		/// </summary>
		private bool CanUseNumber()
		{
			bool bChange = false;
			bool bCanUse = true;
			bool bAllowDecimal = false;
			decimal dNumber = 0;
			decimal dNumSPerLUnit = 1;
			string sText = "";
			decimal dTemp = 0;
			long lPN = 0;
			long lPNRawMaterial = 0;
			decimal dNum = 0;

			// This cannot throw, because callers run MakeTrueValue first and it turns unparsable
			// text into a formatted 0.
			dNumber = Convert.ToDecimal(tbNumber2.Text);

			if (bCanUse == true)
			{
				if (dNumber == 0)
				{
					// Zero is refused even when nothing changed, so an empty or unparsable entry,
					// which became 0, cannot be saved.
					bCanUse = false;
					sText = "จำนวนสินค้าสำเร็จรูป ต้องมากกว่า 0 ขึ้นไป";
					tbNumber2.Focus();
					tbNumber2.SelectAll();
				}
			}
			if (bCanUse == true)
			{
				// Both comparisons read grid row iPosition, which must be the row shown in the
				// middle. TrimEnd lets a grid unit with trailing spaces still equal the label.
				if (Convert.ToDecimal(fParent.dtGFinishProduct.GetRow(iPosition).Cells["Number"].Value) != dNumber)
				{
					bChange = true;
				}
				if (Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd() != lbLUnit2.Text)
				{
					bChange = true;
				}
				if (bChange == true)
				{
					// Factor for the chosen unit, used below to turn the quantity into smallest
					// units. It is looked up again because the unit may have just changed.
					dNumSPerLUnit = myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
					// The decimal rule comes from the grid row. A product that disallows decimals
					// needs both a whole quantity and a whole unit factor.
					bAllowDecimal = Convert.ToBoolean(fParent.dtGFinishProduct.GetRow(iPosition).Cells["AllowDecimal"].Value);
					if (bAllowDecimal == false)
					{
						if (myClass.IsInteger(dNumber) == false)
						{
							bCanUse = false;
							sText = "สินค้า " + lbProductName2.Text + " ไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!" + "\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
							tbNumber2.Focus();
							tbNumber2.SelectAll();
						}
						else if (myClass.IsInteger(dNumSPerLUnit) == false)
						{
							bCanUse = false;
							sText = "สินค้า " + lbProductName2.Text + " ไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!" + "\n" + "หน่วยที่เลือกเป็นทศนิยมคือ " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "\n" + "กรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
							tbNumber2.Focus();
							tbNumber2.SelectAll();
						}
					}
					if (bCanUse == true)
					{
						// Once any serial row exists, both the quantity and the unit factor must
						// be whole numbers, even for products that allow decimals.
						if (fParent.dtGSNFinishProduct.RowCount > 0)
						{
							// Compares the total in smallest units, rounded to the configured
							// decimal places. For example, 3 of a unit holding 12 gives 36, which
							// must be at least the number of serial rows already entered.
							dTemp = dNumber * dNumSPerLUnit;
							dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
							if (myClass.IsInteger(dNumber) == false)
							{
								bCanUse = false;
								sText = "รายการสินค้า ที่ป้อนมี Serial Number" + "\n" + "ดังนั้นจำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้" + "\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
								tbNumber2.Focus();
								tbNumber2.SelectAll();
							}
							else if (myClass.IsInteger(dNumSPerLUnit) == false)
							{
								bCanUse = false;
								sText = "รายการสินค้า ที่ป้อนมี Serial Number" + "\n" + "ดังนั้นหน่วยที่เลือกจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้" + "\n" + "ในที่นี้หน่วยที่เลือกเป็นทศนิยมคือ " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "\n" + "กรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
								tbNumber2.Focus();
								tbNumber2.SelectAll();
							}
							else if (dTemp < fParent.dtGSNFinishProduct.RowCount)
							{
								bCanUse = false;
								sText = "จำนวนสินค้า ที่ป้อนต้องมากกว่าหรือเท่ากับ จำนวน Serial ที่ป้อนเข้าไป!" + "\n" + "(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + fParent.dtGSNFinishProduct.RowCount.ToString() + ")";
								tbNumber2.Focus();
								tbNumber2.SelectAll();
							}
						}
					}
                    if (bCanUse == true)
                    {
                        if (myClass.bCanUseProductExpire == true)
                        {
                            // Runs only when the expiry feature is on and the parent already holds
                            // expiry rows. For example, 2 of a unit holding 6 gives 12, and if the
                            // parent reports 15 entered for this product, the entry is refused and
                            // 15 is shown.
                            if (fParent.dtGExpireFinishProduct.RowCount > 0)
                            {
                                dTemp = dNumber * dNumSPerLUnit;
                                dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                // Despite its name, this variable holds the finished product's own
                                // PN in this check.
                                lPNRawMaterial = Convert.ToInt32(fParent.dtGFinishProduct.GetRow(iPosition).Cells["PN"].Value);
                                dNum = fParent.GetNumInputExpireFinishProduct(lPNRawMaterial);
                                if (dTemp < dNum)
                                {
                                    bCanUse = false;
                                    sText = "จำนวนสินค้า ที่ป้อนต้องมากกว่าหรือเท่ากับ จำนวน Expire ที่ป้อนเข้าไป!" + "\n" + "(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + dNum.ToString(myClass.GetDecimalPlacesFormatString()) +  ")";
                                    tbNumber2.Focus();
                                    tbNumber2.SelectAll();
                                }
                            }
                        }
                    }
                    if (bCanUse == true)
					{
						// A fractional quantity is refused if any raw-material row disallows
						// decimals. The loop stops at the first such row.
						if (myClass.IsInteger(dNumber) == false)
						{
							for (int i = 0; i < fParent.dtGRawMaterial.RowCount && bCanUse == true; i++)
							{
								if (Convert.ToBoolean(fParent.dtGRawMaterial.GetRow(i).Cells["AllowDecimal"].Value) == false)
								{
									bCanUse = false;
									sText = "ไม่สามารถใช้จำนวนทศนิยมได้" + "\n" + "เนื่องจากมีวัตถุดิบที่ใช้ผลิตบางรายการ ที่มีสถานะ ไม่ยอมให้ใช้จำนวนทศนิยม !";
									tbNumber2.Focus();
									tbNumber2.SelectAll();
								}
							}
						}
					}
					if (bCanUse == true)
					{
						// Raw-material counts are rechecked only when the quantity goes down,
						// since a larger quantity cannot fall below serial or expiry entries
						// already made.
						if (Convert.ToDecimal(fParent.dtGFinishProduct.GetRow(iPosition).Cells["Number"].Value) > dNumber)
						{
							DataRow[] oRawMaterialRows = null;
							lPN = Convert.ToInt32(fParent.dtGFinishProduct.GetRow(iPosition).Cells["PN"].Value);
							// Recipe rows of this finished product, sorted by Item. An empty
							// result means no per-material checks run.
							oRawMaterialRows = RawMaterialDataSet.Tables["RawMaterial"].Select("PNFinish = " + lPN.ToString(), "Item ASC");
							for (int i = 0; i < oRawMaterialRows.Length; i++)
							{
								lPNRawMaterial = Convert.ToInt32(oRawMaterialRows[i]["PN"]);
								// This is the need per raw material: its Number times its
								// NumSPerLUnit times the new quantity. For example, 2 × 1 × 5 =
								// 10, and 10 must be at least the serials entered for that
								// material under this finished product.
								dTemp = Convert.ToDecimal(oRawMaterialRows[i]["Number"]) * Convert.ToDecimal(oRawMaterialRows[i]["NumSPerLUnit"]);
								dTemp = dTemp * dNumber;
								dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
								dNum = dTemp;
								// GetNumInputSNRawMaterial is keyed by both the finished PN and
								// the raw-material PN, so only serials entered for this material
								// under this finished product are compared.
								if (dNum < fParent.GetNumInputSNRawMaterial(lPN, lPNRawMaterial))
								{
									// Setting i to the length ends the loop after the first
									// shortfall.
									i = oRawMaterialRows.Length;
									bCanUse = false;
									sText = "จำนวนสินค้าชุดที่ป้อน จะต้องทำให้จำนวนสินค้าในชุด" + "\n" + "มีมากกว่าหรือเท่ากับจำนวน Serial ที่ป้อนเข้าไปในแต่ละสินค้าที่อยู่ในชุด!";
									tbNumber2.Focus();
									tbNumber2.SelectAll();
								}
							}
                            // This loop runs whatever the serial loop found. When both loops find
                            // a shortfall, the expiry message is the one shown.
                            if (myClass.bCanUseProductExpire == true)
                            {
                                for (int i = 0; i < oRawMaterialRows.Length; i++)
                                {
                                    lPNRawMaterial = Convert.ToInt32(oRawMaterialRows[i]["PN"]);
                                    dTemp = Convert.ToDecimal(oRawMaterialRows[i]["Number"]) * Convert.ToDecimal(oRawMaterialRows[i]["NumSPerLUnit"]);
                                    dTemp = dTemp * dNumber;
                                    dTemp = Convert.ToDecimal(dTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dNum = dTemp;
                                    if (dNum < fParent.GetNumInputExpireRawMaterial(lPN, lPNRawMaterial))
                                    {
                                        i = oRawMaterialRows.Length;
                                        bCanUse = false;
                                        sText = "จำนวนสินค้าชุดที่ป้อน จะต้องทำให้จำนวนสินค้าในชุด" + "\n" + "มีมากกว่าหรือเท่ากับจำนวน Expire ที่ป้อนเข้าไปในแต่ละสินค้าที่อยู่ในชุด!";
                                        tbNumber2.Focus();
                                        tbNumber2.SelectAll();
                                    }
                                }
                            }
						}
					}
				}
			}
			if (bCanUse == false)
			{
				if (sText != "")
				{
					// At most one message box appears per call, with the text of the failing
					// check. Success is silent.
					System.Windows.Forms.MessageBox.Show(sText, "Warnning Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
			return bCanUse;
		}
		private void EditData()
		{
			// A position past the grid's end writes nothing.
			if (iPosition < fParent.dtGFinishProduct.RowCount)
			{
				DataRow[] oRows = null;
				// Rows are matched by the Item number shown in the middle row, with commas removed
				// so the filter gets a plain number. Every matching row gets the same quantity,
				// unit and unit factor.
				oRows = FinishProductDataSet.Tables["FinishProduct"].Select("Item=" + myClass.CutComma(lbItem2.Text));
				for (int i = 0; i < oRows.Length; i++)
				{
					// The text was formatted by MakeTrueValue and accepted by CanUseNumber, so
					// this conversion stores the value the user saw.
					oRows[i]["Number"] = Convert.ToDecimal(tbNumber2.Text);
					oRows[i]["LUnit"] = lbLUnit2.Text;
					// The factor is stored alongside the unit, so later quantity-times-factor
					// totals use the unit actually chosen.
					oRows[i]["NumSPerLUnit"] = myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
				}
				// Column widths are refit after the values change, since a longer quantity or unit
				// name may no longer fit.
				fParent.dtGFinishProduct.AutoSizeColumns();
			}
		}
		/// <summary>
		/// Advances the three-row window by one: row 1 is the previous grid row, row 2 is the
		/// editable current row, and row 3 is the next row. On the last row the dialog closes
		/// instead, so Enter on the final row saves it and exits.
		/// </summary>
		private void MoveUp()
		{
			// For example, with 5 grid rows, iPosition 3 moves to 4. Then iPosition + 1 < 4 fails,
			// so row 3 is blanked, and the next Down or Enter closes the dialog.
			if (iPosition < fParent.dtGFinishProduct.RowCount - 1)
			{
				lbItem1.Text = lbItem2.Text;
				lbPN1.Text = lbPN2.Text;
				lbProductName1.Text = lbProductName2.Text;
                 lbProductColorName1.Text = lbProductColorName2.Text; 
				 lbProductSizeName1.Text = lbProductSizeName2.Text;
				// The number comes from the text box, which MakeTrueValue has already formatted,
				// so it matches the display of the other rows.
				lbNumber1.Text = tbNumber2.Text;
				lbLUnit1.Text = lbLUnit2.Text;

				lbItem2.Text = lbItem3.Text;
				lbPN2.Text = lbPN3.Text;
				lbProductName2.Text = lbProductName3.Text;
                 lbProductColorName2.Text = lbProductColorName3.Text; 
				lbProductSizeName2.Text = lbProductSizeName3.Text;
				// lbNumber3 was formatted when it was loaded, so the quantity box receives
				// display-ready text.
				tbNumber2.Text = lbNumber3.Text;
				lbLUnit2.Text = lbLUnit3.Text;

				// Row 3 is loaded only when grid row iPosition + 2 exists. Otherwise it is blanked
				// so stale values do not show past the end.
				if (iPosition + 1 < fParent.dtGFinishProduct.RowCount - 1)
				{
					// Item and PN go through Int32 so they show as plain integers. Names and units
					// are trimmed of trailing spaces.
					lbItem3.Text = Convert.ToInt32(fParent.dtGFinishProduct.GetRow(iPosition + 2).Cells["Item"].Value).ToString();
					lbPN3.Text = Convert.ToInt32(fParent.dtGFinishProduct.GetRow(iPosition + 2).Cells["PN"].Value).ToString();
					lbProductName3.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition + 2).Cells["Name"].Value).TrimEnd();
                     lbProductColorName3.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition + 2).Cells["ProductColorName"].Value).TrimEnd(); 
				    lbProductSizeName3.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition + 2).Cells["ProductSizeName"].Value).TrimEnd();
					lbNumber3.Text = Convert.ToDecimal(fParent.dtGFinishProduct.GetRow(iPosition + 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbLUnit3.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition + 2).Cells["LUnit"].Value).TrimEnd();
				}
				else
				{
					lbItem3.Text = "";
					lbPN3.Text = "";
					lbProductName3.Text = "";
					 lbProductColorName3.Text = "";
						lbProductSizeName3.Text = "";
					lbNumber3.Text = "";
					lbLUnit3.Text = "";
				}
				iPosition++;
				// Keeps the parent grid's current row in step with the middle row.
				fParent.dtGFinishProduct.Row = iPosition;
			}
			else
			{
				this.Close();
			}
		}
		/// <summary>
		/// Mirror of MoveUp, moving one row back. On the first row the dialog closes.
		/// </summary>
		private void MoveDown()
		{
			// For example, at iPosition 1 the window moves to 0. Then iPosition - 1 > 0 fails, so
			// row 1 is blanked, and another Up closes the dialog.
			if (iPosition > 0)
			{
				lbItem3.Text = lbItem2.Text;
				lbPN3.Text = lbPN2.Text;
				lbProductName3.Text = lbProductName2.Text;
				lbProductColorName3.Text = lbProductColorName2.Text; 
				lbProductSizeName3.Text = lbProductSizeName2.Text;
				// The edited quantity moves into row 3 as text, keeping the format MakeTrueValue
				// gave it.
				lbNumber3.Text = tbNumber2.Text;
				lbLUnit3.Text = lbLUnit2.Text;

				lbItem2.Text = lbItem1.Text;
				lbPN2.Text = lbPN1.Text;
				lbProductName2.Text = lbProductName1.Text;
				lbProductColorName2.Text = lbProductColorName1.Text; 
				lbProductSizeName2.Text = lbProductSizeName1.Text;
				tbNumber2.Text = lbNumber1.Text;
				lbLUnit2.Text = lbLUnit1.Text;

				// Row 1 is loaded only when grid row iPosition - 2 exists. Otherwise it is
				// blanked.
				if (iPosition - 1 > 0)
				{
					lbItem1.Text = Convert.ToInt32(fParent.dtGFinishProduct.GetRow(iPosition - 2).Cells["Item"].Value).ToString();
					lbPN1.Text = Convert.ToInt32(fParent.dtGFinishProduct.GetRow(iPosition - 2).Cells["PN"].Value).ToString();
					lbProductName1.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
					lbProductColorName1.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition - 2).Cells["ProductColorName"].Value).TrimEnd(); 
				    lbProductSizeName1.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
					lbNumber1.Text = Convert.ToDecimal(fParent.dtGFinishProduct.GetRow(iPosition - 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					lbLUnit1.Text = Convert.ToString(fParent.dtGFinishProduct.GetRow(iPosition - 2).Cells["LUnit"].Value).TrimEnd();
				}
				else
				{
					lbItem1.Text = "";
					lbPN1.Text = "";
					lbProductName1.Text = "";
				 lbProductColorName1.Text = "";
					lbProductSizeName1.Text = "";
					lbNumber1.Text = "";
					lbLUnit1.Text = "";
				}
				iPosition--;
				// Keeps the parent grid's current row on the middle row, as MoveUp does.
				fParent.dtGFinishProduct.Row = iPosition;
			}
			else
			{
				this.Close();
			}
		}
		/// <summary>
		/// The components container is released only on an explicit Dispose, and then the base form
		/// disposes its controls.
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
		/// <summary>
		/// Builds the fixed 784 by 170 layout: three data rows at y 33, 57 and 81 under headers at
		/// y 9, colour and size columns created hidden for Load to reveal, a quantity box limited
		/// to 9 characters, and a Close button that returns Cancel. In this method only the
		/// quantity box, the Unit button and Load get handlers.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbItem3 = new System.Windows.Forms.Label();
            this.lbItem2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbItem1 = new System.Windows.Forms.Label();
            this.btLUnit2 = new System.Windows.Forms.Button();
            this.lbLUnit2 = new System.Windows.Forms.Label();
            this.tbNumber2 = new System.Windows.Forms.TextBox();
            this.lbLUnit3 = new System.Windows.Forms.Label();
            this.lbLUnit = new System.Windows.Forms.Label();
            this.lbLUnit1 = new System.Windows.Forms.Label();
            this.lbNumber3 = new System.Windows.Forms.Label();
            this.lbNumber = new System.Windows.Forms.Label();
            this.lbNumber1 = new System.Windows.Forms.Label();
            this.lbProductName3 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbProductName1 = new System.Windows.Forms.Label();
            this.lbPN3 = new System.Windows.Forms.Label();
            this.lbPN2 = new System.Windows.Forms.Label();
            this.lbPN1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbProductName2 = new System.Windows.Forms.Label();
            this.lbProductSizeName2 = new System.Windows.Forms.Label();
            this.lbProductSizeName3 = new System.Windows.Forms.Label();
            this.lbProductSizeName = new System.Windows.Forms.Label();
            this.lbProductSizeName1 = new System.Windows.Forms.Label();
            this.lbProductColorName2 = new System.Windows.Forms.Label();
            this.lbProductColorName3 = new System.Windows.Forms.Label();
            this.lbProductColorName = new System.Windows.Forms.Label();
            this.lbProductColorName1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbItem3
            // 
            this.lbItem3.BackColor = System.Drawing.Color.Transparent;
            this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem3.ForeColor = System.Drawing.Color.Green;
            this.lbItem3.Location = new System.Drawing.Point(8, 81);
            this.lbItem3.Name = "lbItem3";
            this.lbItem3.Size = new System.Drawing.Size(50, 23);
            this.lbItem3.TabIndex = 3;
            this.lbItem3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbItem2
            // 
            this.lbItem2.BackColor = System.Drawing.Color.Transparent;
            this.lbItem2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem2.ForeColor = System.Drawing.Color.Green;
            this.lbItem2.Location = new System.Drawing.Point(8, 57);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(50, 23);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(8, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "ลำดับ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbItem1
            // 
            this.lbItem1.BackColor = System.Drawing.Color.Transparent;
            this.lbItem1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem1.ForeColor = System.Drawing.Color.Green;
            this.lbItem1.Location = new System.Drawing.Point(8, 33);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new System.Drawing.Size(50, 23);
            this.lbItem1.TabIndex = 1;
            this.lbItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btLUnit2
            // 
            this.btLUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLUnit2.BackColor = System.Drawing.Color.Pink;
            this.btLUnit2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btLUnit2.Location = new System.Drawing.Point(712, 57);
            this.btLUnit2.Name = "btLUnit2";
            this.btLUnit2.Size = new System.Drawing.Size(64, 23);
            this.btLUnit2.TabIndex = 19;
            this.btLUnit2.Text = "&Unit (F2)";
            this.btLUnit2.UseVisualStyleBackColor = false;
            this.btLUnit2.Click += new System.EventHandler(this.btLUnit2_Click);
            // 
            // lbLUnit2
            // 
            this.lbLUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit2.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit2.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit2.Location = new System.Drawing.Point(655, 57);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(57, 23);
            this.lbLUnit2.TabIndex = 18;
            this.lbLUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.ForeColor = System.Drawing.Color.Green;
            this.tbNumber2.Location = new System.Drawing.Point(575, 57);
            this.tbNumber2.MaxLength = 9;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(79, 22);
            this.tbNumber2.TabIndex = 14;
            this.tbNumber2.Text = "0";
            this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyDown);
            this.tbNumber2.Leave += new System.EventHandler(this.tbNumber2_Leave);
            this.tbNumber2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyUp);
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            this.tbNumber2.Enter += new System.EventHandler(this.tbNumber2_Enter);
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit3.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit3.Location = new System.Drawing.Point(655, 81);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit3.TabIndex = 20;
            this.lbLUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLUnit
            // 
            this.lbLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit.Location = new System.Drawing.Point(655, 9);
            this.lbLUnit.Name = "lbLUnit";
            this.lbLUnit.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit.TabIndex = 16;
            this.lbLUnit.Text = "หน่วย";
            this.lbLUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLUnit1
            // 
            this.lbLUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit1.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit1.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit1.Location = new System.Drawing.Point(655, 33);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit1.TabIndex = 17;
            this.lbLUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber3
            // 
            this.lbNumber3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber3.ForeColor = System.Drawing.Color.Green;
            this.lbNumber3.Location = new System.Drawing.Point(575, 81);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(79, 23);
            this.lbNumber3.TabIndex = 15;
            this.lbNumber3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumber
            // 
            this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.Location = new System.Drawing.Point(575, 9);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(79, 23);
            this.lbNumber.TabIndex = 12;
            this.lbNumber.Text = "จำนวน";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumber1
            // 
            this.lbNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber1.ForeColor = System.Drawing.Color.Green;
            this.lbNumber1.Location = new System.Drawing.Point(575, 33);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(79, 23);
            this.lbNumber1.TabIndex = 13;
            this.lbNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName3
            // 
            this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName3.Location = new System.Drawing.Point(136, 81);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(438, 23);
            this.lbProductName3.TabIndex = 11;
            this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(136, 9);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(438, 23);
            this.lbProductName.TabIndex = 8;
            this.lbProductName.Text = "ชื่อสินค้า";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName1
            // 
            this.lbProductName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName1.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName1.Location = new System.Drawing.Point(136, 33);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(438, 23);
            this.lbProductName1.TabIndex = 9;
            this.lbProductName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN3
            // 
            this.lbPN3.BackColor = System.Drawing.Color.Transparent;
            this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN3.ForeColor = System.Drawing.Color.Green;
            this.lbPN3.Location = new System.Drawing.Point(59, 81);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(76, 23);
            this.lbPN3.TabIndex = 7;
            this.lbPN3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN2
            // 
            this.lbPN2.BackColor = System.Drawing.Color.Transparent;
            this.lbPN2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN2.ForeColor = System.Drawing.Color.Green;
            this.lbPN2.Location = new System.Drawing.Point(59, 57);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new System.Drawing.Size(76, 23);
            this.lbPN2.TabIndex = 6;
            this.lbPN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN1
            // 
            this.lbPN1.BackColor = System.Drawing.Color.Transparent;
            this.lbPN1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN1.ForeColor = System.Drawing.Color.Green;
            this.lbPN1.Location = new System.Drawing.Point(59, 33);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new System.Drawing.Size(76, 23);
            this.lbPN1.TabIndex = 5;
            this.lbPN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(682, 126);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(94, 32);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(59, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "ID สินค้า";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName2
            // 
            this.lbProductName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName2.Location = new System.Drawing.Point(136, 57);
            this.lbProductName2.Name = "lbProductName2";
            this.lbProductName2.Size = new System.Drawing.Size(438, 23);
            this.lbProductName2.TabIndex = 10;
            this.lbProductName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Green;
            this.lbProductSizeName2.Location = new System.Drawing.Point(519, 57);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName2.TabIndex = 58;
            this.lbProductSizeName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName2.Visible = false;
            // 
            // lbProductSizeName3
            // 
            this.lbProductSizeName3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName3.ForeColor = System.Drawing.Color.Green;
            this.lbProductSizeName3.Location = new System.Drawing.Point(519, 81);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName3.TabIndex = 59;
            this.lbProductSizeName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName3.Visible = false;
            // 
            // lbProductSizeName
            // 
            this.lbProductSizeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName.Location = new System.Drawing.Point(519, 9);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName.TabIndex = 56;
            this.lbProductSizeName.Text = "ขนาด";
            this.lbProductSizeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName.Visible = false;
            // 
            // lbProductSizeName1
            // 
            this.lbProductSizeName1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName1.ForeColor = System.Drawing.Color.Green;
            this.lbProductSizeName1.Location = new System.Drawing.Point(519, 33);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName1.TabIndex = 57;
            this.lbProductSizeName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName1.Visible = false;
            // 
            // lbProductColorName2
            // 
            this.lbProductColorName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName2.ForeColor = System.Drawing.Color.Green;
            this.lbProductColorName2.Location = new System.Drawing.Point(463, 57);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName2.TabIndex = 54;
            this.lbProductColorName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName2.Visible = false;
            // 
            // lbProductColorName3
            // 
            this.lbProductColorName3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName3.ForeColor = System.Drawing.Color.Green;
            this.lbProductColorName3.Location = new System.Drawing.Point(463, 81);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName3.TabIndex = 55;
            this.lbProductColorName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName3.Visible = false;
            // 
            // lbProductColorName
            // 
            this.lbProductColorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName.Location = new System.Drawing.Point(463, 9);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName.TabIndex = 52;
            this.lbProductColorName.Text = "สี";
            this.lbProductColorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName.Visible = false;
            // 
            // lbProductColorName1
            // 
            this.lbProductColorName1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName1.ForeColor = System.Drawing.Color.Green;
            this.lbProductColorName1.Location = new System.Drawing.Point(463, 33);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName1.TabIndex = 53;
            this.lbProductColorName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName1.Visible = false;
            // 
            // fProduceFinishProductEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(784, 170);
            this.Controls.Add(this.lbProductSizeName2);
            this.Controls.Add(this.lbProductSizeName3);
            this.Controls.Add(this.lbProductSizeName);
            this.Controls.Add(this.lbProductSizeName1);
            this.Controls.Add(this.lbProductColorName2);
            this.Controls.Add(this.lbProductColorName3);
            this.Controls.Add(this.lbProductColorName);
            this.Controls.Add(this.lbProductColorName1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbItem3);
            this.Controls.Add(this.lbItem2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbItem1);
            this.Controls.Add(this.btLUnit2);
            this.Controls.Add(this.lbLUnit2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbNumber2);
            this.Controls.Add(this.lbLUnit3);
            this.Controls.Add(this.lbLUnit);
            this.Controls.Add(this.lbLUnit1);
            this.Controls.Add(this.lbNumber3);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.lbNumber1);
            this.Controls.Add(this.lbPN3);
            this.Controls.Add(this.lbPN2);
            this.Controls.Add(this.lbPN1);
            this.Controls.Add(this.lbProductName2);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbProductName1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 208);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 208);
            this.Name = "fProduceFinishProductEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "แก้ไขจำนวน, หน่วย";
            this.Load += new System.EventHandler(this.fProduceFinishProductEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
