/*
 * Edits the quantity and unit of each item in a product set, one item at a time, through a
 * three-row window: row 1 shows the previous item, row 2 the item being edited and row 3 the next
 * one. Enter and the arrow keys first normalize the typed number, check it with CanUseNumber, and
 * write it with EditData into both the QuotationD table and the parent form's ProductSet table.
 * MoveUp or MoveDown then shifts the window and sets the parent grid's current row to match. The
 * position lives in iPosition, which must stay equal to that grid row, and stepping past either
 * end closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fQuotationProductSetEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning form whose grids dtGProduct and dtGProductSet and whose ProductSetDataSet are
        /// read and written on every commit and move, so it must be set before any key is handled.
        /// </summary>
        public fQuotation fParent;
        /// <summary>
        /// Index in fParent.dtGProductSet of the item shown in row 2; MoveUp and MoveDown change it
        /// by one and copy it into the grid's Row.
        /// </summary>
        public int iPosition;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Must contain a table named QuotationD with Item and SItem columns, which EditData
        /// filters on.
        /// </summary>
        public DataSet QuotationDDataSet;
        public DataSet QuotationSNDataSet;
        public Label lbProductName2;
        public Label lbItem3;
        public Label lbItem2;
        private Label label6;
        public Label lbItem1;
        private Button btLUnit2;
        public Label lbLUnit2;
        private Button btCancel;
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
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public fQuotationProductSetEdit()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }

        /// <summary>
        /// Color and size columns start hidden; when the shared settings allow them, they are shown
        /// and the name column is narrowed so it ends at the color column. For example, color Left
        /// 419 and name Left 120 give a width of 419 - 1 - 120 = 298.
        /// </summary>
        private void fQuotationProductSetEdit_Load(object sender, EventArgs e)
        {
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

                lbProductName.Width = lbProductColorName.Left - 1 - lbProductName.Left;
                lbProductName1.Width = lbProductColorName1.Left - 1 - lbProductName1.Left;
                lbProductName2.Width = lbProductColorName2.Left - lbProductName2.Left;
                lbProductName3.Width = lbProductColorName3.Left - 1 - lbProductName3.Left;
            }
        }

        /// <summary>
        /// Escape closes the form at once, without committing the typed number; every other key
        /// goes to the normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Rewrites the text box as a formatted decimal, so the Convert.ToDecimal calls in
        /// CanUseNumber and EditData cannot fail on text that will not parse.
        /// </summary>
        private void MakeTrueValue()
        {
            tbNumber2Leave();
        }

        private void tbNumber2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // CheckMoney decides from the key, the current text, the caret and the selection
            // whether the character may be typed; a refused key is swallowed. The Enter check
            // below runs whatever this returns.
            if (!myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength))
            {
                e.Handled = true;
            }

            // Enter commits like the Down arrow: normalize, validate, write, then advance to the
            // next item. Focus and selection are reset so typing replaces the new value.
            if (e.KeyChar == '\r')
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

        /// <summary>
        /// Returns false, after showing a message and reselecting the text, when the number is
        /// rejected. MakeTrueValue must run first, because text that will not parse would make the
        /// conversions below throw.
        /// </summary>
        private Boolean CanUseNumber()
        {
            Boolean bcu = true;

            // Zero is refused in every case; a negative value is not checked here.
            if (System.Convert.ToDecimal(tbNumber2.Text) == 0)
            {
                bcu = false;
                MessageBox.Show("จำนวนสินค้า ต้องมากกว่า 0 ขึ้นไป", "Warnning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbNumber2.Focus();
                tbNumber2.SelectAll();
            }
            else
            {
                Boolean bCanChangeNumber = false;
                Decimal dNumber = 0;
                Decimal dNumSPerLUnit = 1;
                Boolean bAllowDecimal = false;

                // The decimal rules are only checked when the number or the unit differs from what
                // the grid row already holds, so an unchanged row always passes.
                if (System.Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition).Cells["Number"].Value) != System.Convert.ToDecimal(tbNumber2.Text))
                {
                    bCanChangeNumber = true;
                }
                if (System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition).Cells["LUnit"].Value).TrimEnd() != lbLUnit2.Text)
                {
                    bCanChangeNumber = true;
                }

                if (bCanChangeNumber)
                {
                    dNumber = System.Convert.ToDecimal(tbNumber2.Text);
                    dNumSPerLUnit = myClass.GetNumSPerLUnit(System.Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                    bAllowDecimal = System.Convert.ToBoolean(fParent.dtGProductSet.GetRow(iPosition).Cells["AllowDecimal"].Value);

                    // For a product that does not allow decimals, both the quantity and the unit
                    // factor must be whole. For example, 2.5 is refused, and so is 3 when the
                    // chosen unit's factor is 0.5.
                    if (!bAllowDecimal)
                    {
                        if (!myClass.IsInteger(dNumber))
                        {
                            bcu = false;
                            MessageBox.Show("สินค้า " + lbProductName2.Text + "\nไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!\nจำนวนที่ป้อนเป็นทศนิยมคือ " + tbNumber2.Text + "\nกรุณาป้อนเป็นจำนวนเต็มเท่านั้น!", "Warnning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            tbNumber2.Focus();
                            tbNumber2.SelectAll();
                        }
                        else if (!myClass.IsInteger(dNumSPerLUnit))
                        {
                            bcu = false;
                            MessageBox.Show("สินค้า " + lbProductName2.Text + "\nไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!\nหน่วยที่เลือกเป็นทศนิยมคือ " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!", "Warnning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            tbNumber2.Focus();
                            tbNumber2.SelectAll();
                        }
                    }
                }
            }

            return bcu;
        }

        /// <summary>
        /// Writes the current row 2 values into two places: the QuotationD row matched by the
        /// parent's current product Item and this set row's SItem, and the ProductSet row behind
        /// the grid row.
        /// </summary>
        private void EditData()
        {
            if (iPosition < fParent.dtGProductSet.RowCount)
            {
                DataRow[] foundProductD = null;
                // The Item comes from the parent product grid's current row, so that row must
                // still be the product whose set is being edited.
                foundProductD = QuotationDDataSet.Tables["QuotationD"].Select("Item=" + System.Convert.ToInt32(fParent.dtGProduct.GetRow(fParent.dtGProduct.Row).Cells["Item"].Value) + " AND SItem=" + System.Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition).Cells["SItem"].Value));
                // Only the first match is updated; when none matches, only the ProductSet table
                // changes.
                if (foundProductD.Length > 0)
                {
                    foundProductD[0]["Number"] = System.Convert.ToDecimal(tbNumber2.Text);
                    foundProductD[0]["LUnit"] = lbLUnit2.Text;
                    foundProductD[0]["NumSPerLUnit"] = myClass.GetNumSPerLUnit(System.Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                }

                // RowIndex maps the grid row to its row in the ProductSet table, so the write
                // stays correct when the grid's display order differs from the table's.
                fParent.ProductSetDataSet.Tables["ProductSet"].Rows[fParent.dtGProductSet.GetRow(iPosition).RowIndex]["Number"] = System.Convert.ToDecimal(tbNumber2.Text);
                fParent.ProductSetDataSet.Tables["ProductSet"].Rows[fParent.dtGProductSet.GetRow(iPosition).RowIndex]["LUnit"] = lbLUnit2.Text;
                fParent.dtGProductSet.AutoSizeColumns();
            }
        }

        /// <summary>
        /// Advances to the next item: row 2 moves up to row 1, row 3 becomes row 2, and row 3 is
        /// loaded from grid row iPosition + 2.
        /// </summary>
        private void MoveUp()
        {
            if (iPosition < fParent.dtGProductSet.RowCount - 1)
            {
                lbItem1.Text = lbItem2.Text;
                lbPN1.Text = lbPN2.Text;
                lbProductName1.Text = lbProductName2.Text;
                lbProductColorName1.Text = lbProductColorName2.Text;
                lbProductSizeName1.Text = lbProductSizeName2.Text;
                lbNumber1.Text = tbNumber2.Text;
                lbLUnit1.Text = lbLUnit2.Text;

                lbItem2.Text = lbItem3.Text;
                lbPN2.Text = lbPN3.Text;
                lbProductName2.Text = lbProductName3.Text;
                lbProductColorName2.Text = lbProductColorName3.Text;
                lbProductSizeName2.Text = lbProductSizeName3.Text;
                tbNumber2.Text = lbNumber3.Text;
                lbLUnit2.Text = lbLUnit3.Text;

                // With RowCount 5, iPosition 2 loads grid row 4 into row 3 and becomes 3. From 3
                // the test 4 < 4 fails, so row 3 is cleared and iPosition becomes 4.
                if (iPosition + 1 < fParent.dtGProductSet.RowCount - 1)
                {
                    lbItem3.Text = System.Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["SItem"].Value).ToString();
                    lbPN3.Text = System.Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["PN"].Value).ToString();
                    lbProductName3.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName3.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName3.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber3.Text = System.Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit3.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition + 2).Cells["LUnit"].Value).TrimEnd();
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
                iPosition = iPosition + 1;
                fParent.dtGProductSet.Row = iPosition;
            }
            else
            {
                // Already on the last item, so committing it ends the editing session.
                Close();
            }
        }

        /// <summary>
        /// Mirror of MoveUp that goes to the previous item, filling row 1 from grid row iPosition -
        /// 2.
        /// </summary>
        private void MoveDown()
        {
            if (iPosition > 0)
            {
                lbItem3.Text = lbItem2.Text;
                lbPN3.Text = lbPN2.Text;
                lbProductName3.Text = lbProductName2.Text;
                lbProductColorName3.Text = lbProductColorName2.Text;
                lbProductSizeName3.Text = lbProductSizeName2.Text;
                lbNumber3.Text = tbNumber2.Text;
                lbLUnit3.Text = lbLUnit2.Text;

                lbItem2.Text = lbItem1.Text;
                lbPN2.Text = lbPN1.Text;
                lbProductName2.Text = lbProductName1.Text;
                lbProductColorName2.Text = lbProductColorName1.Text;
                lbProductSizeName2.Text = lbProductSizeName1.Text;
                tbNumber2.Text = lbNumber1.Text;
                lbLUnit2.Text = lbLUnit1.Text;

                // With iPosition 2, grid row 0 is loaded into row 1 and iPosition becomes 1. From
                // 1, row 1 is cleared and iPosition becomes 0. A further move from 0 closes the
                // form.
                if (iPosition - 1 > 0)
                {
                    lbItem1.Text = System.Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["SItem"].Value).ToString();
                    lbPN1.Text = System.Convert.ToInt32(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["PN"].Value).ToString();
                    lbProductName1.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName1.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName1.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber1.Text = System.Convert.ToDecimal(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit1.Text = System.Convert.ToString(fParent.dtGProductSet.GetRow(iPosition - 2).Cells["LUnit"].Value).TrimEnd();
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
                iPosition = iPosition - 1;
                fParent.dtGProductSet.Row = iPosition;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// The Up arrow (38) commits and goes to the previous item, the Down arrow (40) commits and
        /// goes to the next one, and F2 (113) opens the unit picker.
        /// </summary>
        private void tbNumber2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 38)
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40)
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == 113)
            {
                btLUnit2_Click(sender, e);
            }
        }

        /// <summary>
        /// The picker gets the current item's name, unit and product number, plus the login number
        /// and the shared settings. A new unit only changes lbLUnit2 and is written at the next
        /// commit.
        /// </summary>
        private void btLUnit2_Click(object sender, System.EventArgs e)
        {
            fSelectProductUnit f = new fSelectProductUnit();
            f.lbProductName.Text = lbProductName2.Text;
            f.sLUnitNow = lbLUnit2.Text;
            f.sPN = lbPN2.Text;
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            if (f.ShowDialog() == DialogResult.OK)
            {
                lbLUnit2.Text = f.sLUnit;
            }
            // Focus goes back to the number box so Enter or an arrow can commit straight away.
            tbNumber2.Focus();
        }

        /// <summary>
        /// Selecting the text after an arrow lets the next digits replace the value that has just
        /// moved into row 2.
        /// </summary>
        private void tbNumber2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyValue == 40) || (e.KeyValue == 38))
            {
                tbNumber2.SelectAll();
            }
        }

        private void tbNumber2_Leave(object sender, System.EventArgs e)
        {
            tbNumber2Leave();
        }

        /// <summary>
        /// Used both when focus leaves the box and before each commit.
        /// </summary>
        private void tbNumber2Leave()
        {
            Decimal dNumber = 0;
            try
            {
                dNumber = System.Convert.ToDecimal(tbNumber2.Text);
            }
            catch
            {
                // Any text that does not parse, including empty text, becomes 0, which
                // CanUseNumber then refuses.
                dNumber = 0;
            }
            // Formats with the shared decimal-places format, the same format used for the
            // neighbouring rows' numbers.
            tbNumber2.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbProductName2 = new System.Windows.Forms.Label();
            this.lbItem3 = new System.Windows.Forms.Label();
            this.lbItem2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbItem1 = new System.Windows.Forms.Label();
            this.btLUnit2 = new System.Windows.Forms.Button();
            this.lbLUnit2 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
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
            // lbProductName2
            // 
            this.lbProductName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName2.Location = new System.Drawing.Point(120, 64);
            this.lbProductName2.Name = "lbProductName2";
            this.lbProductName2.Size = new System.Drawing.Size(410, 23);
            this.lbProductName2.TabIndex = 10;
            this.lbProductName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btLUnit2.Location = new System.Drawing.Point(675, 64);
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
            this.lbLUnit2.Location = new System.Drawing.Point(618, 64);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(57, 23);
            this.lbLUnit2.TabIndex = 18;
            this.lbLUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(627, 130);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.ForeColor = System.Drawing.Color.Green;
            this.tbNumber2.Location = new System.Drawing.Point(531, 64);
            this.tbNumber2.MaxLength = 9;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(86, 22);
            this.tbNumber2.TabIndex = 14;
            this.tbNumber2.Text = "0";
            this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyDown);
            this.tbNumber2.Leave += new System.EventHandler(this.tbNumber2_Leave);
            this.tbNumber2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyUp);
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit3.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit3.Location = new System.Drawing.Point(618, 88);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(121, 23);
            this.lbLUnit3.TabIndex = 20;
            this.lbLUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(618, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 23);
            this.label5.TabIndex = 16;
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
            this.lbLUnit1.Location = new System.Drawing.Point(618, 40);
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
            this.lbNumber3.Location = new System.Drawing.Point(531, 88);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(86, 23);
            this.lbNumber3.TabIndex = 15;
            this.lbNumber3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(531, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 23);
            this.label4.TabIndex = 12;
            this.label4.Text = "จำนวน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNumber1
            // 
            this.lbNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber1.BackColor = System.Drawing.Color.Transparent;
            this.lbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber1.ForeColor = System.Drawing.Color.Green;
            this.lbNumber1.Location = new System.Drawing.Point(531, 40);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(86, 23);
            this.lbNumber1.TabIndex = 13;
            this.lbNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName3
            // 
            this.lbProductName3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName3.Location = new System.Drawing.Point(120, 88);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(410, 23);
            this.lbProductName3.TabIndex = 11;
            this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(120, 16);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(410, 23);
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
            this.lbProductName1.Location = new System.Drawing.Point(120, 40);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(410, 23);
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
            this.lbPN3.Size = new System.Drawing.Size(72, 23);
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
            this.lbPN2.Size = new System.Drawing.Size(72, 23);
            this.lbPN2.TabIndex = 6;
            this.lbPN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(48, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 23);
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
            this.lbPN1.Size = new System.Drawing.Size(72, 23);
            this.lbPN1.TabIndex = 5;
            this.lbPN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName2.Location = new System.Drawing.Point(475, 64);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName2.TabIndex = 74;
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
            this.lbProductSizeName3.Location = new System.Drawing.Point(475, 88);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName3.TabIndex = 75;
            this.lbProductSizeName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName3.Visible = false;
            // 
            // lbProductSizeName
            // 
            this.lbProductSizeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName.Location = new System.Drawing.Point(475, 16);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName.TabIndex = 72;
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
            this.lbProductSizeName1.Location = new System.Drawing.Point(475, 40);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName1.TabIndex = 73;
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
            this.lbProductColorName2.Location = new System.Drawing.Point(419, 64);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName2.TabIndex = 70;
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
            this.lbProductColorName3.Location = new System.Drawing.Point(419, 88);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName3.TabIndex = 71;
            this.lbProductColorName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName3.Visible = false;
            // 
            // lbProductColorName
            // 
            this.lbProductColorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName.Location = new System.Drawing.Point(419, 16);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName.TabIndex = 68;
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
            this.lbProductColorName1.Location = new System.Drawing.Point(419, 40);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName1.TabIndex = 69;
            this.lbProductColorName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName1.Visible = false;
            // 
            // fQuotationProductSetEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(748, 174);
            this.Controls.Add(this.lbProductSizeName2);
            this.Controls.Add(this.lbProductSizeName3);
            this.Controls.Add(this.lbProductSizeName);
            this.Controls.Add(this.lbProductSizeName1);
            this.Controls.Add(this.lbProductColorName2);
            this.Controls.Add(this.lbProductColorName3);
            this.Controls.Add(this.lbProductColorName);
            this.Controls.Add(this.lbProductColorName1);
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
            this.Controls.Add(this.lbProductName2);
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbProductName1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(764, 212);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(764, 212);
            this.Name = "fQuotationProductSetEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "แก้ไขจำนวน และ หน่วยสินค้า ในสินค้าชุด";
            this.Load += new System.EventHandler(this.fQuotationProductSetEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
