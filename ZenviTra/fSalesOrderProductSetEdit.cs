/*
 * Lets the user edit one component line of a product set inside a sales order, showing three rows
 * of fParent.dtGProductSet: slot 1 is the row above, slot 2 is the editable current row
 * (tbProductName2, tbNumber2, lbLUnit2), and slot 3 is the row below. Up, Down and Enter first
 * normalise the quantity with MakeTrueValue, then validate it with CanUseNumber. Only when
 * validation passes do they write the row back with EditData and scroll with MoveDown or MoveUp.
 * Scrolling shifts the label texts between slots, reads the newly exposed neighbour from the
 * parent grid, and closes the form when there is no further row. Editing therefore depends on
 * fParent, myClass, SalesOrderDDataSet and iPosition being set before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ZenviTra.Properties;

namespace ZenviTra
{
    public class fSalesOrderProductSetEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed unchanged to the unit-selection dialog opened by btLUnit2_Click.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Owning form whose dtGProduct, dtGProductSet and ProductSetDataSet are read for
        /// validation and written by EditData, MoveUp and MoveDown.
        /// </summary>
        public fSalesOrder fParent;
        /// <summary>
        /// Index in fParent.dtGProductSet of the row shown in slot 2; MoveUp and MoveDown change it
        /// by one and keep the grid's current Row in step.
        /// </summary>
        public int iPosition;
        /// <summary>
        /// 1 makes the product name editable and lets the arrow keys jump into it; 0 blocks typing
        /// and Delete in tbProductName2.
        /// </summary>
        public int iSellChangeProductName = 0;
        /// <summary>
        /// Checked by btLUnit2_Click before the unit dialog may be opened.
        /// </summary>
        public bool m_bCanChangeProductUnit = false;
        public MyClass myClass;
        /// <summary>
        /// Holds the "SalesOrderD" table whose matching row EditData updates with quantity, unit,
        /// unit ratio and line text.
        /// </summary>
        public DataSet SalesOrderDDataSet;
        /// <summary>
        /// Set in KeyDown when the caret sits at an edge, so the following KeyUp selects the whole
        /// name and the next arrow press can leave the box.
        /// </summary>
        private bool bProductNameSelectAll = false;
        private bool bNumberSelectAll = false;
        /// <summary>
        /// Replaced on Load by the "CanViewNumStock" access level, so a value set beforehand has no
        /// effect.
        /// </summary>
        public bool m_bCanViewNumStock = false;
        /// <summary>
        /// Only the value 1, together with m_bCanViewNumStock, shows the stock column.
        /// </summary>
        public int iSellShowNumStock = 0;
        private System.ComponentModel.IContainer components = null;

        public fSalesOrderProductSetEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adjusts the layout to the optional columns and marks whether the name can be edited.
        /// </summary>
        private void fSalesOrderProductSetEdit_Load(object sender, EventArgs e)
        {
            m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");
            if (myClass.bCanUseProductColorAndSize)
            {
                this.lbProductColorName.Visible = true;
                this.lbProductColorName1.Visible = true;
                this.lbProductColorName2.Visible = true;
                this.lbProductColorName3.Visible = true;
                this.lbProductSizeName.Visible = true;
                this.lbProductSizeName1.Visible = true;
                this.lbProductSizeName2.Visible = true;
                this.lbProductSizeName3.Visible = true;
                // With colour and size shown, each name column is shrunk to end one pixel left of
                // the colour column; with the designer positions this gives 393 - 1 - 115 = 277
                // for the labels.
                this.lbProductName.Width = this.lbProductColorName.Left - 1 - this.lbProductName.Left;
                this.lbProductName1.Width = this.lbProductColorName1.Left - 1 - this.lbProductName1.Left;
                // The text box has no one-pixel gap, so it becomes 393 - 115 = 278 wide.
                this.tbProductName2.Width = this.lbProductColorName2.Left - this.tbProductName2.Left;
                this.lbProductName3.Width = this.lbProductColorName3.Left - 1 - this.lbProductName3.Left;
            }
            // Every stock label is set explicitly in both branches, so visibility depends only on
            // these two values.
            if ((iSellShowNumStock == 1) && (m_bCanViewNumStock))
            {
                lbStock.Visible = true;
                lbStock1.Visible = true;
                lbStock2.Visible = true;
                lbStock3.Visible = true;
            }
            else
            {
                lbStock.Visible = false;
                lbStock1.Visible = false;
                lbStock2.Visible = false;
                lbStock3.Visible = false;
            }
            // A read-only name gets the form's background colour and an editable one gets white,
            // as a visual cue.
            if (iSellChangeProductName == 0)
            {
                tbProductName2.BackColor = this.BackColor;
            }
            else
            {
                tbProductName2.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Escape closes the form from any control; every other key goes on to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Focus starts in the quantity box with its text selected, so typing replaces the whole
        /// value.
        /// </summary>
        private void fSalesOrderProductSetEdit_Shown(object sender, EventArgs e)
        {
            tbNumber2.Focus();
            tbNumber2.SelectAll();
        }
        /// <summary>
        /// Must run before CanUseNumber, because that method converts tbNumber2.Text with
        /// Convert.ToDecimal and would throw on text that has not been normalised.
        /// </summary>
        private void MakeTrueValue()
        {
            // Replaces unparsable quantity text with 0 in the fixed decimal format, so validation
            // then rejects it with a message instead of failing.
            tbNumber2Leave();
            tbProductName2.Text = tbProductName2.Text.TrimEnd();
        }

        /// <summary>
        /// Arrow handling for the name box: Left and Right on a fully selected name jump to the
        /// quantity box, and Up and Down commit and scroll.
        /// </summary>
        private void tbProductName2_KeyDown(object sender, KeyEventArgs e)
        {
            // Removing KeyDown for Delete is needed in addition to KeyPress, because Delete
            // produces no KeyPress character.
            if (e.KeyValue == 46) // DELETE Key
            {
                if (iSellChangeProductName == 0)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyValue == 39) // Right Key
            {
                // The first Right at the end of unselected text only arms a select-all in KeyUp;
                // the next Right, now on a full selection, jumps boxes.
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
            else if (e.KeyValue == 37) // Left Key
            {
                if (tbProductName2.SelectionLength == tbProductName2.Text.Length)
                {
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
                else if (tbProductName2.SelectionStart == 0)
                {
                    bProductNameSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) // Up Key
            {
                // Up commits and shows the previous row, which is why it calls MoveDown (iPosition
                // decreases).
                MakeTrueValue();
                if (CanUseNumber() == true)
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) // Down Key
            {
                // Down commits and shows the next row through MoveUp (iPosition increases).
                MakeTrueValue();
                if (CanUseNumber() == true)
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == 113) // F2
            {
                // F2 opens the unit dialog only while the unit button is enabled.
                if (btLUnit2.Enabled == true)
                {
                    btLUnit2_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Enter moves to the quantity box even when the name is read-only, because the move
        /// happens before the key is swallowed.
        /// </summary>
        private void tbProductName2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                tbNumber2.Focus();
                tbNumber2.SelectAll();
            }
            if (iSellChangeProductName == 0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// After Up or Down, slot 2 holds another row's text, so it is selected in full to be ready
        /// for overwriting.
        /// </summary>
        private void tbProductName2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 40)
            {
                // Down Key
                tbProductName2.SelectAll();
            }
            else if (e.KeyValue == 38)
            {
                // Up Key
                tbProductName2.SelectAll();
            }
            else if (e.KeyValue == 37)
            {
                // Left Key
                if (bProductNameSelectAll == true)
                {
                    tbProductName2.SelectAll();
                    bProductNameSelectAll = false;
                }
            }
            else if (e.KeyValue == 39)
            {
                // Right Key
                if (bProductNameSelectAll == true)
                {
                    tbProductName2.SelectAll();
                    bProductNameSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Selecting everything on entry lets a typed digit replace the old quantity.
        /// </summary>
        private void tbNumber2_Enter(object sender, EventArgs e)
        {
            tbNumber2.SelectAll();
        }
        /// <summary>
        /// Mirrors the name box's arrow handling, but Left and Right jump to the name only when
        /// name editing is allowed (iSellChangeProductName == 1).
        /// </summary>
        private void tbNumber2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 39) // Right Key
            {
                if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
                {
                    if (iSellChangeProductName == 1)
                    {
                        tbProductName2.Focus();
                        tbProductName2.SelectAll();
                    }
                }
                else if (tbNumber2.SelectionStart == tbNumber2.Text.Length)
                {
                    bNumberSelectAll = true;
                }
            }
            else if (e.KeyValue == 37) // Left Key
            {
                if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
                {
                    if (iSellChangeProductName == 1)
                    {
                        tbProductName2.Focus();
                        tbProductName2.SelectAll();
                    }
                }
                else if (tbNumber2.SelectionStart == 0)
                {
                    bNumberSelectAll = true;
                }
            }
            else if (e.KeyValue == 38) // Up Key
            {
                MakeTrueValue();
                if (CanUseNumber() == true)
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40) // Down Key
            {
                MakeTrueValue();
                if (CanUseNumber() == true)
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == 113) // F2
            {
                // Unlike the name box, F2 here does not look at btLUnit2.Enabled; the permission
                // check inside btLUnit2_Click still applies.
                btLUnit2_Click(sender, e);
            }
        }
        /// <summary>
        /// myClass.CheckMoney decides, from the key, the current text and the selection, whether
        /// the character may be inserted; rejected keys are swallowed.
        /// </summary>
        private void tbNumber2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength) == false)
            {
                e.Handled = true;
            }
            // Enter behaves like Down: normalise, validate, save, then advance to the next row.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                MakeTrueValue();
                if (CanUseNumber() == true)
                {
                    EditData();
                    MoveUp();
                }
                // Focus returns to the quantity box with its text selected, whether or not
                // validation failed.
                tbNumber2.Focus();
                tbNumber2.SelectAll();
            }
        }
        private void tbNumber2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 40)
            {
                // Down Key
                tbNumber2.SelectAll();
            }
            else if (e.KeyValue == 38)
            {
                // Up Key
                tbNumber2.SelectAll();
            }
            else if (e.KeyValue == 37)
            {
                // Left Key
                if (bNumberSelectAll == true)
                {
                    tbNumber2.SelectAll();
                    bNumberSelectAll = false;
                }
            }
            else if (e.KeyValue == 39)
            {
                // Right Key
                if (bNumberSelectAll == true)
                {
                    tbNumber2.SelectAll();
                    bNumberSelectAll = false;
                }
            }
        }

        private void tbNumber2_Leave(object sender, EventArgs e)
        {
            tbNumber2Leave();
        }
        /// <summary>
        /// Reformats the quantity with myClass.GetDecimalPlacesFormatString(); any text
        /// Convert.ToDecimal cannot parse, including an empty box, becomes 0.
        /// </summary>
        private void tbNumber2Leave()
        {
            decimal dNumber = 0;
            try
            {
                dNumber = Convert.ToDecimal(tbNumber2.Text);
            }
            catch
            {
                dNumber = 0;
            }
            tbNumber2.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Opens the unit picker for the product in slot 2. The chosen unit only changes lbLUnit2
        /// here, and reaches the data when EditData next runs.
        /// </summary>
        private void btLUnit2_Click(object sender, EventArgs e)
        {
            // Users without the unit-change permission get a warning box instead of the dialog.
            if (m_bCanChangeProductUnit == true)
            {
                fSelectProductUnit f = new fSelectProductUnit();
                f.lbProductName.Text = tbProductName2.Text;
                f.sLUnitNow = lbLUnit2.Text;
                f.sPN = lbPN2.Text;
                f.lLoginONumber = lLoginONumber;
                f.myClass = myClass;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Any result other than OK leaves the current unit unchanged.
                    lbLUnit2.Text = f.sLUnit;
                }
                tbNumber2.Focus();
            }
            else
            {
                MessageBox.Show("ขออภัย คุณไม่มีสิทธิ์ในการเปลี่ยนหน่วยสินค้า !", "Access Level Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Validates slot 2 and returns true when EditData may run. Only the first failing check
        /// sets the message, moves focus and is reported in a single warning box.
        /// </summary>
        private bool CanUseNumber()
        {
            bool bChange = false;
            bool bComplete = true;

            decimal dNumNow = 1;
            decimal dNumber = 0;
            decimal dSelUnitPerMainUnit = 1;
            bool bAllowDecimal = false;

            string sMessage = "";

            if (bComplete == true)
            {
                // An empty name fails; trailing spaces were already trimmed by MakeTrueValue.
                if (tbProductName2.Text == "")
                {
                    bComplete = false;
                    sMessage = "กรุณาป้อนชื่อ สินค้า !";
                    tbProductName2.Focus();
                    tbProductName2.SelectAll();
                }
            }
            if (bComplete == true)
            {
                // A quantity of 0 or below fails, which includes text that MakeTrueValue turned
                // into 0.
                dNumber = Convert.ToDecimal(tbNumber2.Text);
                if (dNumber <= 0)
                {
                    bComplete = false;
                    sMessage = "จำนวนสินค้า ต้องมากกว่า 0 ขึ้นไป";
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
            }
            if (bComplete == true)
            {
                // The integer checks run only when the quantity or the unit differs from the grid
                // row, so unchanged rows pass even if they break the rule.
                if (Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition).Cells["Number"].Value) != Convert.ToDecimal(tbNumber2.Text))
                {
                    bChange = true;
                }
                if (Convert.ToString(fParent.dtGProductSet.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd() != lbLUnit2.Text)
                {
                    bChange = true;
                }
                
                if (bChange == true)
                {
                    // Gets the factor for the chosen unit from the product number in lbPN2 and the
                    // unit name, through myClass.GetNumSPerLUnit.
                    dSelUnitPerMainUnit = myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);

                    bAllowDecimal = Convert.ToBoolean(fParent.dtGProductSet.GetRow(iPosition).Cells["AllowDecimal"].Value);
                    dNumNow = Convert.ToDecimal(fParent.dtGProduct.GetRow(fParent.dtGProduct.Row).Cells["Number"].Value);

                    // For products whose AllowDecimal cell is false, both the quantity and the
                    // unit factor must be whole. For example, quantity 2.5 fails the first check,
                    // and quantity 3 with a factor of 0.5 fails the second.
                    if (bAllowDecimal == false)
                    {
                        if (myClass.IsInteger(dNumber) == false)
                        {
                            bComplete = false;
                            sMessage = "สินค้า " + tbProductName2.Text + "\nไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!\nจำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                            tbNumber2.Focus();
                            tbNumber2.SelectAll();
                        }
                        else if (myClass.IsInteger(dSelUnitPerMainUnit) == false)
                        {
                            bComplete = false;
                            sMessage = "สินค้า " + tbProductName2.Text + "\nไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!\nหน่วยที่เลือกเป็นทศนิยมคือ " + dSelUnitPerMainUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                            tbNumber2.Focus();
                            tbNumber2.SelectAll();
                        }
                    }
                }
            }
       
            // A message box appears only when a check failed and left a message.
            if (bComplete == false)
            {
                if (sMessage != "")
                {
                    MessageBox.Show(sMessage, "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return bComplete;
        }
        /// <summary>
        /// Writes slot 2 into the matching SalesOrderD row and into the parent's ProductSet table,
        /// then resizes the set grid's columns.
        /// </summary>
        private void EditData()
        {
            DataRow[] arrSalesOrderDRow = null;
            // Skipped when iPosition is past the end of the set grid.
            if (iPosition < fParent.dtGProductSet.RowCount)
            {
                // The row is found by the Item of the parent's current product row together with
                // the SItem of the current set row; only the first match is updated.
                arrSalesOrderDRow =
                    SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item=" + Convert.ToInt32(fParent.dtGProduct.GetRow(fParent.dtGProduct.Row).Cells["Item"].Value).ToString() + " AND SItem=" + Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition).Cells["SItem"].Value).ToString());
                if (arrSalesOrderDRow.Length > 0)
                {
                    // The name is stored as LineText only when name editing is on and the typed
                    // name differs from the stored Name; restoring the original name sets LineText
                    // to null.
                    if (iSellChangeProductName == 1)
                    {
                        if (Convert.ToString(arrSalesOrderDRow[0]["Name"]).TrimEnd() != tbProductName2.Text)
                        {
                            arrSalesOrderDRow[0]["LineText"] = tbProductName2.Text;
                        }
                        else
                        {
                            arrSalesOrderDRow[0]["LineText"] = null;
                        }
                    }
                    arrSalesOrderDRow[0]["Number"] = Convert.ToDecimal(tbNumber2.Text);
                    arrSalesOrderDRow[0]["LUnit"] = lbLUnit2.Text;

                    // NumSPerLUnit is looked up again here, so it matches the unit being saved.
                    arrSalesOrderDRow[0]["NumSPerLUnit"] = myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                }

                // The ProductSet row is addressed through the grid row's RowIndex, which maps the
                // grid position to the data table row. It is updated even when no SalesOrderD row
                // matched.
                fParent.ProductSetDataSet.Tables["ProductSet"].Rows[fParent.dtGProductSet.GetRow(iPosition).RowIndex]["Name"] = tbProductName2.Text;
                fParent.ProductSetDataSet.Tables["ProductSet"].Rows[fParent.dtGProductSet.GetRow(iPosition).RowIndex]["Number"] = Convert.ToDecimal(tbNumber2.Text);
                fParent.ProductSetDataSet.Tables["ProductSet"].Rows[fParent.dtGProductSet.GetRow(iPosition).RowIndex]["LUnit"] = lbLUnit2.Text;

                fParent.dtGProductSet.AutoSizeColumns();
            }
        }

        /// <summary>
        /// Scrolls one row toward the end: slot 2 moves to slot 1, slot 3 moves to slot 2, and slot
        /// 3 is loaded from grid row iPosition + 2. On the last row the form closes instead.
        /// </summary>
        private void MoveUp()
        {
            // With RowCount 5 and iPosition 2, the window shifts, row 4 fills slot 3, and
            // iPosition becomes 3. At iPosition 3, slot 3 is cleared. At iPosition 4, the form
            // closes.
            if (iPosition < fParent.dtGProductSet.RowCount - 1)
            {
                lbItem1.Text = lbItem2.Text;
                lbPN1.Text = lbPN2.Text;
                lbProductName1.Text = tbProductName2.Text;
                lbProductColorName1.Text = lbProductColorName2.Text;
                lbProductSizeName1.Text = lbProductSizeName2.Text;
                lbNumber1.Text = tbNumber2.Text;
                lbLUnit1.Text = lbLUnit2.Text;
                lbStock1.Text = lbStock2.Text;

                lbItem2.Text = lbItem3.Text;
                lbPN2.Text = lbPN3.Text;
                tbProductName2.Text = lbProductName3.Text;
                lbProductColorName2.Text = lbProductColorName3.Text;
                lbProductSizeName2.Text = lbProductSizeName3.Text;
                tbNumber2.Text = lbNumber3.Text;
                lbLUnit2.Text = lbLUnit3.Text;
                lbStock2.Text = lbStock3.Text;


                // True only when grid row iPosition + 2 exists; otherwise slot 3 is blanked.
                if (iPosition + 1 < fParent.dtGProductSet.RowCount - 1)
                {
                    lbItem3.Text = Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["SItem"].Value).ToString();
                    lbPN3.Text = Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["PN"].Value).ToString();
                    lbProductName3.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName3.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName3.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber3.Text = Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit3.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["LUnit"].Value).TrimEnd();
                    lbStock3.Text = Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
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
                    lbStock3.Text = "";
                }
                // The grid's current Row follows iPosition, so the parent grid shows the row now
                // being edited.
                iPosition = iPosition + 1;
                fParent.dtGProductSet.Row = iPosition;
            }
            else
            {
                // Reaching either end of the set closes the editor, and the current row has
                // already been saved by the caller.
                this.Close();
            }
        }
        /// <summary>
        /// Mirror of MoveUp toward the start: slot 2 moves to slot 3, slot 1 moves to slot 2, and
        /// slot 1 is loaded from grid row iPosition - 2. At iPosition 0 the form closes.
        /// </summary>
        private void MoveDown()
        {
            if (iPosition > 0)
            {
                lbItem3.Text = lbItem2.Text;
                lbPN3.Text = lbPN2.Text;
                lbProductName3.Text = tbProductName2.Text;
                lbProductColorName3.Text = lbProductColorName2.Text;
                lbProductSizeName3.Text = lbProductSizeName2.Text;
                lbNumber3.Text = tbNumber2.Text;
                lbLUnit3.Text = lbLUnit2.Text;
                lbStock3.Text = lbStock2.Text;

                lbItem2.Text = lbItem1.Text;
                lbPN2.Text = lbPN1.Text;
                tbProductName2.Text = lbProductName1.Text;

                lbProductColorName2.Text = lbProductColorName1.Text;
                lbProductSizeName2.Text = lbProductSizeName1.Text;
                tbNumber2.Text = lbNumber1.Text;
                lbLUnit2.Text = lbLUnit1.Text;
                lbStock2.Text = lbStock1.Text;

                // True only when grid row iPosition - 2 exists. For example, at iPosition 1 slot 1
                // is cleared and iPosition becomes 0.
                if (iPosition - 1 > 0)
                {
                    lbItem1.Text = Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["SItem"].Value).ToString();
                    lbPN1.Text = Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["PN"].Value).ToString();
                    lbProductName1.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName1.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName1.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber1.Text = Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit1.Text = Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["LUnit"].Value).TrimEnd();
                    lbStock1.Text = Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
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
                    lbStock1.Text = "";
                }
                iPosition = iPosition - 1;
                fParent.dtGProductSet.Row = iPosition;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Releases the designer's component container, if one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog: a header row at y = 16 and slots 1, 2 and 3 at y = 40, 64
        /// and 88. Colour, size and stock columns sit on the right, and the Close button carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbProductSizeName2 = new System.Windows.Forms.Label();
            this.lbProductSizeName3 = new System.Windows.Forms.Label();
            this.lbProductSizeName = new System.Windows.Forms.Label();
            this.lbProductSizeName1 = new System.Windows.Forms.Label();
            this.lbProductColorName2 = new System.Windows.Forms.Label();
            this.lbProductColorName3 = new System.Windows.Forms.Label();
            this.lbProductColorName = new System.Windows.Forms.Label();
            this.lbProductColorName1 = new System.Windows.Forms.Label();
            this.lbStock2 = new System.Windows.Forms.Label();
            this.lbStock3 = new System.Windows.Forms.Label();
            this.lbStock = new System.Windows.Forms.Label();
            this.lbStock1 = new System.Windows.Forms.Label();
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
            this.lbPN3 = new System.Windows.Forms.Label();
            this.lbPN2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbPN1 = new System.Windows.Forms.Label();
            this.tbProductName2 = new System.Windows.Forms.TextBox();
            this.lbProductName3 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbProductName1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName2.Location = new System.Drawing.Point(449, 64);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName2.TabIndex = 18;
            this.lbProductSizeName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName2.Visible = false;
            // 
            // lbProductSizeName3
            // 
            this.lbProductSizeName3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName3.Location = new System.Drawing.Point(449, 88);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName3.TabIndex = 19;
            this.lbProductSizeName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName3.Visible = false;
            // 
            // lbProductSizeName
            // 
            this.lbProductSizeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName.Location = new System.Drawing.Point(449, 16);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName.TabIndex = 16;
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
            this.lbProductSizeName1.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName1.Location = new System.Drawing.Point(449, 40);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName1.TabIndex = 17;
            this.lbProductSizeName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName1.Visible = false;
            // 
            // lbProductColorName2
            // 
            this.lbProductColorName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColorName2.Location = new System.Drawing.Point(393, 64);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName2.TabIndex = 14;
            this.lbProductColorName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName2.Visible = false;
            // 
            // lbProductColorName3
            // 
            this.lbProductColorName3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColorName3.Location = new System.Drawing.Point(393, 88);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName3.TabIndex = 15;
            this.lbProductColorName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName3.Visible = false;
            // 
            // lbProductColorName
            // 
            this.lbProductColorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName.Location = new System.Drawing.Point(393, 16);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName.TabIndex = 12;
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
            this.lbProductColorName1.ForeColor = System.Drawing.Color.Blue;
            this.lbProductColorName1.Location = new System.Drawing.Point(393, 40);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName1.TabIndex = 13;
            this.lbProductColorName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName1.Visible = false;
            // 
            // lbStock2
            // 
            this.lbStock2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock2.BackColor = System.Drawing.Color.Transparent;
            this.lbStock2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbStock2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStock2.ForeColor = System.Drawing.Color.Green;
            this.lbStock2.Location = new System.Drawing.Point(726, 64);
            this.lbStock2.Name = "lbStock2";
            this.lbStock2.Size = new System.Drawing.Size(92, 23);
            this.lbStock2.TabIndex = 31;
            this.lbStock2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStock3
            // 
            this.lbStock3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock3.BackColor = System.Drawing.Color.Transparent;
            this.lbStock3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbStock3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStock3.ForeColor = System.Drawing.Color.Green;
            this.lbStock3.Location = new System.Drawing.Point(726, 88);
            this.lbStock3.Name = "lbStock3";
            this.lbStock3.Size = new System.Drawing.Size(92, 23);
            this.lbStock3.TabIndex = 32;
            this.lbStock3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStock
            // 
            this.lbStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock.BackColor = System.Drawing.Color.Transparent;
            this.lbStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStock.Location = new System.Drawing.Point(726, 16);
            this.lbStock.Name = "lbStock";
            this.lbStock.Size = new System.Drawing.Size(92, 23);
            this.lbStock.TabIndex = 29;
            this.lbStock.Text = "Stock";
            this.lbStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStock1
            // 
            this.lbStock1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStock1.BackColor = System.Drawing.Color.Transparent;
            this.lbStock1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbStock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStock1.ForeColor = System.Drawing.Color.Green;
            this.lbStock1.Location = new System.Drawing.Point(726, 40);
            this.lbStock1.Name = "lbStock1";
            this.lbStock1.Size = new System.Drawing.Size(92, 23);
            this.lbStock1.TabIndex = 30;
            this.lbStock1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbItem3
            // 
            this.lbItem3.BackColor = System.Drawing.Color.Transparent;
            this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem3.ForeColor = System.Drawing.Color.Green;
            this.lbItem3.Location = new System.Drawing.Point(8, 88);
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
            this.lbItem2.Location = new System.Drawing.Point(8, 64);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(40, 23);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 23);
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
            this.lbItem1.Location = new System.Drawing.Point(8, 40);
            this.lbItem1.Name = "lbItem1";
            this.lbItem1.Size = new System.Drawing.Size(40, 23);
            this.lbItem1.TabIndex = 1;
            this.lbItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btLUnit2
            // 
            this.btLUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLUnit2.BackColor = System.Drawing.Color.Pink;
            this.btLUnit2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btLUnit2.Location = new System.Drawing.Point(650, 64);
            this.btLUnit2.Name = "btLUnit2";
            this.btLUnit2.Size = new System.Drawing.Size(63, 23);
            this.btLUnit2.TabIndex = 27;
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
            this.lbLUnit2.Location = new System.Drawing.Point(592, 64);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(57, 23);
            this.lbLUnit2.TabIndex = 26;
            this.lbLUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.ForeColor = System.Drawing.Color.Green;
            this.tbNumber2.Location = new System.Drawing.Point(505, 64);
            this.tbNumber2.MaxLength = 9;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(86, 22);
            this.tbNumber2.TabIndex = 22;
            this.tbNumber2.Text = "0";
            this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber2.Enter += new System.EventHandler(this.tbNumber2_Enter);
            this.tbNumber2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyDown);
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            this.tbNumber2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyUp);
            this.tbNumber2.Leave += new System.EventHandler(this.tbNumber2_Leave);
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit3.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit3.Location = new System.Drawing.Point(592, 88);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit3.TabIndex = 28;
            this.lbLUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(592, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 23);
            this.label5.TabIndex = 24;
            this.label5.Text = "หน่วย";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLUnit1
            // 
            this.lbLUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit1.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit1.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit1.Location = new System.Drawing.Point(592, 40);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit1.TabIndex = 25;
            this.lbLUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber3
            // 
            this.lbNumber3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber3.ForeColor = System.Drawing.Color.Green;
            this.lbNumber3.Location = new System.Drawing.Point(505, 88);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(86, 23);
            this.lbNumber3.TabIndex = 23;
            this.lbNumber3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(505, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 23);
            this.label4.TabIndex = 20;
            this.label4.Text = "จำนวนขาย";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumber1
            // 
            this.lbNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber1.ForeColor = System.Drawing.Color.Green;
            this.lbNumber1.Location = new System.Drawing.Point(505, 40);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(86, 23);
            this.lbNumber1.TabIndex = 21;
            this.lbNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPN3
            // 
            this.lbPN3.BackColor = System.Drawing.Color.Transparent;
            this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN3.ForeColor = System.Drawing.Color.Green;
            this.lbPN3.Location = new System.Drawing.Point(48, 88);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(66, 23);
            this.lbPN3.TabIndex = 7;
            this.lbPN3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN2
            // 
            this.lbPN2.BackColor = System.Drawing.Color.Transparent;
            this.lbPN2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN2.ForeColor = System.Drawing.Color.Green;
            this.lbPN2.Location = new System.Drawing.Point(48, 64);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new System.Drawing.Size(66, 23);
            this.lbPN2.TabIndex = 6;
            this.lbPN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(48, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 23);
            this.label7.TabIndex = 4;
            this.label7.Text = "ID สินค้า";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN1
            // 
            this.lbPN1.BackColor = System.Drawing.Color.Transparent;
            this.lbPN1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN1.ForeColor = System.Drawing.Color.Green;
            this.lbPN1.Location = new System.Drawing.Point(48, 40);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new System.Drawing.Size(66, 23);
            this.lbPN1.TabIndex = 5;
            this.lbPN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProductName2
            // 
            this.tbProductName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProductName2.BackColor = System.Drawing.SystemColors.Control;
            this.tbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName2.ForeColor = System.Drawing.Color.Blue;
            this.tbProductName2.Location = new System.Drawing.Point(115, 64);
            this.tbProductName2.MaxLength = 99;
            this.tbProductName2.Name = "tbProductName2";
            this.tbProductName2.Size = new System.Drawing.Size(389, 22);
            this.tbProductName2.TabIndex = 10;
            this.tbProductName2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyDown);
            this.tbProductName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductName2_KeyPress);
            this.tbProductName2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyUp);
            // 
            // lbProductName3
            // 
            this.lbProductName3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName3.Location = new System.Drawing.Point(115, 88);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(389, 23);
            this.lbProductName3.TabIndex = 11;
            this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(115, 16);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(389, 23);
            this.lbProductName.TabIndex = 8;
            this.lbProductName.Text = "ชื่อสินค้า";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName1
            // 
            this.lbProductName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName1.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName1.Location = new System.Drawing.Point(115, 40);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(389, 23);
            this.lbProductName1.TabIndex = 9;
            this.lbProductName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(726, 130);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(92, 32);
            this.btCancel.TabIndex = 33;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // fSalesOrderProductSetEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Linen;
            this.ClientSize = new System.Drawing.Size(827, 174);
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
            this.Controls.Add(this.lbPN3);
            this.Controls.Add(this.lbPN2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbPN1);
            this.Controls.Add(this.tbProductName2);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbProductName1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(843, 212);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(843, 212);
            this.Name = "fSalesOrderProductSetEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "แก้ไขจำนวน และ หน่วยสินค้า ในสินค้าชุด";
            this.Load += new System.EventHandler(this.fSalesOrderProductSetEdit_Load);
            this.Shown += new System.EventHandler(this.fSalesOrderProductSetEdit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The slot labels and boxes are public, so code outside this form can fill the three rows
        /// before it is shown.
        /// </summary>
        public System.Windows.Forms.Label lbProductSizeName2;
        public System.Windows.Forms.Label lbProductSizeName3;
        private System.Windows.Forms.Label lbProductSizeName;
        public System.Windows.Forms.Label lbProductSizeName1;
        public System.Windows.Forms.Label lbProductColorName2;
        public System.Windows.Forms.Label lbProductColorName3;
        private System.Windows.Forms.Label lbProductColorName;
        public System.Windows.Forms.Label lbProductColorName1;
        public System.Windows.Forms.Label lbStock2;
        public System.Windows.Forms.Label lbStock3;
        private System.Windows.Forms.Label lbStock;
        public System.Windows.Forms.Label lbStock1;
        public System.Windows.Forms.Label lbItem3;
        public System.Windows.Forms.Label lbItem2;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbItem1;
        private System.Windows.Forms.Button btLUnit2;
        public System.Windows.Forms.Label lbLUnit2;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Quantity editor for slot 2, limited to 9 characters by the designer.
        /// </summary>
        public System.Windows.Forms.TextBox tbNumber2;
        public System.Windows.Forms.Label lbLUnit3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbLUnit1;
        public System.Windows.Forms.Label lbNumber3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbNumber1;
        public System.Windows.Forms.Label lbPN3;
        public System.Windows.Forms.Label lbPN2;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lbPN1;
        /// <summary>
        /// Name editor for slot 2, limited to 99 characters. It is never disabled; typing is
        /// blocked in its key handlers when iSellChangeProductName is 0.
        /// </summary>
        public System.Windows.Forms.TextBox tbProductName2;
        public System.Windows.Forms.Label lbProductName3;
        private System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label lbProductName1;

    }
}
