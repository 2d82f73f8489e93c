/*
 * Implements an in-place editor for one row of a parent stock-adjustment grid. Three rows are
 * shown: the grid rows just before and after the current one as read-only labels, and the current
 * row (index iPosition in fParent.dtGProduct) as editable count, buy price and comment boxes.
 * Arrow keys move focus between these boxes. Up, Down and Enter run the same sequence:
 * MakeTrueValue normalizes the text, CanUseNumber checks the count against unit, serial-number and
 * expiry-date rules and writes the adjustment label, EditData copies the row into
 * StockAdjustDDataSet, and MoveDown or MoveUp slides the three rows and the grid cursor. fParent,
 * myClass and StockAdjustDDataSet are read without null checks, so they have to be assigned before
 * keys are handled.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
namespace ZenviTra
{
    /// <summary>
    /// A fixed-size window whose middle row is edited in place, while the first and third rows
    /// mirror the grid rows just before and after iPosition.
    /// </summary>
    public class fStockAdjustmentProductEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only builds the controls; none of the public fields below is set here, so they keep
        /// their defaults until assigned.
        /// </summary>
        public fStockAdjustmentProductEdit()
        {
            InitializeComponent();
        }

        #region Variable
        /// <summary>
        /// Owner of the product grid dtGProduct, the serial and expiry grids and data sets,
        /// GetNumExpireInRowFromExpireDDataSet and CalculateSummary; read by the validation, save
        /// and navigation methods.
        /// </summary>
        public fStockAdjustment fParent;
        /// <summary>
        /// Index of the edited row in fParent.dtGProduct; MoveDown lowers it, MoveUp raises it, and
        /// each writes it back to the grid's Row so the parent cursor follows.
        /// </summary>
        public int iPosition;
        /// <summary>
        /// Passed unchanged to the unit-selection dialog in btLUnitCount2_Click.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// One flag per edit box: KeyDown sets it when an arrow meets the edge of the text, and
        /// KeyUp consumes it to select the whole text, so the next press of the same arrow sees a
        /// full selection and jumps to the neighbouring box.
        /// </summary>
        private bool bNumCountSelectAll = false, bBuyPriceSelectAll = false, bCommentSelectAll = false;
        /// <summary>
        /// Shared helper supplying key filtering, number formats, unit ratios, the last buy price
        /// and the serial and expiry feature switches used below.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// When false, Load hides the buy price column, and Enter in the count box goes straight to
        /// the comment box.
        /// </summary>
        public bool m_bCanViewCost = false;
        /// <summary>
        /// Its "StockAdjustD" table receives the edited values in EditData, matched by the Item
        /// number shown in lbItem2.
        /// </summary>
        public System.Data.DataSet StockAdjustDDataSet;
        #endregion

        private void fStockAdjustmentProductEdit_Load(object sender, System.EventArgs e)
        {
            // Each load starts with no pending select-all from an earlier arrow press.
            bNumCountSelectAll = false;
            bBuyPriceSelectAll = false;
            bCommentSelectAll = false;
            // Without cost rights the comment column takes over the buy price column. With the
            // designer layout, tbBuyPrice2.Left is 840 and tbComment2 spans 921 to 1066, so the
            // new width is 1066 - 840 = 226 and Left becomes 840.
            if (m_bCanViewCost == false)
            {
                lbBuyPrice.Visible = false;
                lbBuyPrice1.Visible = false;
                tbBuyPrice2.Visible = false;
                tbBuyPrice2.Enabled = false;
                lbBuyPrice3.Visible = false;
                // Width must be computed while tbComment2.Left still holds its old value, so Right
                // is the old right edge; setting Left first would move Right to 985 and leave the
                // width at 145.
                tbComment2.Width = tbComment2.Right - tbBuyPrice2.Left;
                tbComment2.Left = tbBuyPrice2.Left;
                // The header and the row 1 and row 3 comment labels get the same span so the
                // column stays lined up.
                lbComment.Left = tbComment2.Left;
                lbComment.Width = tbComment2.Width;
                lbComment1.Left = tbComment2.Left;
                lbComment1.Width = tbComment2.Width;
                lbComment3.Left = tbComment2.Left;
                lbComment3.Width = tbComment2.Width;
            }
        }

        /// <summary>
        /// Escape closes the form directly, without running EditData on the current row. It
        /// compares the raw key code in msg.WParam, so modifier keys do not matter; every other key
        /// goes to the normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                // Returning true marks the key as handled so no control processes it as well.
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Process tbNumCount2 Event
        /// <summary>
        /// Right and Left with the whole text selected hop to the next or previous box in the cycle
        /// count, buy price, comment, back to count; with the caret at the far edge they only arm
        /// the select-all flag. Up and Down save the row and move, and F2 opens the unit picker.
        /// </summary>
        private void tbNumCount2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 39)  // 39=right
            {
                // A full selection counts as ready to leave; an empty box also matches because 0
                // equals 0, so an arrow leaves it at once.
                if (tbNumCount2.SelectionLength == tbNumCount2.Text.Length)
                {
                    tbBuyPrice2.Focus();
                    tbBuyPrice2.SelectAll();
                }
                else if (tbNumCount2.SelectionStart == tbNumCount2.Text.Length)
                {
                    // The caret cannot move further right here, so this press only arms KeyUp to
                    // select everything; a second Right then leaves the box.
                    bNumCountSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)  //flag left
            {
                if (tbNumCount2.SelectionLength == tbNumCount2.Text.Length)
                {
                    // Left from the count box wraps around to the comment box at the other end of
                    // the cycle.
                    tbComment2.Focus();
                    tbComment2.SelectAll();
                }
                else if (tbNumCount2.SelectionStart == 0)
                {
                    // Same arming rule at the start of the text for Left.
                    bNumCountSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)  // 38=Up
            {
                // Up goes to the previous grid row. The row is normalized and validated, and only
                // when CanUseNumber returns true is it written and MoveDown called; on failure the
                // form stays on this row with the warning shown.
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40)  // 40=Down
            {
                // Down mirrors Up but continues with MoveUp, which advances to the next grid row
                // or closes the form after the last one.
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == 113)  //113=F2
            {
                // The button handler is reused; the KeyEventArgs is accepted because it derives
                // from EventArgs.
                btLUnitCount2_Click(sender, e);
            }
        }

        private void tbNumCount2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys that myClass.CheckMoney rejects for the current text and selection are
            // swallowed by setting Handled.
            if (myClass.CheckMoney(e.KeyChar, tbNumCount2.Text, tbNumCount2.SelectionStart, tbNumCount2.SelectionLength) == false)
            {
                e.Handled = true;
            }
            // Enter is checked even if CheckMoney rejected it, so it still moves focus onward: to
            // buy price when costs are visible, otherwise to the comment box.
            if (e.KeyChar == '\r')
            {
                if (m_bCanViewCost == true)
                {
                    tbBuyPrice2.Focus();
                    tbBuyPrice2.SelectAll();
                }
                else
                {
                    tbComment2.Focus();
                }
            }
        }

        private void tbNumCount2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyUp runs after the text box has handled the arrow, so a select-all here is not
            // undone by the caret movement. Up and Down always reselect because a new row's value
            // has just been loaded into the box.
            if (e.KeyValue == 40 || e.KeyValue == 38)  // 38=Up 40=Down
            {
                tbNumCount2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)  //flag left or right
            {
                if (bNumCountSelectAll == true)
                {
                    tbNumCount2.SelectAll();
                    bNumCountSelectAll = false;
                }
            }
        }

        private void tbNumCount2_Leave(object sender, System.EventArgs e)
        {
            tbNumCount2Leave();
        }

        /// <summary>
        /// Normalizes the count text: anything Convert.ToDecimal rejects, an empty box included,
        /// becomes 0, and the value is rewritten in myClass's decimal-places format. For example,
        /// "abc" is rewritten as 0 in that format.
        /// </summary>
        private void tbNumCount2Leave()
        {
            decimal dValue = 0;
            try
            { dValue = Convert.ToDecimal(tbNumCount2.Text); }
            catch { dValue = 0; }
            tbNumCount2.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region Process tbBuyPrice2 Event
        /// <summary>
        /// Same navigation scheme as the count box, with buy price sitting between count and
        /// comment in the cycle.
        /// </summary>
        private void tbBuyPrice2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 39)  // 39=right
            {
                if (tbBuyPrice2.SelectionLength == tbBuyPrice2.Text.Length)
                {
                    tbComment2.Focus();
                    tbComment2.SelectAll();
                }
                else if (tbBuyPrice2.SelectionStart == tbBuyPrice2.Text.Length)
                {
                    bBuyPriceSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)  //flag left
            {
                if (tbBuyPrice2.SelectionLength == tbBuyPrice2.Text.Length)
                {
                    tbNumCount2.Focus();
                    tbNumCount2.SelectAll();
                }
                else if (tbBuyPrice2.SelectionStart == 0)
                {
                    bBuyPriceSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)  // 38=Up
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40)  // 40=Down
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == 113)  //113=F2
            {
                btLUnitCount2_Click(sender, e);
            }
        }

        /// <summary>
        /// Same key filtering as the count box; Enter always continues to the comment box.
        /// </summary>
        private void tbBuyPrice2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbBuyPrice2.Text, tbBuyPrice2.SelectionStart, tbBuyPrice2.SelectionLength) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbComment2.Focus();
                tbComment2.SelectAll();
            }
        }

        /// <summary>
        /// Same KeyUp select-all rule as the count box.
        /// </summary>
        private void tbBuyPrice2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 40 || e.KeyValue == 38)  // 38=Up 40=Down
            {
                tbBuyPrice2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)  //flag left or right
            {
                if (bBuyPriceSelectAll == true)
                {
                    tbBuyPrice2.SelectAll();
                    bBuyPriceSelectAll = false;
                }
            }
        }

        private void tbBuyPrice2_Leave(object sender, System.EventArgs e)
        {
            tbBuyPrice2Leave();
        }

        /// <summary>
        /// Same normalization as tbNumCount2Leave, applied to the buy price; EditData later
        /// converts this text without a fallback and depends on it.
        /// </summary>
        private void tbBuyPrice2Leave()
        {
            decimal dValue = 0;
            try
            { dValue = Convert.ToDecimal(tbBuyPrice2.Text); }
            catch { dValue = 0; }
            tbBuyPrice2.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
        }
        #endregion

        #region Process tbComment2 Event
        /// <summary>
        /// In the comment box, Right with the text fully selected wraps around to the count box,
        /// and Left goes back to buy price.
        /// </summary>
        private void tbComment2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 39)  // 39=right
            {
                if (tbComment2.SelectionLength == tbComment2.Text.Length)
                {
                    tbNumCount2.Focus();
                    tbNumCount2.SelectAll();
                }
                else if (tbComment2.SelectionStart == tbComment2.Text.Length)
                {
                    bCommentSelectAll = true;
                }
            }
            else if (e.KeyValue == 37)  //flag left
            {
                if (tbComment2.SelectionLength == tbComment2.Text.Length)
                {
                    tbBuyPrice2.Focus();
                    tbBuyPrice2.SelectAll();
                }
                else if (tbComment2.SelectionStart == 0)
                {
                    bCommentSelectAll = true;
                }
            }
            else if (e.KeyValue == 38)  // 38=Up
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40)  // 40=Down
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == 113)  //113=F2
            {
                btLUnitCount2_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter on the comment box finishes the row like Down: validate, save and advance to the
        /// next row. It then puts the caret in the new row's count box with its text selected, so
        /// entry can continue row after row.
        /// </summary>
        private void tbComment2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                    tbNumCount2.Focus();
                    tbNumCount2.SelectAll();
                }
            }
        }

        /// <summary>
        /// Same KeyUp select-all rule as the other boxes.
        /// </summary>
        private void tbComment2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 40 || e.KeyValue == 38)  // 38=Up 40=Down
            {
                tbComment2.SelectAll();
            }
            else if (e.KeyValue == 37 || e.KeyValue == 39)  //flag left or right
            {
                if (bCommentSelectAll == true)
                {
                    tbComment2.SelectAll();
                    bCommentSelectAll = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets the user pick another counting unit for the current product. The product number PN
        /// from the grid row at iPosition is passed, with the current unit and login number, to
        /// fSelectProductUnit. On OK the unit label takes the chosen unit, and the buy price box is
        /// replaced by the last buy price per smallest unit from myClass.GetLastBuyPrice.
        /// </summary>
        private void btLUnitCount2_Click(object sender, System.EventArgs e)
        {
            fSelectProductUnit cForm = new fSelectProductUnit();
            long lPN = 0;
            decimal dUnitCost = 0, dBuyPrice = 0, dBuyPriceSUnit = 0;
            // PN is converted with Convert.ToInt32, so it has to fit in an Int32 even though it is
            // held in a long.
            lPN = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["PN"].Value);
            cForm.lbProductName.Text = lbProductName2.Text;
            cForm.sLUnitNow = lbLUnitCount2.Text;
            cForm.sPN = lPN.ToString();
            cForm.lLoginONumber = lLoginONumber;
            cForm.myClass = myClass;
            // Nothing changes when the dialog returns anything but OK; the old unit and price stay
            // in place.
            if (cForm.ShowDialog() == DialogResult.OK)
            {
                lbLUnitCount2.Text = cForm.sLUnit;
                myClass.GetLastBuyPrice(lPN, out dBuyPrice, out dBuyPriceSUnit);
                dUnitCost = dBuyPriceSUnit;
                // Formatting and parsing back rounds the cost to the configured decimal places
                // before it is shown; with a two-place format, 12.3456 would become 12.35.
                dUnitCost = Convert.ToDecimal(dUnitCost.ToString(myClass.GetDecimalPlacesFormatString()));
                tbBuyPrice2.Text = dUnitCost.ToString(myClass.GetDecimalPlacesFormatString());
            }
            // Focus returns to the buy price box whether or not the dialog was accepted.
            tbBuyPrice2.Focus();
        }

        /// <summary>
        /// Must run before CanUseNumber and EditData. It turns both numeric boxes into parsable
        /// text, with invalid input becoming 0, and strips trailing spaces from the comment,
        /// because both later methods call Convert.ToDecimal on the box text without catching
        /// errors.
        /// </summary>
        private void MakeTrueValue()
        {
            tbNumCount2Leave();
            tbBuyPrice2Leave();
            tbComment2.Text = tbComment2.Text.TrimEnd();
        }

        /// <summary>
        /// Validates the current row and returns true when it may be saved. Checks run only when
        /// the count or the unit differs from the grid row; otherwise the result is true and
        /// lbNumAdjust2 is left as it was. A failing check clears bComplete, fills sErrorMessage
        /// and puts the caret in the count box with its text selected, and every later stage is
        /// then skipped.
        /// </summary>
        private bool CanUseNumber()
        {
            bool bResult = false;
            // bComplete is the return value and gates each stage; bResult only records whether
            // count or unit changed.
            bool bComplete = true;
            decimal dNumCount = 0;
            decimal dNumSPerLUnit = 1;
            bool bAllowDecimal = false;
            string sErrorMessage = "";
            long lPN = 0;
            decimal dNumStock = 0;
            decimal dNumNow = 0;
            decimal dNumAdjust = 0;
            System.Data.DataRow[] foundRows = null;
            decimal dValueBid = 0;
            long lSItem = 0;
            decimal dValueCount = 0;
            if (bComplete == true)
            {
                // Relies on MakeTrueValue having normalized the box, since this conversion has no
                // fallback.
                dNumCount = Convert.ToDecimal(tbNumCount2.Text);
                // A change of buy price or comment alone does not trigger any check, but EditData
                // still writes those values.
                if (Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["NumCount"].Value) != dNumCount)
                {
                    bResult = true;
                }
                // The grid's unit is trimmed of trailing spaces before comparing, so padding in
                // the stored value does not count as a change.
                if (Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["LUnitCount"].Value).TrimEnd() != lbLUnitCount2.Text)
                {
                    bResult = true;
                }
                if (bResult == true)
                {
                    // lSItem is the row's Item number from lbItem2 after myClass.CutComma; it keys
                    // the serial and expiry lookups below.
                    lSItem = Convert.ToInt32(myClass.CutComma(lbItem2.Text));
                    lPN = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["PN"].Value);
                    dNumSPerLUnit = myClass.GetNumSPerLUnit(lPN, lbLUnitCount2.Text);
                    bAllowDecimal = Convert.ToBoolean(fParent.dtGProduct.GetRow(iPosition).Cells["AllowDecimal"].Value);
                    // The count is converted to stock units and rounded through the decimal
                    // format, and the adjustment is the difference from the stock shown in
                    // lbNumStock2. Example: 3 counted in a unit of 12 gives 36; with 40 in stock,
                    // dNumAdjust is -4 and dValueBid is 4.
                    dNumStock = dNumCount * dNumSPerLUnit;
                    dNumStock = Convert.ToDecimal(dNumStock.ToString(myClass.GetDecimalPlacesFormatString()));
                    dNumNow = Convert.ToDecimal(myClass.CutComma(lbNumStock2.Text));
                    dNumAdjust = dNumStock - dNumNow;
                    dValueBid = Math.Abs(dNumAdjust);
                    // When the product disallows fractions, both the count and the unit ratio must
                    // be whole: a count of 2.5 is rejected, and so is a ratio of 0.5 even with a
                    // whole count.
                    if (bAllowDecimal == false)
                    {
                        if (myClass.IsInteger(dNumCount) == false)
                        {
                            bComplete = false;
                            sErrorMessage = "สินค้า " + lbProductName2.Text + "\nไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!" +
                                "\nจำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumCount2.Text +
                                "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                            tbNumCount2.Focus();
                            tbNumCount2.SelectAll();
                        }
                        else if (myClass.IsInteger(dNumSPerLUnit) == false)
                        {
                            bComplete = false;
                            sErrorMessage = "สินค้า " + lbProductName2.Text + "\nไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!" +
                                "\nหน่วยที่เลือกเป็นทศนิยมคือ " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                            tbNumCount2.Focus();
                            tbNumCount2.SelectAll();
                        }
                    }
                    if (bComplete == true)
                    {
                        // Serial rules apply only when myClass.bCanUseSerial is on. If
                        // fParent.dtGSN has any rows, the count and then the unit ratio must be
                        // whole numbers.
                        if (myClass.bCanUseSerial == true)
                        {
                            if (bComplete == true)
                            {
                                if (fParent.dtGSN.RowCount > 0)
                                {
                                    if (myClass.IsInteger(dNumCount) == false)
                                    {
                                        bComplete = false;
                                        sErrorMessage = "รายการสินค้า ที่ป้อนมี Serial Number" +
                                            "\nดังนั้นจำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้" +
                                            "\nจำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumCount2.Text +
                                            "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                                        tbNumCount2.Focus();
                                        tbNumCount2.SelectAll();
                                    }
                                }
                            }
                            if (bComplete == true)
                            {
                                if (fParent.dtGSN.RowCount > 0)
                                {
                                    if (myClass.IsInteger(dNumSPerLUnit) == false)
                                    {
                                        bComplete = false;
                                        sErrorMessage = "รายการสินค้า ที่ป้อนมี Serial Number" +
                                            "\nดังนั้นหน่วยที่เลือกจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้" +
                                            "\nในที่นี้หน่วยที่เลือกเป็นทศนิยมคือ " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                                        tbNumCount2.Focus();
                                        tbNumCount2.SelectAll(); 
                                    }
                                }
                            }
                            if (bComplete == true)
                            {
                                // Pending serial rows are matched against the direction of the
                                // adjustment. With no change, any row for this Item blocks the
                                // save; a decrease is blocked by Type = 1 rows and an increase by
                                // Type = 0 rows for this Item.
                                if (dNumAdjust == 0)
                                {
                                    // The filter is built from the numeric Item value, so it
                                    // matches the SN table's Item column exactly.
                                    foundRows = fParent.SNDataSet.Tables["SN"].Select("Item = " + lSItem.ToString());
                                    if (foundRows.Length > 0)
                                    {
                                        bComplete = false;
                                        sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nจะส่งผลให้ไม่ต้องมีการปรับสินค้าใน Stock" +
                                            "\nแต่ยังมี Serial Number ที่ทำเป็นรับสินค้าเข้า หรือ ลบออกจาก Stock ค้างอยู่" +
                                            "\nกรุณาลบ Serial Number ที่ค้างอยู่ ดังกล่าว ออกให้หมด" +
                                            "\nก่อนใช้จำนวนที่นับได้จำนวนนี้ !";
                                        tbNumCount2.Focus();
                                        tbNumCount2.SelectAll();
                                    }
                                }
                                else if (dNumAdjust < 0)
                                {
                                    foundRows = fParent.SNDataSet.Tables["SN"].Select("Type = 1 AND Item = " + lSItem.ToString());
                                    if (foundRows.Length > 0)
                                    {
                                        bComplete = false;
                                        sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nจะส่งผลให้ต้องปรับสินค้าออกจาก Stock = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nแต่ยังมี Serial Number ที่ทำเป็นรับสินค้าเข้า Stock ค้างอยู่" +
                                            "\nกรุณาลบ Serial Number ที่รับเข้า Stock ที่ค้างอยู่ออกให้หมด" +
                                            "\nก่อนเปลี่่ยนจำนวนที่นับได้เป็นจำนวนนี้ !";
                                        tbNumCount2.Focus();
                                        tbNumCount2.SelectAll();
                                    }
                                    else
                                    {
                                        if (fParent.dtGSN.RowCount > 0)
                                        {
                                            // For a decrease, the size of the change must be at
                                            // least the row count of fParent.dtGSN: a dValueBid of
                                            // 2 against 3 rows fails, while 3 against 3 passes.
                                            if (dValueBid < fParent.dtGSN.RowCount)
                                            {
                                                bComplete = false;
                                                sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                    "\nจะส่งผลให้จำนวนที่ปรับสินค้าออก = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                    "\nจะต้องมากกว่าหรือเท่ากับ จำนวน Serial ที่ป้อนเข้าไป!" +
                                                    "\n(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + fParent.dtGSN.RowCount.ToString() + ")";
                                                tbNumCount2.Focus();
                                                tbNumCount2.SelectAll();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foundRows = fParent.SNDataSet.Tables["SN"].Select("Type = 0 AND Item = " + lSItem.ToString());
                                    if (foundRows.Length > 0)
                                    {
                                        bComplete = false;
                                        sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nจะส่งผลให้ต้องปรับสินค้าเข้าจาก Stock = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nแต่ยังมี Serial Number ที่ทำเป็นปรับสินค้าออกจาก Stock ค้างอยู่" +
                                            "\nกรุณาลบ Serial Number ที่ปรับออกจาก Stock ที่ค้างอยู่ออกให้หมด" +
                                            "\nก่อนเปลี่่ยนจำนวนที่นับได้เป็นจำนวนนี้ !";
                                        tbNumCount2.Focus();
                                        tbNumCount2.SelectAll();
                                    }
                                    else
                                    {
                                        if (fParent.dtGSN.RowCount > 0)
                                        {
                                            // The increase case applies the same minimum against
                                            // the dtGSN row count.
                                            if (dValueBid < fParent.dtGSN.RowCount)
                                            {
                                                bComplete = false;
                                                sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                    "\nจะส่งผลให้จำนวนที่ปรับสินค้าเข้า = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                    "\nจะต้องมากกว่าหรือเท่ากับ จำนวน Serial ที่ป้อนเข้าไป!" +
                                                    "\n(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + fParent.dtGSN.RowCount.ToString() + ")";
                                                tbNumCount2.Focus();
                                                tbNumCount2.SelectAll();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (bComplete == true)
                    {
                        // Expiry rules follow the serial rules step for step on
                        // fParent.ExpireDataSet's "Expire" table. The minimum comes from
                        // fParent.GetNumExpireInRowFromExpireDDataSet for this Item, not from a
                        // row count, and is consulted only when fParent.dtGExpire has rows.
                        if (myClass.bCanUseProductExpire == true)
                        {
                            if (dNumAdjust == 0)
                            {
                                // With no change, any expiry row for this Item blocks the save,
                                // whatever its Type.
                                foundRows = fParent.ExpireDataSet.Tables["Expire"].Select("Item = " + lSItem.ToString());
                                if (foundRows.Length > 0)
                                {
                                    bComplete = false;
                                    sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        "\nจะส่งผลให้ไม่ต้องมีการปรับสินค้าใน Stock" +
                                        "\nแต่ยังมี Expire Date ที่ทำเป็นรับสินค้าเข้า หรือ ลบออกจาก Stock ค้างอยู่" +
                                        "\nกรุณาลบ Expire Date ที่ค้างอยู่ ดังกล่าว ออกให้หมด" +
                                        "\nก่อนใช้จำนวนที่นับได้จำนวนนี้ !";
                                    tbNumCount2.Focus();
                                    tbNumCount2.SelectAll();
                                }
                            }
                            else if (dNumAdjust < 0)
                            {
                                foundRows = fParent.ExpireDataSet.Tables["Expire"].Select("Type = 1 AND Item = " + lSItem.ToString());
                                if (foundRows.Length > 0)
                                {
                                    bComplete = false;
                                    sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        "\nจะส่งผลให้ต้องปรับสินค้าออกจาก Stock = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        "\nแต่ยังมี Expire Date ที่ทำเป็นรับสินค้าเข้า Stock ค้างอยู่" +
                                        "\nกรุณาลบ Expire Date ที่รับเข้า Stock ที่ค้างอยู่ออกให้หมด" +
                                        "\nก่อนเปลี่่ยนจำนวนที่นับได้เป็นจำนวนนี้ !";
                                    tbNumCount2.Focus();
                                    tbNumCount2.SelectAll();
                                }
                                else
                                {
                                    if (fParent.dtGExpire.RowCount > 0)
                                    {
                                        dValueCount = fParent.GetNumExpireInRowFromExpireDDataSet(lSItem);
                                        // Example: removing 4 units while the expiry quantity for
                                        // this Item is 5 fails, since 4 is less than 5.
                                        if (dValueBid < dValueCount)
                                        {
                                            bComplete = false;
                                            sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                "\nจะส่งผลให้มีจำนวนที่ปรับสินค้าออก = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                "\nจะต้องมากกว่าหรือเท่ากับ จำนวน Expire Date ที่ป้อนเข้าไป!" +
                                                "\n(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + dValueCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                            tbNumCount2.Focus();
                                            tbNumCount2.SelectAll();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An increase is blocked by pending Type = 0 expiry rows for this
                                // Item, mirroring the serial check.
                                foundRows = fParent.ExpireDataSet.Tables["Expire"].Select("Type = 0 AND Item = " + lSItem.ToString());
                                if (foundRows.Length > 0)
                                {
                                    bComplete = false;
                                    sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        "\nจะส่งผลให้ต้องปรับสินค้าเข้าจาก Stock = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        "\nแต่ยังมี Expire Date ที่ทำเป็นปรับสินค้าออกจาก Stock ค้างอยู่" +
                                        "\nกรุณาลบ Expire Date ที่ปรับออกจาก Stock ที่ค้างอยู่ออกให้หมด" +
                                        "\nก่อนเปลี่่ยนจำนวนที่นับได้เป็นจำนวนนี้ !";
                                    tbNumCount2.Focus();
                                    tbNumCount2.SelectAll();
                                }
                                else
                                {
                                    if (fParent.dtGExpire.RowCount > 0)
                                    {
                                        dValueCount = fParent.GetNumExpireInRowFromExpireDDataSet(lSItem);
                                        if (dValueBid < dValueCount)
                                        {
                                            bComplete = false;
                                            sErrorMessage = "จำนวนที่นับได้ = " + dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                "\nจะส่งผลให้มีจำนวนที่ปรับสินค้าเข้า = " + dValueBid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                "\nซึ่งจะต้องมากกว่าหรือเท่ากับ จำนวน Expire Date ที่ป้อนเข้าไป!" +
                                                "\n(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + dValueCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                            tbNumCount2.Focus();
                                            tbNumCount2.SelectAll();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (bComplete == true)
                    {
                        // The displayed adjustment is refreshed only on success and only when
                        // count or unit changed; EditData reads NumAdjust back from this label.
                        lbNumAdjust2.Text = dNumAdjust.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                }
            }
            if (bComplete == false)
            {
                if (sErrorMessage != "")
                {
                    // At most one warning per call, describing the first check that failed.
                    MessageBox.Show(sErrorMessage, "Warning Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            return bComplete;
        }

        /// <summary>
        /// เมื่อมีการ กดปุ่ม Enter ก็จะแก้ไข ข้อมูลใน grid และ dataset
        /// </summary>
        private void EditData()
        {
            // Nothing is written when iPosition is not below the grid's row count.
            if (iPosition < fParent.dtGProduct.RowCount)
            {
                System.Data.DataRow[] foundRows = null;
                decimal dNumSPerLUnit = 1;
                long lPN=0;

                // Every StockAdjustD row whose Item equals lbItem2's number is updated; when none
                // match, nothing is written, yet the grid is still resized and the summary
                // recalculated.
                foundRows = StockAdjustDDataSet.Tables["StockAdjustD"].Select("Item=" + myClass.CutComma(lbItem2.Text));
                for (int i = 0; i < foundRows.Length; i++)
                {
                    lPN = Convert.ToInt32(foundRows[i]["PN"]);
                    foundRows[i]["NumCount"] = Convert.ToDecimal(tbNumCount2.Text);
                    foundRows[i]["LUnitCount"] = lbLUnitCount2.Text;
                    // The unit ratio is looked up per data row from that row's own PN and the
                    // chosen unit, so NumSPerLUnit stays consistent with LUnitCount.
                    dNumSPerLUnit = myClass.GetNumSPerLUnit(lPN, lbLUnitCount2.Text);
                    foundRows[i]["NumSPerLUnit"] = dNumSPerLUnit;
                    foundRows[i]["BuyPrice"] = Convert.ToDecimal(tbBuyPrice2.Text);
                    // NumAdjust comes from lbNumAdjust2 as set by CanUseNumber, which is why
                    // callers run CanUseNumber first and call this only when it returns true.
                    foundRows[i]["NumAdjust"] = Convert.ToDecimal(myClass.CutComma(lbNumAdjust2.Text));
                    foundRows[i]["Comment"] = tbComment2.Text;
                }
                // The parent grid's columns are resized and its summary recalculated after the
                // values change.
                fParent.dtGProduct.AutoSizeColumns();
                fParent.CalculateSummary();
            }
        }

        /// <summary>
        /// Steps to the previous grid row, as used by the Up key. Row 2 slides into row 3, row 1
        /// into row 2, and row 1 is refilled from grid row iPosition - 2 or cleared. On the first
        /// row (iPosition 0) it closes the form instead. Example: from iPosition 1, iPosition - 1
        /// is 0, so row 1 is cleared and iPosition becomes 0.
        /// </summary>
        private void MoveDown()
        {
            if (iPosition > 0)
            {
                // Row 3 takes the current row's just-saved values from the edit boxes, not from
                // the grid.
                lbItem3.Text = lbItem2.Text;
                lbProductName3.Text = lbProductName2.Text;
                lbNumStock3.Text = lbNumStock2.Text;
                lbSUnitStock3.Text = lbSUnitStock2.Text;
                lbNumCount3.Text = tbNumCount2.Text;
                lbLUnitCount3.Text = lbLUnitCount2.Text;
                lbBuyPrice3.Text = tbBuyPrice2.Text;
                lbNumAdjust3.Text = lbNumAdjust2.Text;
                lbSUnitAdjust3.Text = lbSUnitAdjust2.Text;
                lbComment3.Text = tbComment2.Text;

                lbItem2.Text = lbItem1.Text;
                lbProductName2.Text = lbProductName1.Text;
                lbNumStock2.Text = lbNumStock1.Text;
                lbSUnitStock2.Text = lbSUnitStock1.Text;
                // Count and buy price move from labels into the edit boxes. Row 1 writes them with
                // GetDecimalPlacesFormatString, the same format the edit boxes use, while
                // display-only values use the WithComma variant.
                tbNumCount2.Text = lbNumCount1.Text;
                lbLUnitCount2.Text = lbLUnitCount1.Text;
                tbBuyPrice2.Text = lbBuyPrice1.Text;
                lbNumAdjust2.Text = lbNumAdjust1.Text;
                lbSUnitAdjust2.Text = lbSUnitAdjust1.Text;
                tbComment2.Text = lbComment1.Text;

                // A row before the new current one exists only when iPosition is at least 2.
                if (iPosition - 1 > 0)
                {
                    lbItem1.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Item"].Value).ToString();
                    lbProductName1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
                    lbNumStock1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbSUnitStock1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["SUnitStock"].Value).TrimEnd();
                    lbNumCount1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumCount"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnitCount1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["LUnitCount"].Value).TrimEnd();
                    lbBuyPrice1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["BuyPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbNumAdjust1.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumAdjust"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbSUnitAdjust1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["SUnitAdjust"].Value).TrimEnd();
                    lbComment1.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Comment"].Value).TrimEnd();
                }
                else
                {
                    lbItem1.Text = "";
                    lbProductName1.Text = "";
                    lbNumStock1.Text = "";
                    lbSUnitStock1.Text = "";
                    lbNumCount1.Text = "";
                    lbLUnitCount1.Text = "";
                    lbBuyPrice1.Text = "";
                    lbNumAdjust1.Text = "";
                    lbSUnitAdjust1.Text = "";
                    lbComment1.Text = "";
                }

                iPosition = iPosition - 1;
                // Setting the grid's Row keeps the parent's cursor on the row now being edited.
                fParent.dtGProduct.Row = iPosition;
            }
            else
            {
                // Up on the first row ends editing.
                Close();
            }
        }

        /// <summary>
        /// Steps to the next grid row, mirroring MoveDown: row 2 slides into row 1, row 3 into row
        /// 2, and row 3 is refilled from grid row iPosition + 2 or cleared; on the last row it
        /// closes the form. Example with 5 rows: from iPosition 3, 4 &lt; 4 fails, so row 3 is
        /// cleared and iPosition becomes 4; from 4 the form closes.
        /// </summary>
        private void MoveUp()
        {
            if (iPosition < fParent.dtGProduct.RowCount - 1)
            {
                lbItem1.Text = lbItem2.Text;
                lbProductName1.Text = lbProductName2.Text;
                lbNumStock1.Text = lbNumStock2.Text;
                lbSUnitStock1.Text = lbSUnitStock2.Text;
                lbNumCount1.Text = tbNumCount2.Text;
                lbLUnitCount1.Text = lbLUnitCount2.Text;
                lbBuyPrice1.Text = tbBuyPrice2.Text;
                lbNumAdjust1.Text = lbNumAdjust2.Text;
                lbSUnitAdjust1.Text = lbSUnitAdjust2.Text;
                lbComment1.Text = tbComment2.Text;

                lbItem2.Text = lbItem3.Text;
                lbProductName2.Text = lbProductName3.Text;
                lbNumStock2.Text = lbNumStock3.Text;
                lbSUnitStock2.Text = lbSUnitStock3.Text;
                tbNumCount2.Text = lbNumCount3.Text;
                lbLUnitCount2.Text = lbLUnitCount3.Text;
                tbBuyPrice2.Text = lbBuyPrice3.Text;
                lbNumAdjust2.Text = lbNumAdjust3.Text;
                lbSUnitAdjust2.Text = lbSUnitAdjust3.Text;
                tbComment2.Text = lbComment3.Text;

                // A row after the new current one exists only when iPosition + 2 is still inside
                // the grid.
                if (iPosition + 1 < fParent.dtGProduct.RowCount - 1)
                {
                    lbItem3.Text = Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Item"].Value).ToString();
                    lbProductName3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Name"].Value).TrimEnd();
                    lbNumStock3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbSUnitStock3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["SUnitStock"].Value).TrimEnd();
                    lbNumCount3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["NumCount"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnitCount3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["LUnitCount"].Value).TrimEnd();
                    lbBuyPrice3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["BuyPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbNumAdjust3.Text = Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition + 2).Cells["NumAdjust"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    lbSUnitAdjust3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["SUnitAdjust"].Value).TrimEnd();
                    lbComment3.Text = Convert.ToString(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Comment"].Value).TrimEnd();
                }
                else
                {
                    lbItem3.Text = "";
                    lbProductName3.Text = "";
                    lbNumStock3.Text = "";
                    lbSUnitStock3.Text = "";
                    lbNumCount3.Text = "";
                    lbLUnitCount3.Text = "";
                    lbBuyPrice3.Text = "";
                    lbNumAdjust3.Text = "";
                    lbSUnitAdjust3.Text = "";
                    lbComment3.Text = "";
                }

                iPosition = iPosition + 1;
                fParent.dtGProduct.Row = iPosition;
            }
            else
            {
                // Down or Enter on the last row ends editing.
                Close();
            }
        }

        /// <summary>
        /// Entering an edit box, by arrow, Enter or mouse, selects its whole text so typing
        /// replaces the value.
        /// </summary>
        private void tbBuyPrice2_Enter(object sender, System.EventArgs e)
        {
            tbBuyPrice2.SelectAll();
        }

        private void tbNumCount2_Enter(object sender, System.EventArgs e)
        {
            tbNumCount2.SelectAll();
        }

        private void tbComment2_Enter(object sender, System.EventArgs e)
        {
            tbComment2.SelectAll();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbBuyPrice2 = new System.Windows.Forms.TextBox();
            this.lbBuyPrice3 = new System.Windows.Forms.Label();
            this.lbBuyPrice = new System.Windows.Forms.Label();
            this.lbBuyPrice1 = new System.Windows.Forms.Label();
            this.lbItem3 = new System.Windows.Forms.Label();
            this.lbItem2 = new System.Windows.Forms.Label();
            this.lbItem = new System.Windows.Forms.Label();
            this.lbItem1 = new System.Windows.Forms.Label();
            this.btLUnitCount2 = new System.Windows.Forms.Button();
            this.lbLUnitCount2 = new System.Windows.Forms.Label();
            this.lbLUnitCount3 = new System.Windows.Forms.Label();
            this.lbLUnitCount = new System.Windows.Forms.Label();
            this.lbLUnitCount1 = new System.Windows.Forms.Label();
            this.lbNumStock3 = new System.Windows.Forms.Label();
            this.lbNumStock = new System.Windows.Forms.Label();
            this.lbNumStock1 = new System.Windows.Forms.Label();
            this.lbProductName3 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbProductName1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbProductName2 = new System.Windows.Forms.Label();
            this.lbSUnitStock2 = new System.Windows.Forms.Label();
            this.lbSUnitStock3 = new System.Windows.Forms.Label();
            this.lbSUnitStock = new System.Windows.Forms.Label();
            this.lbSUnitStock1 = new System.Windows.Forms.Label();
            this.tbNumCount2 = new System.Windows.Forms.TextBox();
            this.lbNumCount3 = new System.Windows.Forms.Label();
            this.lbNumCount = new System.Windows.Forms.Label();
            this.lbNumCount1 = new System.Windows.Forms.Label();
            this.lbNumStock2 = new System.Windows.Forms.Label();
            this.lbNumAdjust2 = new System.Windows.Forms.Label();
            this.lbSUnitAdjust2 = new System.Windows.Forms.Label();
            this.lbSUnitAdjust3 = new System.Windows.Forms.Label();
            this.lbSUnitAdjust = new System.Windows.Forms.Label();
            this.lbSUnitAdjust1 = new System.Windows.Forms.Label();
            this.lbNumAdjust3 = new System.Windows.Forms.Label();
            this.lbNumAdjust = new System.Windows.Forms.Label();
            this.lbNumAdjust1 = new System.Windows.Forms.Label();
            this.lbComment3 = new System.Windows.Forms.Label();
            this.lbComment = new System.Windows.Forms.Label();
            this.lbComment1 = new System.Windows.Forms.Label();
            this.tbComment2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbBuyPrice2
            // 
            this.tbBuyPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBuyPrice2.ForeColor = System.Drawing.Color.Red;
            this.tbBuyPrice2.Location = new System.Drawing.Point(840, 60);
            this.tbBuyPrice2.MaxLength = 12;
            this.tbBuyPrice2.Name = "tbBuyPrice2";
            this.tbBuyPrice2.Size = new System.Drawing.Size(80, 22);
            this.tbBuyPrice2.TabIndex = 35;
            this.tbBuyPrice2.Text = "0";
            this.tbBuyPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBuyPrice2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBuyPrice2_KeyDown);
            this.tbBuyPrice2.Leave += new System.EventHandler(this.tbBuyPrice2_Leave);
            this.tbBuyPrice2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbBuyPrice2_KeyUp);
            this.tbBuyPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBuyPrice2_KeyPress);
            this.tbBuyPrice2.Enter += new System.EventHandler(this.tbBuyPrice2_Enter);
            // 
            // lbBuyPrice3
            // 
            this.lbBuyPrice3.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyPrice3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbBuyPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPrice3.ForeColor = System.Drawing.Color.Green;
            this.lbBuyPrice3.Location = new System.Drawing.Point(840, 84);
            this.lbBuyPrice3.Name = "lbBuyPrice3";
            this.lbBuyPrice3.Size = new System.Drawing.Size(80, 23);
            this.lbBuyPrice3.TabIndex = 36;
            this.lbBuyPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBuyPrice
            // 
            this.lbBuyPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPrice.Location = new System.Drawing.Point(840, 0);
            this.lbBuyPrice.Name = "lbBuyPrice";
            this.lbBuyPrice.Size = new System.Drawing.Size(80, 35);
            this.lbBuyPrice.TabIndex = 33;
            this.lbBuyPrice.Text = "ราคาทุน ต่อ หน่วยเล็กที่สุด";
            this.lbBuyPrice.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbBuyPrice1
            // 
            this.lbBuyPrice1.BackColor = System.Drawing.Color.Transparent;
            this.lbBuyPrice1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbBuyPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPrice1.ForeColor = System.Drawing.Color.Green;
            this.lbBuyPrice1.Location = new System.Drawing.Point(840, 36);
            this.lbBuyPrice1.Name = "lbBuyPrice1";
            this.lbBuyPrice1.Size = new System.Drawing.Size(80, 23);
            this.lbBuyPrice1.TabIndex = 34;
            this.lbBuyPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbItem3
            // 
            this.lbItem3.BackColor = System.Drawing.Color.Transparent;
            this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem3.ForeColor = System.Drawing.Color.Green;
            this.lbItem3.Location = new System.Drawing.Point(7, 84);
            this.lbItem3.Name = "lbItem3";
            this.lbItem3.Size = new System.Drawing.Size(40, 23);
            this.lbItem3.TabIndex = 3;
            this.lbItem3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbItem2
            // 
            this.lbItem2.BackColor = System.Drawing.Color.Transparent;
            this.lbItem2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem2.ForeColor = System.Drawing.Color.Green;
            this.lbItem2.Location = new System.Drawing.Point(7, 60);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(40, 23);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbItem
            // 
            this.lbItem.BackColor = System.Drawing.Color.Transparent;
            this.lbItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem.Location = new System.Drawing.Point(7, 12);
            this.lbItem.Name = "lbItem";
            this.lbItem.Size = new System.Drawing.Size(40, 23);
            this.lbItem.TabIndex = 0;
            this.lbItem.Text = "ลำดับ";
            this.lbItem.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbItem1
            // 
            this.lbItem1.BackColor = System.Drawing.Color.Transparent;
            this.lbItem1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem1.ForeColor = System.Drawing.Color.Green;
            this.lbItem1.Location = new System.Drawing.Point(7, 36);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new System.Drawing.Size(40, 23);
            this.lbItem1.TabIndex = 1;
            this.lbItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btLUnitCount2
            // 
            this.btLUnitCount2.BackColor = System.Drawing.Color.Pink;
            this.btLUnitCount2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btLUnitCount2.Location = new System.Drawing.Point(635, 60);
            this.btLUnitCount2.Name = "btLUnitCount2";
            this.btLUnitCount2.Size = new System.Drawing.Size(64, 23);
            this.btLUnitCount2.TabIndex = 23;
            this.btLUnitCount2.Text = "&Unit (F2)";
            this.btLUnitCount2.UseVisualStyleBackColor = false;
            this.btLUnitCount2.Click += new System.EventHandler(this.btLUnitCount2_Click);
            // 
            // lbLUnitCount2
            // 
            this.lbLUnitCount2.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnitCount2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnitCount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitCount2.ForeColor = System.Drawing.Color.Green;
            this.lbLUnitCount2.Location = new System.Drawing.Point(578, 60);
            this.lbLUnitCount2.Name = "lbLUnitCount2";
            this.lbLUnitCount2.Size = new System.Drawing.Size(57, 23);
            this.lbLUnitCount2.TabIndex = 22;
            this.lbLUnitCount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLUnitCount3
            // 
            this.lbLUnitCount3.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnitCount3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnitCount3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitCount3.ForeColor = System.Drawing.Color.Green;
            this.lbLUnitCount3.Location = new System.Drawing.Point(578, 84);
            this.lbLUnitCount3.Name = "lbLUnitCount3";
            this.lbLUnitCount3.Size = new System.Drawing.Size(121, 23);
            this.lbLUnitCount3.TabIndex = 24;
            this.lbLUnitCount3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLUnitCount
            // 
            this.lbLUnitCount.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnitCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitCount.Location = new System.Drawing.Point(578, 12);
            this.lbLUnitCount.Name = "lbLUnitCount";
            this.lbLUnitCount.Size = new System.Drawing.Size(121, 23);
            this.lbLUnitCount.TabIndex = 20;
            this.lbLUnitCount.Text = "หน่วย";
            this.lbLUnitCount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbLUnitCount1
            // 
            this.lbLUnitCount1.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnitCount1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnitCount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitCount1.ForeColor = System.Drawing.Color.Green;
            this.lbLUnitCount1.Location = new System.Drawing.Point(578, 36);
            this.lbLUnitCount1.Name = "lbLUnitCount1";
            this.lbLUnitCount1.Size = new System.Drawing.Size(121, 23);
            this.lbLUnitCount1.TabIndex = 21;
            this.lbLUnitCount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumStock3
            // 
            this.lbNumStock3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumStock3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumStock3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumStock3.ForeColor = System.Drawing.Color.Green;
            this.lbNumStock3.Location = new System.Drawing.Point(356, 84);
            this.lbNumStock3.Name = "lbNumStock3";
            this.lbNumStock3.Size = new System.Drawing.Size(81, 23);
            this.lbNumStock3.TabIndex = 11;
            this.lbNumStock3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumStock
            // 
            this.lbNumStock.BackColor = System.Drawing.Color.Transparent;
            this.lbNumStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumStock.Location = new System.Drawing.Point(356, 12);
            this.lbNumStock.Name = "lbNumStock";
            this.lbNumStock.Size = new System.Drawing.Size(81, 23);
            this.lbNumStock.TabIndex = 8;
            this.lbNumStock.Text = "Num Stock";
            this.lbNumStock.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbNumStock1
            // 
            this.lbNumStock1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumStock1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumStock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumStock1.ForeColor = System.Drawing.Color.Green;
            this.lbNumStock1.Location = new System.Drawing.Point(356, 36);
            this.lbNumStock1.Name = "lbNumStock1";
            this.lbNumStock1.Size = new System.Drawing.Size(81, 23);
            this.lbNumStock1.TabIndex = 9;
            this.lbNumStock1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName3
            // 
            this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.ForeColor = System.Drawing.Color.Green;
            this.lbProductName3.Location = new System.Drawing.Point(48, 84);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(307, 23);
            this.lbProductName3.TabIndex = 7;
            this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(48, 12);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(307, 23);
            this.lbProductName.TabIndex = 4;
            this.lbProductName.Text = "ชื่อสินค้า";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbProductName1
            // 
            this.lbProductName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName1.ForeColor = System.Drawing.Color.Green;
            this.lbProductName1.Location = new System.Drawing.Point(48, 36);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(307, 23);
            this.lbProductName1.TabIndex = 5;
            this.lbProductName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(972, 125);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(94, 32);
            this.btCancel.TabIndex = 41;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // lbProductName2
            // 
            this.lbProductName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName2.ForeColor = System.Drawing.Color.Green;
            this.lbProductName2.Location = new System.Drawing.Point(48, 60);
            this.lbProductName2.Name = "lbProductName2";
            this.lbProductName2.Size = new System.Drawing.Size(307, 23);
            this.lbProductName2.TabIndex = 6;
            this.lbProductName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSUnitStock2
            // 
            this.lbSUnitStock2.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitStock2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSUnitStock2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitStock2.ForeColor = System.Drawing.Color.Green;
            this.lbSUnitStock2.Location = new System.Drawing.Point(438, 60);
            this.lbSUnitStock2.Name = "lbSUnitStock2";
            this.lbSUnitStock2.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitStock2.TabIndex = 14;
            this.lbSUnitStock2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSUnitStock3
            // 
            this.lbSUnitStock3.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitStock3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSUnitStock3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitStock3.ForeColor = System.Drawing.Color.Green;
            this.lbSUnitStock3.Location = new System.Drawing.Point(438, 84);
            this.lbSUnitStock3.Name = "lbSUnitStock3";
            this.lbSUnitStock3.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitStock3.TabIndex = 15;
            this.lbSUnitStock3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSUnitStock
            // 
            this.lbSUnitStock.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitStock.Location = new System.Drawing.Point(438, 12);
            this.lbSUnitStock.Name = "lbSUnitStock";
            this.lbSUnitStock.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitStock.TabIndex = 12;
            this.lbSUnitStock.Text = "หน่วย";
            this.lbSUnitStock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbSUnitStock1
            // 
            this.lbSUnitStock1.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitStock1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSUnitStock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitStock1.ForeColor = System.Drawing.Color.Green;
            this.lbSUnitStock1.Location = new System.Drawing.Point(438, 36);
            this.lbSUnitStock1.Name = "lbSUnitStock1";
            this.lbSUnitStock1.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitStock1.TabIndex = 13;
            this.lbSUnitStock1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumCount2
            // 
            this.tbNumCount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumCount2.ForeColor = System.Drawing.Color.Green;
            this.tbNumCount2.Location = new System.Drawing.Point(496, 60);
            this.tbNumCount2.MaxLength = 9;
            this.tbNumCount2.Name = "tbNumCount2";
            this.tbNumCount2.Size = new System.Drawing.Size(81, 22);
            this.tbNumCount2.TabIndex = 18;
            this.tbNumCount2.Text = "0";
            this.tbNumCount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumCount2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumCount2_KeyDown);
            this.tbNumCount2.Leave += new System.EventHandler(this.tbNumCount2_Leave);
            this.tbNumCount2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNumCount2_KeyUp);
            this.tbNumCount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumCount2_KeyPress);
            this.tbNumCount2.Enter += new System.EventHandler(this.tbNumCount2_Enter);
            // 
            // lbNumCount3
            // 
            this.lbNumCount3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumCount3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumCount3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumCount3.ForeColor = System.Drawing.Color.Green;
            this.lbNumCount3.Location = new System.Drawing.Point(496, 84);
            this.lbNumCount3.Name = "lbNumCount3";
            this.lbNumCount3.Size = new System.Drawing.Size(81, 23);
            this.lbNumCount3.TabIndex = 19;
            this.lbNumCount3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumCount
            // 
            this.lbNumCount.BackColor = System.Drawing.Color.Transparent;
            this.lbNumCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumCount.Location = new System.Drawing.Point(496, 12);
            this.lbNumCount.Name = "lbNumCount";
            this.lbNumCount.Size = new System.Drawing.Size(81, 23);
            this.lbNumCount.TabIndex = 16;
            this.lbNumCount.Text = "จำนวนที่นับได้";
            this.lbNumCount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbNumCount1
            // 
            this.lbNumCount1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumCount1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumCount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumCount1.ForeColor = System.Drawing.Color.Green;
            this.lbNumCount1.Location = new System.Drawing.Point(496, 36);
            this.lbNumCount1.Name = "lbNumCount1";
            this.lbNumCount1.Size = new System.Drawing.Size(81, 23);
            this.lbNumCount1.TabIndex = 17;
            this.lbNumCount1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumStock2
            // 
            this.lbNumStock2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumStock2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumStock2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumStock2.ForeColor = System.Drawing.Color.Green;
            this.lbNumStock2.Location = new System.Drawing.Point(356, 60);
            this.lbNumStock2.Name = "lbNumStock2";
            this.lbNumStock2.Size = new System.Drawing.Size(81, 23);
            this.lbNumStock2.TabIndex = 10;
            this.lbNumStock2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumAdjust2
            // 
            this.lbNumAdjust2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAdjust2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumAdjust2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAdjust2.ForeColor = System.Drawing.Color.Green;
            this.lbNumAdjust2.Location = new System.Drawing.Point(700, 60);
            this.lbNumAdjust2.Name = "lbNumAdjust2";
            this.lbNumAdjust2.Size = new System.Drawing.Size(81, 23);
            this.lbNumAdjust2.TabIndex = 27;
            this.lbNumAdjust2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSUnitAdjust2
            // 
            this.lbSUnitAdjust2.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitAdjust2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSUnitAdjust2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitAdjust2.ForeColor = System.Drawing.Color.Green;
            this.lbSUnitAdjust2.Location = new System.Drawing.Point(782, 60);
            this.lbSUnitAdjust2.Name = "lbSUnitAdjust2";
            this.lbSUnitAdjust2.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitAdjust2.TabIndex = 31;
            this.lbSUnitAdjust2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSUnitAdjust3
            // 
            this.lbSUnitAdjust3.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitAdjust3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSUnitAdjust3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitAdjust3.ForeColor = System.Drawing.Color.Green;
            this.lbSUnitAdjust3.Location = new System.Drawing.Point(782, 84);
            this.lbSUnitAdjust3.Name = "lbSUnitAdjust3";
            this.lbSUnitAdjust3.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitAdjust3.TabIndex = 32;
            this.lbSUnitAdjust3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSUnitAdjust
            // 
            this.lbSUnitAdjust.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitAdjust.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitAdjust.Location = new System.Drawing.Point(782, 12);
            this.lbSUnitAdjust.Name = "lbSUnitAdjust";
            this.lbSUnitAdjust.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitAdjust.TabIndex = 29;
            this.lbSUnitAdjust.Text = "หน่วย";
            this.lbSUnitAdjust.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbSUnitAdjust1
            // 
            this.lbSUnitAdjust1.BackColor = System.Drawing.Color.Transparent;
            this.lbSUnitAdjust1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSUnitAdjust1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnitAdjust1.ForeColor = System.Drawing.Color.Green;
            this.lbSUnitAdjust1.Location = new System.Drawing.Point(782, 36);
            this.lbSUnitAdjust1.Name = "lbSUnitAdjust1";
            this.lbSUnitAdjust1.Size = new System.Drawing.Size(57, 23);
            this.lbSUnitAdjust1.TabIndex = 30;
            this.lbSUnitAdjust1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumAdjust3
            // 
            this.lbNumAdjust3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAdjust3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumAdjust3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAdjust3.ForeColor = System.Drawing.Color.Green;
            this.lbNumAdjust3.Location = new System.Drawing.Point(700, 84);
            this.lbNumAdjust3.Name = "lbNumAdjust3";
            this.lbNumAdjust3.Size = new System.Drawing.Size(81, 23);
            this.lbNumAdjust3.TabIndex = 28;
            this.lbNumAdjust3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumAdjust
            // 
            this.lbNumAdjust.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAdjust.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAdjust.Location = new System.Drawing.Point(700, 12);
            this.lbNumAdjust.Name = "lbNumAdjust";
            this.lbNumAdjust.Size = new System.Drawing.Size(81, 23);
            this.lbNumAdjust.TabIndex = 25;
            this.lbNumAdjust.Text = "เพิ่ม(+)/ลด(-)";
            this.lbNumAdjust.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbNumAdjust1
            // 
            this.lbNumAdjust1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAdjust1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumAdjust1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAdjust1.ForeColor = System.Drawing.Color.Green;
            this.lbNumAdjust1.Location = new System.Drawing.Point(700, 36);
            this.lbNumAdjust1.Name = "lbNumAdjust1";
            this.lbNumAdjust1.Size = new System.Drawing.Size(81, 23);
            this.lbNumAdjust1.TabIndex = 26;
            this.lbNumAdjust1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbComment3
            // 
            this.lbComment3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComment3.BackColor = System.Drawing.Color.Transparent;
            this.lbComment3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbComment3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbComment3.ForeColor = System.Drawing.Color.Green;
            this.lbComment3.Location = new System.Drawing.Point(921, 84);
            this.lbComment3.Name = "lbComment3";
            this.lbComment3.Size = new System.Drawing.Size(145, 23);
            this.lbComment3.TabIndex = 40;
            this.lbComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbComment
            // 
            this.lbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComment.BackColor = System.Drawing.Color.Transparent;
            this.lbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbComment.Location = new System.Drawing.Point(921, 12);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(145, 23);
            this.lbComment.TabIndex = 37;
            this.lbComment.Text = "Comment (หมายเหตุ)";
            this.lbComment.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbComment1
            // 
            this.lbComment1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComment1.BackColor = System.Drawing.Color.Transparent;
            this.lbComment1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbComment1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbComment1.ForeColor = System.Drawing.Color.Green;
            this.lbComment1.Location = new System.Drawing.Point(921, 36);
            this.lbComment1.Name = "lbComment1";
            this.lbComment1.Size = new System.Drawing.Size(145, 23);
            this.lbComment1.TabIndex = 38;
            this.lbComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment2
            // 
            this.tbComment2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment2.ForeColor = System.Drawing.Color.Blue;
            this.tbComment2.Location = new System.Drawing.Point(921, 60);
            this.tbComment2.MaxLength = 100;
            this.tbComment2.Name = "tbComment2";
            this.tbComment2.Size = new System.Drawing.Size(145, 22);
            this.tbComment2.TabIndex = 39;
            this.tbComment2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbComment2_KeyDown);
            this.tbComment2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbComment2_KeyUp);
            this.tbComment2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment2_KeyPress);
            this.tbComment2.Enter += new System.EventHandler(this.tbComment2_Enter);
            // 
            // fStockAdjustmentProductEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 169);
            this.Controls.Add(this.tbComment2);
            this.Controls.Add(this.lbComment3);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.lbComment1);
            this.Controls.Add(this.lbNumAdjust2);
            this.Controls.Add(this.lbSUnitAdjust2);
            this.Controls.Add(this.lbSUnitAdjust3);
            this.Controls.Add(this.lbSUnitAdjust);
            this.Controls.Add(this.lbSUnitAdjust1);
            this.Controls.Add(this.lbNumAdjust3);
            this.Controls.Add(this.lbNumAdjust);
            this.Controls.Add(this.lbNumAdjust1);
            this.Controls.Add(this.lbNumStock2);
            this.Controls.Add(this.tbNumCount2);
            this.Controls.Add(this.lbNumCount3);
            this.Controls.Add(this.lbNumCount);
            this.Controls.Add(this.lbNumCount1);
            this.Controls.Add(this.lbSUnitStock2);
            this.Controls.Add(this.lbSUnitStock3);
            this.Controls.Add(this.lbSUnitStock);
            this.Controls.Add(this.lbSUnitStock1);
            this.Controls.Add(this.lbProductName2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbBuyPrice2);
            this.Controls.Add(this.lbBuyPrice3);
            this.Controls.Add(this.lbBuyPrice);
            this.Controls.Add(this.lbBuyPrice1);
            this.Controls.Add(this.lbItem3);
            this.Controls.Add(this.lbItem2);
            this.Controls.Add(this.lbItem);
            this.Controls.Add(this.lbItem1);
            this.Controls.Add(this.btLUnitCount2);
            this.Controls.Add(this.lbLUnitCount2);
            this.Controls.Add(this.lbLUnitCount3);
            this.Controls.Add(this.lbLUnitCount);
            this.Controls.Add(this.lbLUnitCount1);
            this.Controls.Add(this.lbNumStock3);
            this.Controls.Add(this.lbNumStock);
            this.Controls.Add(this.lbNumStock1);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbProductName1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1090, 207);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1090, 207);
            this.Name = "fStockAdjustmentProductEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "แก้ไขจำนวน, หน่วย และ ราคาสินค้า";
            this.Load += new System.EventHandler(this.fStockAdjustmentProductEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Most row controls are public, so code outside this class can read and fill the three
        /// rows; all column headers, the unit button and the Close button stay private.
        /// </summary>
        public System.Windows.Forms.TextBox tbBuyPrice2;
        public System.Windows.Forms.Label lbBuyPrice3;
        private System.Windows.Forms.Label lbBuyPrice;
        public System.Windows.Forms.Label lbBuyPrice1;
        public System.Windows.Forms.Label lbItem3;
        public System.Windows.Forms.Label lbItem2;
        private System.Windows.Forms.Label lbItem;
        public System.Windows.Forms.Label lbItem1;
        private System.Windows.Forms.Button btLUnitCount2;
        public System.Windows.Forms.Label lbLUnitCount2;
        public System.Windows.Forms.Label lbLUnitCount3;
        private System.Windows.Forms.Label lbLUnitCount;
        public System.Windows.Forms.Label lbLUnitCount1;
        public System.Windows.Forms.Label lbNumStock3;
        private System.Windows.Forms.Label lbNumStock;
        public System.Windows.Forms.Label lbNumStock1;
        public System.Windows.Forms.Label lbProductName3;
        private System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label lbProductName1;
        /// <summary>
        /// Its DialogResult is Cancel, so when the form is shown with ShowDialog a click closes it
        /// with that result; no save runs for the current row.
        /// </summary>
        private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.Label lbProductName2;
        public System.Windows.Forms.Label lbSUnitStock2;
        public System.Windows.Forms.Label lbSUnitStock3;
        private System.Windows.Forms.Label lbSUnitStock;
        public System.Windows.Forms.Label lbSUnitStock1;
        public System.Windows.Forms.TextBox tbNumCount2;
        public System.Windows.Forms.Label lbNumCount3;
        private System.Windows.Forms.Label lbNumCount;
        public System.Windows.Forms.Label lbNumCount1;
        public System.Windows.Forms.Label lbNumStock2;
        public System.Windows.Forms.Label lbNumAdjust2;
        public System.Windows.Forms.Label lbSUnitAdjust2;
        public System.Windows.Forms.Label lbSUnitAdjust3;
        private System.Windows.Forms.Label lbSUnitAdjust;
        public System.Windows.Forms.Label lbSUnitAdjust1;
        public System.Windows.Forms.Label lbNumAdjust3;
        private System.Windows.Forms.Label lbNumAdjust;
        public System.Windows.Forms.Label lbNumAdjust1;
        public System.Windows.Forms.Label lbComment3;
        private System.Windows.Forms.Label lbComment;
        public System.Windows.Forms.Label lbComment1;
        public System.Windows.Forms.TextBox tbComment2;
        /// <summary>
        /// InitializeComponent never assigns it, so Dispose finds it null and only the base
        /// disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
