/*
 * Edits the quantity, unit and price of one credit-note line at a time from the parent form's
 * product grid, with the rows before and after shown as read-only labels above and below. Load
 * reads fParent, myClass and lbPN2, so these must be set between construction and showing. Arrow
 * keys and Enter in the quantity and price boxes run one commit sequence: MakeTrueValue normalizes
 * the boxes and the line amount, CanUseNumber checks them against the grid row, EditData writes
 * them into the parent's Product table, and MoveUp or MoveDown shifts the three display rows and
 * loads a new neighbour from the grid. iPosition and the parent grid's current row are kept equal
 * after every move. Escape and the Close button leave without any further commit, and stepping
 * past either end of the grid closes the dialog after the commit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// This is a three-row window over the parent's product grid. The middle row is edited, and it
    /// is checked and written back whenever the user moves to another line.
    /// </summary>
    public class fCNCustomerProductEdit : Form
    {
        // ตัวแปร
        public fCNCustomer fParent;
        /// <summary>
        /// Index of the middle (editable) row in the parent's product grid. Rows 1 and 3 on screen
        /// show iPosition - 1 and iPosition + 1.
        /// </summary>
        public int iPosition = 0;
        /// <summary>
        /// Supplies key filtering (CheckMoney), number formats, unit factors (GetNumSPerLUnit),
        /// integer tests and the colour/size and expiry feature flags used throughout, so it must
        /// be assigned before Load runs.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Only passed on to the unit selection dialog in btLUnit2_Click.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// These are set when an arrow reaches the edge of the text, so KeyUp can select all and
        /// the next press leaves the field.
        /// </summary>
        bool bProductNameSelectAll;
        bool bNumberSelectAll;
        bool bPriceSelectAll;
        public DataSet ProductDataSet;
        public DataSet CNSNDataSet;
        public TextBox tbPrice2;
        public Label lbPrice3;
        private Label label8;
        public Label lbPrice1;
        /// <summary>
        /// Its text, with commas removed, is the upper bound that CanUseNumber compares the
        /// small-unit quantity against.
        /// </summary>
        public Label lbNumAvailable2;
        public Label lbNumAvailable3;
        private Label lbNumAvailable;
        public Label lbNumAvailable1;
        public TextBox tbProductName2;
        /// <summary>
        /// Written by MakeTrueValue and read back by EditData as the stored SumPrice, so it must
        /// hold the amount for the current middle row when EditData runs.
        /// </summary>
        public Label lbMoney2;
        public Label lbMoney3;
        private Label label13;
        public Label lbMoney1;
        public Label lbItem3;
        public Label lbItem2;
        private Label label6;
        public Label lbItem1;
        private Button btLUnit2;
        /// <summary>
        /// Changed only by the unit dialog; CanUseNumber compares it with the grid's LUnit to
        /// decide whether the line was really edited.
        /// </summary>
        public Label lbLUnit2;
        /// <summary>
        /// Its DialogResult is Cancel, so a click closes the dialog without running any commit.
        /// </summary>
        private Button btCancel;
        /// <summary>
        /// The designer caps it at 9 characters and starts it at "0".
        /// </summary>
        public TextBox tbNumber2;
        public Label lbLUnit3;
        private Label label5;
        public Label lbLUnit1;
        public Label lbNumber3;
        private Label label4;
        public Label lbNumber1;
        public Label lbProductName3;
        private Label lbProductName;
        public Label lbProductName1;
        public Label lbPN3;
        /// <summary>
        /// Holds either the product number or the service marker; CheckProductSet, the key
        /// handlers, CanUseNumber, EditData and btLUnit2_Click all branch on it, and for product
        /// lines it is parsed as an int to look up the unit factor.
        /// </summary>
        public Label lbPN2;
        private Label label7;
        public Label lbPN1;
        public Label lbProductSizeName2;
        public Label lbProductSizeName3;
        private Label lbProductSizeName;
        public Label lbProductSizeName1;
        public Label lbProductColorName2;
        public Label lbProductColorName3;
        private Label lbProductColorName;
        public Label lbProductColorName1;
        /// <summary>
        /// Dispose releases it only when it is non-null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; no row data is loaded here, so the public fields and the three
        /// rows of labels have to be filled by the caller before the form is shown.
        /// </summary>
        public fCNCustomerProductEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the three select-all flags, applies the service or product editing rules to the
        /// first middle row, and when colour and size are in use, reveals those columns and
        /// shortens the name column so the two do not overlap.
        /// </summary>
        private void fCNCustomerProductEdit_Load(object sender, EventArgs e)
        {
            // Reads lbPN2, so the caller must have filled the middle row before Load fires.
            CheckProductSet();
            bProductNameSelectAll = false;
            bNumberSelectAll = false;
            bPriceSelectAll = false;
            // ใช้สีและขนาด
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
                // ให้ Width เปลี่ยน
                lbProductName.Width = (lbProductColorName.Left - 1) - lbProductName.Left;
                lbProductName1.Width = (lbProductColorName1.Left - 1) - lbProductName1.Left;
                // The text box gets the full gap with no one-pixel margin, 401 - 110 = 291 with
                // the designer positions.
                tbProductName2.Width = (lbProductColorName2.Left) - tbProductName2.Left;
                lbProductName3.Width = (lbProductColorName3.Left - 1) - lbProductName3.Left;
            }
        }

        /// <summary>
        /// Escape is read from WParam and closes the dialog at once. Pending edits in the middle
        /// row are not committed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ให้ใช้ ESC ในการ Close Form นี้
            // for VK_ESCAPE( Close this form )
            if( msg.WParam.ToInt32() == (int)Keys.Escape )
            {
                // The close happens before any commit, so a quantity or price typed but not yet
                // applied by an arrow or Enter is lost.
                Close();
                // Returning true marks the key as handled, so it is not passed on to the focused
                // text box.
                return true;
            }
            // other
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets which parts of the middle row can be edited from lbPN2, so the caller must fill
        /// lbPN2 before the form loads. Only a service line may have its name typed, and only a
        /// product line may change unit.
        /// </summary>
        private void CheckProductSet()
        {
            // เนื่องจากในกรณีที่เป็น Service จะเป็นการ ระบุชื่อเอง จึงต้องมีกำรตรวจสอบครับ
            if (lbPN2.Text == "บริการ")
            {
                // ให้แก้ไข Product Name ได้
                tbProductName2.BackColor = Color.White;
                // ไม่อนุญาตติให้เลือก หน่วย
                btLUnit2.Enabled = false;
            }
            else
            {
                // ไม่ให้แก้ไข Product Name
                tbProductName2.BackColor = this.BackColor;
                // ให้ใช้ปุ่ม หน่วยได้
                btLUnit2.Enabled = true;
            }
        }

        /// <summary>
        /// Focus starts on the quantity because the quantity is the value this dialog is mainly
        /// opened to change.
        /// </summary>
        private void fCNCustomerProductEdit_Shown(object sender, EventArgs e)
        {
            // ให้ Focus ที่ tbNumber2
            tbNumber2.Focus();
            // Select ทั้งหมด
            tbNumber2.SelectAll();
        }

        /// <summary>
        /// Selecting everything on entry lets the first typed digit replace the whole quantity.
        /// </summary>
        private void tbNumber2_Enter(object sender, EventArgs e)
        {
            tbNumber2.SelectAll();
        }

        /// <summary>
        /// Left and Right leave the box only when the whole text is already selected; when the
        /// caret merely reaches an edge, the flag is set so KeyUp selects all, and the next press
        /// leaves. For example, with "12" and the caret after the 2, the first Right selects all
        /// and the second moves to the price. Empty text counts as fully selected (0 == 0), so an
        /// arrow leaves at once. Up and Down commit and navigate.
        /// </summary>
        private void tbNumber2_KeyDown(object sender, KeyEventArgs e)
        {
            // handle moving around
            // right arrow
            if (e.KeyValue == 39)
            {
                // if all the text is currently selected
                if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
                {
                    // if the textbox is enabled
                    if (tbPrice2.Enabled)
                    {
                        // Focus only moves when the price box is enabled; otherwise the quantity
                        // box keeps focus.
                        tbPrice2.Focus();
                        tbPrice2.SelectAll();
                    }
                }
                // if the cursor is at the end of the text
                else if (tbNumber2.SelectionStart == tbNumber2.Text.Length)
                {
                    // KeyUp reads this flag after the caret has settled and turns it into a full
                    // selection.
                    bNumberSelectAll = true;
                }
            }
            // left arrow
            else if (e.KeyValue == 37)
            {
                // if all the text is currently selected
                if (tbNumber2.SelectionLength == tbNumber2.Text.Length)
                {
                    // ตรวจฃอบว่าเป็น บริการ (ID -1)
                    if (lbPN2.Text == "บริการ")
                    {
                        // On a service line Left goes to the editable name box; on a product line
                        // it goes to the price box, the same target as Right, so the read-only
                        // name box is skipped.
                        tbProductName2.Focus();
                        tbProductName2.SelectAll();
                    }
                    else
                    {
                        // if the textbox is enabled
                        if (tbPrice2.Enabled)
                        {
                            tbPrice2.Focus();
                            tbPrice2.SelectAll();
                        }
                    }
                }
                // if the cursor is at the start of the text
                else if (tbNumber2.SelectionStart == 0)
                {
                    bNumberSelectAll = true;
                }
            }
            // up arrow
            else if (e.KeyValue == 38)
            {
                // Reformats both boxes and recomputes lbMoney2 even when the check that follows
                // fails.
                MakeTrueValue();
                // check & use data
                if (CanUseNumber() == true)
                {
                    // Saving must come before the move, because the move overwrites the middle row
                    // with the neighbour's values.
                    EditData();
                    // Steps to the previous grid row; on the first row it closes the dialog, after
                    // the line has already been saved.
                    MoveDown();
                }
            }
            // down arrow
            else if (e.KeyValue == 40)
            {
                // Same commit sequence as Up, but moving toward the next grid row.
                MakeTrueValue();
                // check & use data
                if (CanUseNumber() == true)
                {
                    EditData();
                    // Steps to the next grid row; on the last row it closes the dialog after the
                    // save.
                    MoveUp();
                }
            }
            // F2
            else if (e.KeyValue == (int)Keys.F2)
            {
                // F2 opens the unit dialog; btLUnit2_Click itself ignores the call for service
                // lines.
                btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// CheckMoney judges each character against the current text and selection; rejected
        /// characters are dropped by marking the event handled. The Enter branch below runs
        /// whatever CheckMoney returned.
        /// </summary>
        private void tbNumber2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ตรวจสอบว่าเป็น แป้นพิมพ์ที่ให้พิมพ์ได้ไหม
            if (myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength) == false)
            {
                // A handled KeyPress keeps the character out of the text box.
                e.Handled = true;
            }
            // Enter in the quantity box goes to the price box when the price box is enabled.
            // Otherwise it commits and advances itself, so the price step is skipped.
            if (e.KeyChar == 13)
            {  // handle a carriage return as a tab
                // if the textbox is enabled
                if (tbPrice2.Enabled)
                {
                    // Enter moves on to the price first, so a line is normally committed from the
                    // price box.
                    tbPrice2.Focus();
                    tbPrice2.SelectAll();
                }
                else
                {
                    // Without an enabled price box, Enter commits straight from the quantity.
                    MakeTrueValue();
                    // check & use data
                    if (CanUseNumber() == true)
                    {
                        EditData();
                        MoveUp();
                    }
                    // Focus lands back in the quantity box, which holds the next row's quantity
                    // after a successful move, or the same row when a check failed.
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
            }
        }

        /// <summary>
        /// After Up or Down the text is fully selected so the new row's quantity can be overwritten
        /// at once; after Left or Right it is selected only when KeyDown set the edge flag.
        /// </summary>
        private void tbNumber2_KeyUp(object sender, KeyEventArgs e)
        {
            // UP/Down
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                // Runs after the KeyDown commit and move, so it selects the newly loaded quantity.
                tbNumber2.SelectAll();
            }
            // Left/right
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bNumberSelectAll)
                {
                    tbNumber2.SelectAll();
                    // Clearing the flag lets later arrow presses inside the text move the caret
                    // normally.
                    bNumberSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Reformats whenever focus leaves, including moves to the unit button or the Close button.
        /// </summary>
        private void tbNumber2_Leave(object sender, EventArgs e)
        {
            tbNumber2Leave();
        }

        /// <summary>
        /// Any text that does not parse becomes 0 and is reformatted to the configured decimal
        /// places. A 0 quantity is later rejected by the "greater than 0" check.
        /// </summary>
        private void tbNumber2Leave()
        {
            decimal cPrice;
            cPrice = 0;
            // เปลี่ยนรูปแบบ ตัวเลข
            try
            {
                // Empty or non-numeric text throws here and is caught below; for example "abc"
                // becomes 0.
                cPrice = System.Convert.ToDecimal(tbNumber2.Text);
            }
            catch
            {
                cPrice = 0;
            }
            // MakeTrueValue and CanUseNumber later parse this reformatted text directly.
            tbNumber2.Text = cPrice.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// As with the quantity, entering the box selects its text so typing replaces the whole
        /// price.
        /// </summary>
        private void tbPrice2_Enter(object sender, EventArgs e)
        {
            tbPrice2.SelectAll();
        }

        /// <summary>
        /// Both Left and Right return to the quantity box when the whole price is selected, so the
        /// name box is never reached from here. The edge-flag behaviour, the Up and Down commits
        /// and F2 match the quantity box.
        /// </summary>
        private void tbPrice2_KeyDown(object sender, KeyEventArgs e)
        {
            // handle moving around
            // right arrow
            if (e.KeyValue == 39)
            {
                // if all the text is currently selected
                if (tbPrice2.SelectionLength == tbPrice2.Text.Length)
                {
                    // Right from the price, the rightmost editable box, wraps back to the
                    // quantity.
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
                // if the cursor is at the end of the text
                else if (tbPrice2.SelectionStart == tbPrice2.Text.Length)
                {
                    // KeyUp turns this into a full selection so the next Right leaves the box.
                    bPriceSelectAll = true;
                }
            }// End if ( e.KeyValue == 39 ) // right arrow
            // left arrow
            else if (e.KeyValue == 37)
            {
                // if all the text is currently selected
                if (tbPrice2.SelectionLength == tbPrice2.Text.Length)
                {
                    // Left from the price also goes to the quantity, the box immediately to its
                    // left on screen.
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
                // if the cursor is at the start of the text
                else if (tbPrice2.SelectionStart == 0)
                {
                    // Set when the caret reaches the start, so the next Left leaves the box.
                    bPriceSelectAll = true;
                }
            }// End if ( e.KeyValue == 37 ) // Left arrow
            // up arrow
            else if (e.KeyValue == 38)
            {
                // Same commit and move toward the previous row as Up in the quantity box.
                MakeTrueValue();
                // check & use data
                if (CanUseNumber() == true)
                {
                    EditData();
                    // Saved first, then moved, so the price typed here reaches the table before
                    // the middle row is overwritten.
                    MoveDown();
                }
            }
            // down arrow
            else if (e.KeyValue == 40)
            {
                // Same commit and move toward the next row as Down in the quantity box.
                MakeTrueValue();
                // check & use data
                if (CanUseNumber() == true)
                {
                    EditData();
                    // On the last row this closes the dialog after the save.
                    MoveUp();
                }
            }
            // F2
            else if (e.KeyValue == (int)Keys.F2)
            {
                // F2 works from the price box too.
                btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// Uses the same CheckMoney filter as the quantity box, with the price box's own text and
        /// selection.
        /// </summary>
        private void tbPrice2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ตรวจสอบว่าเป็น แป้นพิมพ์ที่ให้พิมพ์ได้ไหม
            if (myClass.CheckMoney(e.KeyChar, tbPrice2.Text, tbPrice2.SelectionStart, tbPrice2.SelectionLength) == false)
            {
                e.Handled = true;
            }
            // Enter in the price box commits the line and advances. Focus returns to the quantity
            // box for the next line.
            if (e.KeyChar == 13)
            {
                // Enter here always tries to commit, since there is no later box in the line to
                // move to.
                MakeTrueValue();
                // check & use data
                if (CanUseNumber() == true)
                {
                    EditData();
                    MoveUp();
                }
                // When a check failed, CanUseNumber has already put focus on the quantity box, so
                // this matches it.
                tbNumber2.Focus();
                tbNumber2.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all rules as the quantity box's KeyUp.
        /// </summary>
        private void tbPrice2_KeyUp(object sender, KeyEventArgs e)
        {
            // UP/Down
            if (e.KeyValue == 40 || e.KeyValue == 38)
            {
                // Selects the price of the row just loaded by the move.
                tbPrice2.SelectAll();
            }
            // Left/right
            else if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bPriceSelectAll)
                {
                    tbPrice2.SelectAll();
                    // Cleared so the flag only affects one arrow press.
                    bPriceSelectAll = false;
                }
            }
        }

        /// <summary>
        /// Reformats the price as soon as focus leaves it.
        /// </summary>
        private void tbPrice2_Leave(object sender, EventArgs e)
        {
            tbPrice2Leave();
        }

        /// <summary>
        /// The same rule as the quantity box, but the price is never range-checked. A 0 price
        /// parsed here is stored as is.
        /// </summary>
        private void tbPrice2Leave()
        {
            decimal cPrice;
            cPrice = 0;
            // เปลี่ยนรูปแบบ ตัวเลข
            try
            {
                // Non-numeric or empty text throws and is caught below, so the price becomes 0.
                cPrice = System.Convert.ToDecimal(tbPrice2.Text);
            }
            catch
            {
                cPrice = 0;
            }
            // Formatted without group separators, the same as the quantity.
            tbPrice2.Text = cPrice.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Delete is marked handled only for product lines, where the name is not editable; service
        /// lines keep it. Right goes to the quantity, and Left wraps to the price or, if that is
        /// disabled, to the quantity. Up and Down get no commit handling here, so a typed service
        /// name is saved only through a commit from the quantity or price box.
        /// </summary>
        private void tbProductName2_KeyDown(object sender, KeyEventArgs e)
        {
            // handle moving around
            
            // ข้อความต้องไม่มี Delete
            if (e.KeyValue == 46)
            {
                // ตรวจสอบว่าไม่ใช่ บริการ
                if (lbPN2.Text != "บริการ")
                {
                    e.Handled = true;
                }
            }
            // right arrow
            else if (e.KeyValue == 39)
            {
                // if all the text is currently selected
                if (tbProductName2.SelectionLength == tbProductName2.Text.Length)
                {
                    // Right leads to the quantity, the next editable box to the right.
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
                // if the cursor is at the end of the text
                else if (tbProductName2.SelectionStart == tbProductName2.Text.Length)
                {
                    // Set when the caret reaches the end, so KeyUp selects all and the next Right
                    // leaves.
                    bProductNameSelectAll = true;
                }
            }// End if ( e.KeyValue == 39 ) // right arrow

            // left arrow
            else if (e.KeyValue == 37)
            {
                // if all the text is currently selected
                if (tbProductName2.SelectionLength == tbProductName2.Text.Length)
                {
                    // if the textbox is enabled
                    if (tbPrice2.Enabled)
                    {
                        // Left from the leftmost editable box wraps to the price at the right end
                        // of the row.
                        tbPrice2.Focus();
                        tbPrice2.SelectAll();
                    }
                    else
                    {
                        // Without an enabled price box, the quantity is the only other target.
                        tbNumber2.Focus();
                        tbNumber2.SelectAll();
                    }
                }
                // if the cursor is at the start of the text
                else if (tbProductName2.SelectionStart == 0)
                {
                    // Set when the caret reaches the start of the name.
                    bProductNameSelectAll = true;
                }
            }// End if ( e.KeyValue == 37 ) // Left arrow
        }  // tbProductName2_KeyDown

        /// <summary>
        /// For non-service lines every character, including Backspace, is swallowed, so the name
        /// box acts as read-only. Enter is handled before that, so it still moves focus to the
        /// quantity.
        /// </summary>
        private void tbProductName2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs before the product-line suppression below, so it moves focus on every
            // line type.
            if (e.KeyChar == 13)
            {
                // Moves focus without committing; the name is saved with the next commit from
                // quantity or price.
                tbNumber2.Focus();
                tbNumber2.SelectAll();
            }
            // ตรวจสอบว่าไม่ใช่ บริการ
            if (lbPN2.Text != "บริการ")
            {
                e.Handled = true;
            }
        }  // tbProductName2_KeyPress

        /// <summary>
        /// Only Left and Right use the edge flag here, because Up and Down are not handled in the
        /// name box.
        /// </summary>
        private void tbProductName2_KeyUp(object sender, KeyEventArgs e)
        {
            // Left/right
            if (e.KeyValue == 37 || e.KeyValue == 39)
            {
                if (bProductNameSelectAll)
                {
                    tbProductName2.SelectAll();
                    // Cleared after one use so later arrows move the caret normally.
                    bProductNameSelectAll = false;
                }
            }
        } // tbProductName2_KeyUp


        /// <summary>
        /// Normalizes both boxes through the Leave formatting, where unparsable text becomes 0. It
        /// then shows number × price as the line amount, for example 2.5 × 40 = 100.00. EditData
        /// later reads that label back as SumPrice, so this must run before EditData on every
        /// commit path.
        /// </summary>
        private void MakeTrueValue()
        {
            decimal cPrice; cPrice = 0;
            decimal cAmount; cAmount = 0;
            decimal cNumber; cNumber = 0;
            // ปรับตัวเลขจำนวนให้เรียบร้อย
            tbNumber2Leave();
            tbPrice2Leave();
            // Parses the text the formatters just wrote, which is why they must run first.
            cNumber = System.Convert.ToDecimal(tbNumber2.Text);
            cPrice = System.Convert.ToDecimal(tbPrice2.Text);
            cAmount = cNumber * cPrice;
            // แสดงผล
            lbMoney2.Text = cAmount.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }


        /// <summary>
        /// Runs the commit checks for the middle row. It returns false and shows the collected
        /// message when a check fails, and puts focus back on the quantity box. Each check runs
        /// only while bCanUse is still true, so the first failure wins and later checks never see
        /// bad data. Callers must run MakeTrueValue first, because both text boxes are parsed here
        /// without a try.
        /// </summary>
        private bool CanUseNumber() // ตรวจสอบและเปลี่ยนแปลง ข้อมูลในตาราง
        {
            // Set only when the quantity or unit differs from the grid row; only then do the
            // integer, stock, serial and expiry checks run, so an unchanged line is accepted as
            // is. A change of price alone leaves it false.
            bool bNeedEdit;
            bool bCanUse;
            string sError;
            bNeedEdit = false;
            bCanUse = true;

            decimal cNumber;
            cNumber = 0;

            // Stays 1 for service lines, where no unit factor is looked up.
            decimal cConst;
            cConst = 1;

            bool bCanBePoint;
            bCanBePoint = false;

            // Quantity in small units, rounded to the configured decimal places; also reused for
            // the expiry check.
            decimal cAmountAfter;
            cAmountAfter = 0;

            decimal cAfter;
            cAfter = 0;

            decimal cMax;
            cMax = 0;
            // The available quantity is in small units (the message names the SUnit column), so it
            // is compared with number times factor, not with the raw number. Commas from the
            // display format are stripped before parsing.
            cMax = System.Convert.ToDecimal(myClass.CutComma(lbNumAvailable2.Text));

            string sAvailable;
            sAvailable = "";

            sError = "";

            // Item number of the grid row, used to look up how much of that line already has
            // expiry entries.
            long iItem;
            iItem = 0;

            decimal cNumberInExpire;
            cNumberInExpire = 0;

            if (bCanUse == true)
            {
                // ตรวจจำนวน รายการ > 0
                cNumber = System.Convert.ToDecimal(tbNumber2.Text);
                // Zero or negative quantities fail, which also catches text that the formatters
                // turned into 0.
                if (cNumber <= 0)
                {
                    bCanUse = false;
                    sError = "จำนวนสินค้า ต้องมากกว่า 0 ขึ้นไป";
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
            }
            // --- จำนวนนี้เป็นทศนิยมไหม
            // check decimal places
            if (bCanUse == true)
            {
                // ตรวจสอบว่า จำนวนที่ป้อน มีการเปลี่ยนแปลงจากที่แสดงในตารางหรือไม่
                // TextBox จะแปลงข้อมูล ให้เป็น เลขกลม ๆ เสมอ เลยต้องใช้วิธีนี้
                // เดิม
                if (System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition).Cells["Number"].Value) != System.Convert.ToDecimal(tbNumber2.Text))
                {
                    // Both sides are decimals, so a grid value of 5 and box text "5.00" compare
                    // equal and formatting alone does not count as an edit.
                    bNeedEdit = true;
                }
                // หน่วย
                if (System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd() != lbLUnit2.Text)
                {
                    // The grid value is trimmed of trailing spaces before comparing, so padding
                    // alone is not a change.
                    bNeedEdit = true;
                }
                // ตรวจสอบแล้ว ว่ามีการแก้ไข จริง
                if (bNeedEdit == true)
                {
                    // ตรวจสอบว่าป็นการ บริการ หรือเปล่า
                    if (lbPN2.Text == "บริการ")
                    {
                        // ตรวจสอบทศนิยม
                        if (myClass.IsInteger(cNumber) == false)
                        {
                            // Service lines only get the whole-number check; the stock, serial and
                            // expiry checks below run only for product lines.
                            bCanUse = false;
                            sError = "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้\n" + "เนื่องจากสินค้าเป็น ประเภทบริการ\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                            tbNumber2.Focus();
                            tbNumber2.SelectAll();
                        }
                    }
                    else
                    {
                        // หาค่าคงที่
                        cConst = myClass.GetNumSPerLUnit(System.Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                        // if the product is not set to allow decimals,
                        bCanBePoint = System.Convert.ToBoolean(fParent.dtGProduct.GetRow(iPosition).Cells["AllowDecimal"].Value);
                        // When decimals are not allowed, both the typed quantity and the unit
                        // factor must be whole. A fractional factor makes the small-unit count
                        // fractional even for a whole quantity.
                        if (bCanBePoint == false)
                        {
                            // the number and the unit must be whole numbers
                            if (myClass.IsInteger(cNumber) == false)
                            {
                                // For example, 2.5 on a product whose AllowDecimal is false fails
                                // here.
                                bCanUse = false;
                                sError = "สินค้า " + tbProductName2.Text + "\n" + "ไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                                tbNumber2.Focus();
                                tbNumber2.SelectAll();
                            }
                            else if (myClass.IsInteger(cConst) == false)
                            {
                                // For example, a whole quantity of 3 in a unit whose factor is 0.5
                                // fails here even though 3 is whole.
                                bCanUse = false;
                                sError = "สินค้า " + tbProductName2.Text + "\n" + "ไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!\n" + "หน่วยที่เลือกเป็นทศนิยมคือ " + cConst.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + "กรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                                tbNumber2.Focus();
                                tbNumber2.SelectAll();
                            }
                        }
                        // Runs only if the decimal checks above passed, so cConst and cNumber are
                        // known to be acceptable.
                        if (bCanUse == true)
                        {
                            // Quantity is converted to small units before it is compared. For
                            // example, 3 in a unit of 12 gives 36, which is rejected when the
                            // available label shows 30. The product is rounded by formatting it
                            // with the configured decimal places, so the comparison uses the same
                            // precision the screen shows.
                            cAmountAfter = (cNumber * cConst);
                            // round to the configured decimal places
                            cAmountAfter = System.Convert.ToDecimal(cAmountAfter.ToString(myClass.GetDecimalPlacesFormatString()));
                            // Kept separately so the serial count check below compares against the
                            // same small-unit quantity.
                            cAfter = cAmountAfter;
                            if (cAfter > cMax)
                            {
                                bCanUse = false;
                                // The small-unit name shown in the message comes from the grid
                                // row's SUnit column.
                                sAvailable = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition).Cells["SUnit"].Value);
                                sError = "จำนวนทีต้องการลดหนี้ในบรรทัดนี้ คือ " + tbNumber2.Text + " " + lbLUnit2.Text + "\n" + "แต่จำนวนสินค้า ที่สามารถจะลดหนี้ได้ = " + cMax.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sAvailable + "\n" + "จำนวนที่ป้อนต้องไม่เกินจำนวนที่สามารถจะลดหนี้ได้ !";
                                tbNumber2.Focus();
                                tbNumber2.SelectAll();
                            }
                        }
                        // --- SN
                        if (bCanUse == true)
                        {
                            // ดูว่ามี sn ไหม
                            if (fParent.dtGSN.RowCount > 0)
                            {
                                // ตรวจสอบ จำนวน ทศนิยม
                                if (myClass.IsInteger(cNumber) == false)
                                {
                                    // A serial-numbered line can only be credited in whole units,
                                    // whatever the product's AllowDecimal setting.
                                    bCanUse = false;
                                    sError = "รายการสินค้า ที่ป้อนมี Serial Number\n" + "ดังนั้นจำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้\n" + "จำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\n" + "กรุณาป้อนเป็นจำนวนเต็มเท่านั้น!";
                                    tbNumber2.Focus();
                                    tbNumber2.SelectAll();
                                }
                                else if (myClass.IsInteger(cConst) == false)
                                {
                                    bCanUse = false;
                                    sError = "รายการสินค้า ที่ป้อนมี Serial Number\n" + "ดังนั้นหน่วยที่เลือกจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้\n" + "ในที่นี้หน่วยที่เลือกเป็นทศนิยมคือ " + cConst.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + "กรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                                    tbNumber2.Focus();
                                    tbNumber2.SelectAll();
                                }
                                else if (cAfter < fParent.dtGSN.RowCount)
                                {
                                    // For example, with 3 serials entered, a quantity of 2 in a
                                    // unit with factor 1 gives 2 < 3 and fails; a unit with factor
                                    // 12 gives 24 and passes.
                                    bCanUse = false;
                                    sError = "จำนวนสินค้าที่ป้อน ต้องมากกว่าหรือเท่ากับ จำนวน Serial ที่ป้อนเข้าไป!\n" + "(ในที่นี้คือต้องมากกว่า " + fParent.dtGSN.RowCount + ")";
                                    tbNumber2.Focus();
                                    tbNumber2.SelectAll();
                                }
                            }
                        }
                        // --- Expire
                        if (bCanUse == true)
                        {
                            // ใช้ Expire ไหม
                            if (myClass.bCanUseProductExpire == true)
                            {
                                // ดูว่ามี Expire ไหม
                                if (fParent.dtGExpire.RowCount > 0)
                                {
                                    // คิด
                                    cAmountAfter = (cNumber * cConst);
                                    // round to the configured decimal places
                                    cAmountAfter = System.Convert.ToDecimal(cAmountAfter.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // หา
                                    iItem = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition).Cells["Item"].Value);
                                    // The parent returns the quantity already tied to expiry
                                    // entries for this item; for example, 10 against 1 box with a
                                    // factor of 6 gives 6 < 10 and fails.
                                    cNumberInExpire = fParent.GetNumExpireInRowFromProductDataSet(iItem);
                                    // Check
                                    if (cAmountAfter < cNumberInExpire)
                                    {
                                        bCanUse = false;
                                        sError = "จำนวนสินค้า ที่ป้อนต้องมากกว่าหรือเท่ากับ จำนวน Expire ที่ป้อนเข้าไป!\n" + "(ในที่นี้คือต้องมากกว่าหรือเท่ากับ " + cNumberInExpire.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                        tbNumber2.Focus();
                                        tbNumber2.SelectAll();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // On success no message appears and focus is left where it was.
            if (bCanUse == false)
            {
                // A failed check always sets a message, so this guard only keeps a blank box from
                // appearing.
                if (sError != "")
                {
                    // Shown modally, so the user must acknowledge it before typing again.
                    MessageBox.Show(sError, "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Callers only save and move when this is true.
            return bCanUse;
        }

        /// <summary>
        /// Copies the middle row into the parent's Product table, then refreshes column widths and
        /// the note totals. The table row is addressed by the grid row's RowIndex. The position
        /// guard turns a call with no current row into a no-op.
        /// </summary>
        private void EditData()
        {
            // Also guards against an empty grid, where RowCount is 0.
            if ( iPosition < fParent.dtGProduct.RowCount )
            {
                // The name is written for every line, including product lines whose name box is
                // read-only, so the stored name always matches what is on screen.
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Name"] = tbProductName2.Text;
                // Parses the text that MakeTrueValue has already normalized.
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Number"] = System.Convert.ToDecimal(tbNumber2.Text);
                // Written together with the factor below, so the unit and NumSPerLUnit stay
                // consistent for product lines.
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["LUnit"] = lbLUnit2.Text;
                // The unit factor is stored with the line so the small-unit quantity can be
                // rebuilt without a lookup.
                if (lbPN2.Text != "บริการ")
                {
                    // For service lines the stored factor is left unchanged.
                    fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["NumSPerLUnit"] = myClass.GetNumSPerLUnit(System.Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                }
                // Price is stored even when it is 0, because no check covers it.
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["Price"] = System.Convert.ToDecimal(tbPrice2.Text);
                // lbMoney2 is formatted with group separators, so they are stripped before
                // parsing.
                fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex]["SumPrice"] = System.Convert.ToDecimal(myClass.CutComma(lbMoney2.Text));
                // Widths are refit because the new values can be longer than the old ones.
                fParent.dtGProduct.AutoSizeColumns();
                // คำนวณเงิน
                fParent.CalculateSumMoney();
            }
        }

        /// <summary>
        /// Up arrow calls this, and it steps to the previous grid row (iPosition - 1). The current
        /// row drops into the lower display row and the upper one moves to the middle. On the first
        /// row the dialog closes instead. The text box values are carried into the labels whether
        /// or not they were committed.
        /// </summary>
        private void MoveDown() // เรียก ลงมาบน
        {
            // ตรวจสอบว่า ไม่ใช่แถวแรก
            if (iPosition > 0)
            {
                // แสดงสิ่งที่จะแก้ไขข้างบน
                lbItem3.Text = lbItem2.Text;
                // The current middle row moves into the lower display row before the middle is
                // overwritten.
                lbPN3.Text = lbPN2.Text;
                // The text from the name box, not the grid, is carried down, so the label shows
                // what was just committed.
                lbProductName3.Text = tbProductName2.Text;
                lbProductColorName3.Text = lbProductColorName2.Text;
                lbProductSizeName3.Text = lbProductSizeName2.Text;
                lbNumAvailable3.Text = lbNumAvailable2.Text;
                // The quantity and price labels take the box text, already normalized by
                // MakeTrueValue.
                lbNumber3.Text = tbNumber2.Text;
                lbLUnit3.Text = lbLUnit2.Text;
                lbPrice3.Text = tbPrice2.Text;
                lbMoney3.Text = lbMoney2.Text;
                // แถวอยู่กลาง
                lbItem2.Text = lbItem1.Text;
                // The middle row now takes the PN or service marker that CheckProductSet reads at
                // the end of the move.
                lbPN2.Text = lbPN1.Text;
                lbNumAvailable2.Text = lbNumAvailable1.Text;
                lbProductColorName2.Text = lbProductColorName1.Text;
                lbProductSizeName2.Text = lbProductSizeName1.Text;
                // The middle boxes are filled from the upper labels rather than the grid; those
                // labels were loaded from the grid or carried from an earlier edit.
                tbProductName2.Text = lbProductName1.Text;
                tbNumber2.Text = lbNumber1.Text;
                lbLUnit2.Text = lbLUnit1.Text;
                tbPrice2.Text = lbPrice1.Text;
                // The amount label carries over as shown, with whatever format the label had.
                lbMoney2.Text = lbMoney1.Text;

                // The new upper row is the one before the new position. For example, at iPosition
                // 3 the new position is 2 and row 1 is loaded from index 1. At iPosition 1 the new
                // position is 0, so there is no row above and the labels are cleared.
                if ((iPosition - 1) > 0)
                {
                    // Index iPosition - 2 is the row above the new middle position, read while
                    // iPosition still holds the old value.
                    lbItem1.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Item"].Value).ToString();
                    // The PN is converted to an int first; -1 is then replaced by the service
                    // marker.
                    lbPN1.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition - 2).Cells["PN"].Value).ToString();
                    // เป็น -1
                    if (lbPN1.Text == "-1")
                    {
                        lbPN1.Text = "บริการ" ;
                    }
                    lbProductName1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
                    // The numeric columns are formatted without group separators, matching the
                    // text boxes.
                    lbNumAvailable1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbNumber1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit1.Text = System.Convert.ToString(fParent.dtGProduct.GetRow(iPosition - 2).Cells["LUnit"].Value).TrimEnd();
                    lbPrice1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    // SumPrice is read from the grid, so a line edited earlier shows its stored
                    // amount.
                    lbMoney1.Text = System.Convert.ToDecimal(fParent.dtGProduct.GetRow(iPosition - 2).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    // With no row above the new position, the upper labels are blanked.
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
                }
                // Decremented only after the labels are filled, because the loads above use the
                // old position.
                iPosition = iPosition - 1;
                // This keeps the parent grid's current row in step with the dialog, so the parent
                // reads the matching line.
                fParent.dtGProduct.Row = iPosition;
                // ตรวจสอบ
                CheckProductSet();
            }// End if ( iPosition > 0 )
            else
            {
                // On the first row the dialog closes; any commit was already done by the caller.
                Close();
            }
        }


        /// <summary>
        /// Down arrow and Enter call this, and it steps to the next grid row (iPosition + 1). It
        /// mirrors MoveDown. On the last row the dialog closes instead.
        /// </summary>
        private void MoveUp() // เรียก ขึ้นมาล่าง
        {
            // ตรวจสอบว่า ไม่ใช่แถวสุดท้าย
            if (iPosition < fParent.dtGProduct.RowCount - 1)
            {
                // แสดงสิ่งที่จะแก้ไขข้างบน
                lbItem1.Text = lbItem2.Text;
                // The middle row moves into the upper display row before it is overwritten.
                lbPN1.Text = lbPN2.Text;
                // Carries the edited name rather than the grid value.
                lbProductName1.Text = tbProductName2.Text;
                lbProductColorName1.Text = lbProductColorName2.Text;
                lbProductSizeName1.Text = lbProductSizeName2.Text;
                lbNumAvailable1.Text = lbNumAvailable2.Text;
                // Quantity and price come from the normalized boxes.
                lbNumber1.Text = tbNumber2.Text;
                lbLUnit1.Text = lbLUnit2.Text;
                lbPrice1.Text = tbPrice2.Text;
                lbMoney1.Text = lbMoney2.Text;

                //แถวอยู่กลาง
                lbItem2.Text = lbItem3.Text;
                // The middle takes the lower row's PN, which CheckProductSet reads after the move.
                lbPN2.Text = lbPN3.Text;
                tbProductName2.Text = lbProductName3.Text;
                lbProductColorName2.Text = lbProductColorName3.Text;
                lbProductSizeName2.Text = lbProductSizeName3.Text;
                lbNumAvailable2.Text = lbNumAvailable3.Text;
                // The quantity box gets the lower label's text; the KeyUp handler then selects it.
                tbNumber2.Text = lbNumber3.Text;
                lbLUnit2.Text = lbLUnit3.Text;
                tbPrice2.Text = lbPrice3.Text;
                lbMoney2.Text = lbMoney3.Text;
                // The lower row is loaded only when the new position is not the last row. For
                // example, with 5 rows and iPosition 2 the new position is 3, and 3 < 4 loads row
                // 3 from index 4. At iPosition 3 the new position is 4 and the labels are cleared.
                if ((iPosition + 1) < (fParent.dtGProduct.RowCount - 1))
                {
                    // Index iPosition + 2 is the row below the new middle, read before iPosition
                    // is incremented.
                    lbItem3.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["Item"].Value).ToString();
                    // As in MoveDown, -1 is replaced by the service marker.
                    lbPN3.Text = System.Convert.ToInt32(fParent.dtGProduct.GetRow(iPosition + 2).Cells["PN"].Value).ToString();
                    // เป็น -1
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
                }
                else
                {
                    // When the new position is the last row, there is nothing below and the labels
                    // are blanked.
                    lbItem3.Text = "";
                    lbPN3.Text = "" ;
                    lbProductName3.Text = "";
                    lbProductColorName3.Text = "";
                    lbProductSizeName3.Text = "";
                    lbNumAvailable3.Text = "";
                    lbNumber3.Text = "";
                    lbLUnit3.Text = "";
                    lbPrice3.Text = "";
                    lbMoney3.Text = "";
                }
                // Incremented after the loads above, which depend on the old value.
                iPosition = iPosition + 1;
                // Keeps the parent grid's current row equal to the dialog's middle row.
                fParent.dtGProduct.Row = iPosition;
                // ตรวจสอบ
                CheckProductSet();
            }// End if ( iPosition < fParent.dtGProduct.RowCount-1 )
            else
            {
                // On the last row the dialog closes after the caller's commit.
                Close();
            }
        }

        /// <summary>
        /// The guard inside matters because F2 reaches this handler directly even when the button
        /// is disabled for a service line. The chosen unit only updates the label. It is validated,
        /// and written to the grid, on the next commit.
        /// </summary>
        private void btLUnit2_Click(object sender, EventArgs e)
        {
            // ตรวจสอบ ว่าเป็น บริการ หรือไม่
            if (lbPN2.Text != "บริการ")
            {
                // A new dialog is built for each call.
                fSelectProductUnit myNewForm = new fSelectProductUnit();

                myNewForm.lbProductName.Text = tbProductName2.Text;
                // The current unit and product number let the dialog offer that product's units.
                myNewForm.sLUnitNow = lbLUnit2.Text;
                myNewForm.sPN = lbPN2.Text;
                myNewForm.lLoginONumber = lLoginONumber;
                myNewForm.myClass = myClass;
                // Only OK changes the label; Cancel keeps the current unit.
                if (myNewForm.ShowDialog() == DialogResult.OK)
                {
                    // The new unit is checked and saved on the next commit, where it also sets
                    // bNeedEdit.
                    lbLUnit2.Text = myNewForm.sLUnit;
                }
                // The price usually changes with the unit, so focus moves there next.
                tbPrice2.Focus();
            }// End if
        }

        /// <summary>
        /// Standard pattern: the component container is released only when disposing from code,
        /// then the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so the check avoids a null call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes its child controls and window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three display rows at y 40, 64 and 88 under headers at y 16, with only the
        /// middle row holding text boxes and the unit button. The colour and size columns start
        /// hidden at x 401 and 457, inside the name column that spans 110 to 512, which is why Load
        /// narrows the name controls when they are shown. The form's minimum and maximum sizes are
        /// equal, so it cannot be resized. The tab order runs name, quantity, unit button, price,
        /// then Close.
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
            // tbPrice2
            // 
            this.tbPrice2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice2.ForeColor = System.Drawing.Color.Red;
            this.tbPrice2.Location = new System.Drawing.Point(811, 64);
            this.tbPrice2.MaxLength = 12;
            this.tbPrice2.Name = "tbPrice2";
            this.tbPrice2.Size = new System.Drawing.Size(94, 22);
            this.tbPrice2.TabIndex = 27;
            this.tbPrice2.Text = "0";
            this.tbPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrice2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPrice2_KeyDown);
            this.tbPrice2.Leave += new System.EventHandler(this.tbPrice2_Leave);
            this.tbPrice2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbPrice2_KeyUp);
            this.tbPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice2_KeyPress);
            this.tbPrice2.Enter += new System.EventHandler(this.tbPrice2_Enter);
            // 
            // lbPrice3
            // 
            this.lbPrice3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbPrice3.BackColor = System.Drawing.Color.Transparent;
            this.lbPrice3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice3.ForeColor = System.Drawing.Color.Green;
            this.lbPrice3.Location = new System.Drawing.Point(811, 88);
            this.lbPrice3.Name = "lbPrice3";
            this.lbPrice3.Size = new System.Drawing.Size(94, 23);
            this.lbPrice3.TabIndex = 28;
            this.lbPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(811, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 23);
            this.label8.TabIndex = 25;
            this.label8.Text = "ราคา/หน่วย";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPrice1
            // 
            this.lbPrice1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbPrice1.BackColor = System.Drawing.Color.Transparent;
            this.lbPrice1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice1.ForeColor = System.Drawing.Color.Green;
            this.lbPrice1.Location = new System.Drawing.Point(811, 40);
            this.lbPrice1.Name = "lbPrice1";
            this.lbPrice1.Size = new System.Drawing.Size(94, 23);
            this.lbPrice1.TabIndex = 26;
            this.lbPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumAvailable2
            // 
            this.lbNumAvailable2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbNumAvailable2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAvailable2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumAvailable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAvailable2.ForeColor = System.Drawing.Color.Green;
            this.lbNumAvailable2.Location = new System.Drawing.Point(513, 64);
            this.lbNumAvailable2.Name = "lbNumAvailable2";
            this.lbNumAvailable2.Size = new System.Drawing.Size(88, 23);
            this.lbNumAvailable2.TabIndex = 14;
            this.lbNumAvailable2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumAvailable3
            // 
            this.lbNumAvailable3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbNumAvailable3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAvailable3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumAvailable3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAvailable3.ForeColor = System.Drawing.Color.Green;
            this.lbNumAvailable3.Location = new System.Drawing.Point(513, 88);
            this.lbNumAvailable3.Name = "lbNumAvailable3";
            this.lbNumAvailable3.Size = new System.Drawing.Size(88, 23);
            this.lbNumAvailable3.TabIndex = 15;
            this.lbNumAvailable3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumAvailable
            // 
            this.lbNumAvailable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbNumAvailable.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAvailable.Location = new System.Drawing.Point(513, 16);
            this.lbNumAvailable.Name = "lbNumAvailable";
            this.lbNumAvailable.Size = new System.Drawing.Size(88, 23);
            this.lbNumAvailable.TabIndex = 12;
            this.lbNumAvailable.Text = "จำนวนที่ใช้ได้";
            this.lbNumAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumAvailable1
            // 
            this.lbNumAvailable1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbNumAvailable1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumAvailable1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumAvailable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAvailable1.ForeColor = System.Drawing.Color.Green;
            this.lbNumAvailable1.Location = new System.Drawing.Point(513, 40);
            this.lbNumAvailable1.Name = "lbNumAvailable1";
            this.lbNumAvailable1.Size = new System.Drawing.Size(88, 23);
            this.lbNumAvailable1.TabIndex = 13;
            this.lbNumAvailable1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbProductName2
            // 
            this.tbProductName2.BackColor = System.Drawing.SystemColors.Control;
            this.tbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName2.ForeColor = System.Drawing.Color.Blue;
            this.tbProductName2.Location = new System.Drawing.Point(110, 64);
            this.tbProductName2.MaxLength = 99;
            this.tbProductName2.Name = "tbProductName2";
            this.tbProductName2.Size = new System.Drawing.Size(402, 22);
            this.tbProductName2.TabIndex = 10;
            this.tbProductName2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyDown);
            this.tbProductName2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbProductName2_KeyUp);
            this.tbProductName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductName2_KeyPress);
            // 
            // lbMoney2
            // 
            this.lbMoney2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbMoney2.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMoney2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney2.ForeColor = System.Drawing.Color.Green;
            this.lbMoney2.Location = new System.Drawing.Point(906, 64);
            this.lbMoney2.Name = "lbMoney2";
            this.lbMoney2.Size = new System.Drawing.Size(94, 23);
            this.lbMoney2.TabIndex = 31;
            this.lbMoney2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMoney3
            // 
            this.lbMoney3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbMoney3.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMoney3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney3.ForeColor = System.Drawing.Color.Green;
            this.lbMoney3.Location = new System.Drawing.Point(906, 88);
            this.lbMoney3.Name = "lbMoney3";
            this.lbMoney3.Size = new System.Drawing.Size(94, 23);
            this.lbMoney3.TabIndex = 32;
            this.lbMoney3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(906, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 23);
            this.label13.TabIndex = 29;
            this.label13.Text = "จำนวนเงิน";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMoney1
            // 
            this.lbMoney1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbMoney1.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMoney1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney1.ForeColor = System.Drawing.Color.Green;
            this.lbMoney1.Location = new System.Drawing.Point(906, 40);
            this.lbMoney1.Name = "lbMoney1";
            this.lbMoney1.Size = new System.Drawing.Size(94, 23);
            this.lbMoney1.TabIndex = 30;
            this.lbMoney1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btLUnit2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btLUnit2.BackColor = System.Drawing.Color.Pink;
            this.btLUnit2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btLUnit2.Location = new System.Drawing.Point(746, 64);
            this.btLUnit2.Name = "btLUnit2";
            this.btLUnit2.Size = new System.Drawing.Size(64, 23);
            this.btLUnit2.TabIndex = 23;
            this.btLUnit2.Text = "&Unit (F2)";
            this.btLUnit2.UseVisualStyleBackColor = false;
            this.btLUnit2.Click += new System.EventHandler(this.btLUnit2_Click);
            // 
            // lbLUnit2
            // 
            this.lbLUnit2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbLUnit2.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit2.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit2.Location = new System.Drawing.Point(689, 64);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(57, 23);
            this.lbLUnit2.TabIndex = 22;
            this.lbLUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.ForeColor = System.Drawing.Color.Green;
            this.tbNumber2.Location = new System.Drawing.Point(602, 64);
            this.tbNumber2.MaxLength = 9;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(86, 22);
            this.tbNumber2.TabIndex = 18;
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
            this.lbLUnit3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbLUnit3.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit3.Location = new System.Drawing.Point(689, 88);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit3.TabIndex = 24;
            this.lbLUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(689, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 23);
            this.label5.TabIndex = 20;
            this.label5.Text = "หน่วย";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLUnit1
            // 
            this.lbLUnit1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbLUnit1.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit1.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit1.Location = new System.Drawing.Point(689, 40);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit1.TabIndex = 21;
            this.lbLUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumber3
            // 
            this.lbNumber3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbNumber3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber3.ForeColor = System.Drawing.Color.Green;
            this.lbNumber3.Location = new System.Drawing.Point(602, 88);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(86, 23);
            this.lbNumber3.TabIndex = 19;
            this.lbNumber3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(602, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 23);
            this.label4.TabIndex = 16;
            this.label4.Text = "จำนวน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumber1
            // 
            this.lbNumber1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbNumber1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber1.ForeColor = System.Drawing.Color.Green;
            this.lbNumber1.Location = new System.Drawing.Point(602, 40);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(86, 23);
            this.lbNumber1.TabIndex = 17;
            this.lbNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName3
            // 
            this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName3.Location = new System.Drawing.Point(110, 88);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(402, 23);
            this.lbProductName3.TabIndex = 11;
            this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(110, 16);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(402, 23);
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
            this.lbProductName1.Location = new System.Drawing.Point(110, 40);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(402, 23);
            this.lbProductName1.TabIndex = 9;
            this.lbProductName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN3
            // 
            this.lbPN3.BackColor = System.Drawing.Color.Transparent;
            this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN3.ForeColor = System.Drawing.Color.Green;
            this.lbPN3.Location = new System.Drawing.Point(48, 88);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(61, 23);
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
            this.lbPN2.Size = new System.Drawing.Size(61, 23);
            this.lbPN2.TabIndex = 6;
            this.lbPN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(48, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 23);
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
            this.lbPN1.Size = new System.Drawing.Size(61, 23);
            this.lbPN1.TabIndex = 5;
            this.lbPN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(906, 130);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(94, 32);
            this.btCancel.TabIndex = 33;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductSizeName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Green;
            this.lbProductSizeName2.Location = new System.Drawing.Point(457, 64);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName2.TabIndex = 66;
            this.lbProductSizeName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName2.Visible = false;
            // 
            // lbProductSizeName3
            // 
            this.lbProductSizeName3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductSizeName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName3.ForeColor = System.Drawing.Color.Green;
            this.lbProductSizeName3.Location = new System.Drawing.Point(457, 88);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName3.TabIndex = 67;
            this.lbProductSizeName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName3.Visible = false;
            // 
            // lbProductSizeName
            // 
            this.lbProductSizeName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName.Location = new System.Drawing.Point(457, 16);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName.TabIndex = 64;
            this.lbProductSizeName.Text = "ขนาด";
            this.lbProductSizeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName.Visible = false;
            // 
            // lbProductSizeName1
            // 
            this.lbProductSizeName1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductSizeName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName1.ForeColor = System.Drawing.Color.Green;
            this.lbProductSizeName1.Location = new System.Drawing.Point(457, 40);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName1.TabIndex = 65;
            this.lbProductSizeName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName1.Visible = false;
            // 
            // lbProductColorName2
            // 
            this.lbProductColorName2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductColorName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName2.ForeColor = System.Drawing.Color.Green;
            this.lbProductColorName2.Location = new System.Drawing.Point(401, 64);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName2.TabIndex = 62;
            this.lbProductColorName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName2.Visible = false;
            // 
            // lbProductColorName3
            // 
            this.lbProductColorName3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductColorName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName3.ForeColor = System.Drawing.Color.Green;
            this.lbProductColorName3.Location = new System.Drawing.Point(401, 88);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName3.TabIndex = 63;
            this.lbProductColorName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName3.Visible = false;
            // 
            // lbProductColorName
            // 
            this.lbProductColorName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName.Location = new System.Drawing.Point(401, 16);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName.TabIndex = 60;
            this.lbProductColorName.Text = "สี";
            this.lbProductColorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName.Visible = false;
            // 
            // lbProductColorName1
            // 
            this.lbProductColorName1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductColorName1.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductColorName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName1.ForeColor = System.Drawing.Color.Green;
            this.lbProductColorName1.Location = new System.Drawing.Point(401, 40);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName1.TabIndex = 61;
            this.lbProductColorName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName1.Visible = false;
            // 
            // fCNCustomerProductEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.ClientSize = new System.Drawing.Size(1008, 174);
            this.Controls.Add(this.lbProductSizeName2);
            this.Controls.Add(this.lbProductSizeName3);
            this.Controls.Add(this.lbProductSizeName);
            this.Controls.Add(this.lbProductSizeName1);
            this.Controls.Add(this.lbProductColorName2);
            this.Controls.Add(this.lbProductColorName3);
            this.Controls.Add(this.lbProductColorName);
            this.Controls.Add(this.lbProductColorName1);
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
            this.MaximumSize = new System.Drawing.Size(1024, 212);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 212);
            this.Name = "fCNCustomerProductEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "แก้ไขจำนวน, หน่วย และ ราคาสินค้า ที่จะลดหนี้";
            this.Load += new System.EventHandler(this.fCNCustomerProductEdit_Load);
            this.Shown += new System.EventHandler(this.fCNCustomerProductEdit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    } // Class
} // namespace
