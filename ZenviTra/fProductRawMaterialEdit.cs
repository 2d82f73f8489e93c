using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public class fProductRawMaterialEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner form whose grid dtG01 supplies the neighbouring rows; its current row is kept in
        /// step with iPosition by MoveUp and MoveDown.
        /// </summary>
        public fProductRawMaterial fParent;
        /// <summary>
        /// Zero-based index, in fParent.dtG01, of the row shown on the middle line; it must lie
        /// within 0..RowCount-1.
        /// </summary>
        public int iPosition;
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// EditData updates rows of its ProductRawMaterial table in place; nothing in this form
        /// saves them elsewhere.
        /// </summary>
        public DataSet ProductRawMaterialDataSet;
        public System.Windows.Forms.Label lbItem3;
        public System.Windows.Forms.Label lbItem2;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbItem1;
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
        public Label lbProductName2;
        private System.Windows.Forms.Label lbProductName;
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

        private System.ComponentModel.IContainer components = null;

        public fProductRawMaterialEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When colour and size are enabled, the hidden colour and size columns are shown and each
        /// name label is narrowed to end one pixel before its colour label; at the designer
        /// positions that is 438 - 1 - 127 = 310 pixels instead of 422.
        /// </summary>
        private void ProductRawMaterialEdit_Load(object sender, System.EventArgs e)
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
                lbProductName2.Width = lbProductColorName2.Left - 1 - lbProductName2.Left;
                lbProductName3.Width = lbProductColorName3.Left - 1 - lbProductName3.Left;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Key code 27 is Escape, which closes the form from any control; returning true stops
            // further handling of the key.
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rewrites the quantity text as a formatted number, so the Convert.ToDecimal in
        /// CanUseNumber always receives parseable text.
        /// </summary>
        private void MakeTrueValue()
        {
            tbNumber2Leave();
        }

        private void tbNumber2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Up saves the current row and then steps to the previous one, because MoveDown lowers
            // iPosition; Down saves and steps to the next row through MoveUp. Nothing is saved or
            // moved while the quantity is zero.
            if (e.KeyValue == 38)//Keys.Up
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveDown();
                }
            }
            else if (e.KeyValue == 40)//Keys.Down
            {
                MakeTrueValue();
                if (CanUseNumber())
                {
                    EditData();
                    MoveUp();
                }
            }
            else if (e.KeyValue == 113)// Keys.F2
            {
                // F2 opens the same unit picker as the unit button.
                this.btLUnit2_Click(sender, e);
            }
        }

        private void tbNumber2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // CheckMoney decides from the key, the current text and the selection whether the
            // character may be entered; rejected characters are dropped by marking the event
            // handled.
            if (!myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength))
            {
                e.Handled = true;//Not Add
            }

            // Enter acts like Down: normalize, validate, save, then move to the next row. Focus is
            // then returned to the box with its text selected for overwriting.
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

        private void tbNumber2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // After an arrow key is released, the new row's quantity is selected so typing
            // replaces it. A second warning appears if the text is still exactly "0".
            if (e.KeyValue == 40 || e.KeyValue == 38)//Keys.Down|Keys.Up
            {
                tbNumber2.SelectAll();
                if (tbNumber2.Text == "0")
                { MessageBox.Show("จำนวน ต้องมากกว่า 0 ขึ้นไป", "Warnning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            }
        }

        private void tbNumber2_Leave(object sender, EventArgs e)
        {
            tbNumber2Leave();
        }

        /// <summary>
        /// Text that is empty or fails to parse becomes 0, so "abc" is shown as 0 in the
        /// decimal-places format from myClass.
        /// </summary>
        private void tbNumber2Leave()
        {
            decimal c = 0;
            try { c = Convert.ToDecimal(tbNumber2.Text); }
            catch { c = 0; }
            tbNumber2.Text = c.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Zero is the only value rejected here; on rejection the box is refocused and selected
        /// before the warning, and the caller skips both saving and moving.
        /// </summary>
        private bool CanUseNumber()
        {
            bool bReturn = true;
            decimal cNumber = 0;
            string sMessage = "";
            cNumber = Convert.ToDecimal(tbNumber2.Text);

            if (bReturn)
            {
                if (cNumber == 0)
                {
                    bReturn = false;
                    sMessage = "จำนวน ต้องมากกว่า 0 ขึ้นไป";
                    tbNumber2.Focus();
                    tbNumber2.SelectAll();
                }
            }

            if (!bReturn)
            {
                if (sMessage != "")
                { MessageBox.Show(sMessage, "Warnning Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            }
            return bReturn;
        }

        /// <summary>
        /// Opens the unit picker with the current row's name, unit and PN. The chosen unit is only
        /// shown in lbLUnit2 and reaches the data when EditData next runs.
        /// </summary>
        private void btLUnit2_Click(object sender, System.EventArgs e)
        {
            fSelectProductUnit f = new fSelectProductUnit();
            f.lbProductName.Text = lbProductName2.Text;
            f.sLUnitNow = lbLUnit2.Text;
            f.sPN = lbPN2.Text;
            f.lLoginONumber = this.lLoginONumber;
            f.myClass = myClass;
            if (f.ShowDialog() == DialogResult.OK)
            {
                lbLUnit2.Text = f.sLUnit;
            }
            tbNumber2.Focus();
        }

        private void MoveUp()
        {
            if (iPosition < fParent.dtG01.RowCount - 1)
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

                if ((iPosition + 1) < fParent.dtG01.RowCount - 1)
                {
                    lbItem3.Text = Convert.ToInt32(fParent.dtG01.GetRow(iPosition + 2).Cells["Item"].Value).ToString();
                    lbPN3.Text = Convert.ToInt32(fParent.dtG01.GetRow(iPosition + 2).Cells["PNRaw"].Value).ToString();
                    lbProductName3.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition + 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName3.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition + 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName3.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition + 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber3.Text = Convert.ToDecimal(fParent.dtG01.GetRow(iPosition + 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit3.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition +2).Cells["LUnit"].Value).TrimEnd();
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
                // Keeps the parent grid's current row on the row now shown in the middle line.
                fParent.dtG01.Row = iPosition;
            }
            else
            {
                this.Close();
            }
        }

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

                if ((iPosition - 1) > 0)
                {
                    lbItem1.Text = Convert.ToInt32(fParent.dtG01.GetRow(iPosition - 2).Cells["Item"].Value).ToString();
                    lbPN1.Text = Convert.ToInt32(fParent.dtG01.GetRow(iPosition - 2).Cells["PNRaw"].Value).ToString();
                    lbProductName1.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition - 2).Cells["Name"].Value).TrimEnd();
                    lbProductColorName1.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition - 2).Cells["ProductColorName"].Value).TrimEnd();
                    lbProductSizeName1.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition - 2).Cells["ProductSizeName"].Value).TrimEnd();
                    lbNumber1.Text = Convert.ToDecimal(fParent.dtG01.GetRow(iPosition - 2).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    lbLUnit1.Text = Convert.ToString(fParent.dtG01.GetRow(iPosition - 2).Cells["LUnit"].Value).TrimEnd();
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
                fParent.dtG01.Row = iPosition;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Applies the middle line's quantity, unit and per-unit count to every DataSet row whose
        /// Item equals that of grid row iPosition, then resizes the grid columns to fit the new
        /// values.
        /// </summary>
        private void EditData()
        {
            if (iPosition < fParent.dtG01.RowCount)
            {
                DataRow[] dtr = null;
                // Rows are matched by the grid row's Item value, converted to an integer and used
                // in a DataTable.Select filter such as "Item = 3".
                dtr = ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Select("Item = " + Convert.ToInt32(fParent.dtG01.GetRow(iPosition).Cells["Item"].Value).ToString());
                for (int i = 0; i < dtr.Length; i++)
                {
                    dtr[i]["Number"] = Convert.ToDecimal(tbNumber2.Text);
                    dtr[i]["LUnit"] = lbLUnit2.Text;
                    // The count per unit is recomputed from the row's PN and the possibly newly
                    // chosen unit, so it follows any unit change.
                    dtr[i]["NumSPerLUnit"] = myClass.GetNumSPerLUnit(Convert.ToInt32(lbPN2.Text), lbLUnit2.Text);
                }
                fParent.dtG01.AutoSizeColumns();
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Builds the fixed-size strip. Colour and size labels start hidden until Load reveals
        /// them. The quantity box allows at most 9 characters, and the Close button returns
        /// DialogResult.Cancel.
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
            this.label5 = new System.Windows.Forms.Label();
            this.lbLUnit1 = new System.Windows.Forms.Label();
            this.lbNumber3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumber1 = new System.Windows.Forms.Label();
            this.lbProductName3 = new System.Windows.Forms.Label();
            this.lbProductName2 = new System.Windows.Forms.Label();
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
            // lbItem3
            // 
            this.lbItem3.BackColor = System.Drawing.Color.Transparent;
            this.lbItem3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbItem3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem3.ForeColor = System.Drawing.Color.Green;
            this.lbItem3.Location = new System.Drawing.Point(10, 81);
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
            this.lbItem2.Location = new System.Drawing.Point(10, 57);
            this.lbItem2.Name = "lbItem2";
            this.lbItem2.Size = new System.Drawing.Size(40, 23);
            this.lbItem2.TabIndex = 2;
            this.lbItem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(10, 9);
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
            this.lbItem1.Location = new System.Drawing.Point(10, 33);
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
            this.btLUnit2.Location = new System.Drawing.Point(703, 57);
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
            this.lbLUnit2.Location = new System.Drawing.Point(639, 57);
            this.lbLUnit2.Name = "lbLUnit2";
            this.lbLUnit2.Size = new System.Drawing.Size(64, 23);
            this.lbLUnit2.TabIndex = 18;
            this.lbLUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber2
            // 
            this.tbNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber2.ForeColor = System.Drawing.Color.Green;
            this.tbNumber2.Location = new System.Drawing.Point(550, 57);
            this.tbNumber2.MaxLength = 9;
            this.tbNumber2.Name = "tbNumber2";
            this.tbNumber2.Size = new System.Drawing.Size(88, 22);
            this.tbNumber2.TabIndex = 14;
            this.tbNumber2.Text = "0";
            this.tbNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyDown);
            this.tbNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber2_KeyPress);
            this.tbNumber2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNumber2_KeyUp);
            this.tbNumber2.Leave += new EventHandler(this.tbNumber2_Leave);
            // 
            // lbLUnit3
            // 
            this.lbLUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLUnit3.BackColor = System.Drawing.Color.Transparent;
            this.lbLUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit3.ForeColor = System.Drawing.Color.Blue;
            this.lbLUnit3.Location = new System.Drawing.Point(639, 81);
            this.lbLUnit3.Name = "lbLUnit3";
            this.lbLUnit3.Size = new System.Drawing.Size(128, 23);
            this.lbLUnit3.TabIndex = 20;
            this.lbLUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(639, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 23);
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
            this.lbLUnit1.Location = new System.Drawing.Point(639, 33);
            this.lbLUnit1.Name = "lbLUnit1";
            this.lbLUnit1.Size = new System.Drawing.Size(128, 23);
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
            this.lbNumber3.Location = new System.Drawing.Point(550, 81);
            this.lbNumber3.Name = "lbNumber3";
            this.lbNumber3.Size = new System.Drawing.Size(88, 23);
            this.lbNumber3.TabIndex = 15;
            this.lbNumber3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(550, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 23);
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
            this.lbNumber1.Location = new System.Drawing.Point(550, 33);
            this.lbNumber1.Name = "lbNumber1";
            this.lbNumber1.Size = new System.Drawing.Size(88, 23);
            this.lbNumber1.TabIndex = 13;
            this.lbNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName3
            // 
            this.lbProductName3.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName3.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName3.Location = new System.Drawing.Point(127, 81);
            this.lbProductName3.Name = "lbProductName3";
            this.lbProductName3.Size = new System.Drawing.Size(422, 23);
            this.lbProductName3.TabIndex = 11;
            this.lbProductName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName2
            // 
            this.lbProductName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName2.Location = new System.Drawing.Point(127, 57);
            this.lbProductName2.Name = "lbProductName2";
            this.lbProductName2.Size = new System.Drawing.Size(422, 23);
            this.lbProductName2.TabIndex = 10;
            this.lbProductName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(127, 9);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(422, 23);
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
            this.lbProductName1.Location = new System.Drawing.Point(127, 33);
            this.lbProductName1.Name = "lbProductName1";
            this.lbProductName1.Size = new System.Drawing.Size(422, 23);
            this.lbProductName1.TabIndex = 9;
            this.lbProductName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN3
            // 
            this.lbPN3.BackColor = System.Drawing.Color.Transparent;
            this.lbPN3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN3.ForeColor = System.Drawing.Color.Green;
            this.lbPN3.Location = new System.Drawing.Point(51, 81);
            this.lbPN3.Name = "lbPN3";
            this.lbPN3.Size = new System.Drawing.Size(75, 23);
            this.lbPN3.TabIndex = 7;
            this.lbPN3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN2
            // 
            this.lbPN2.BackColor = System.Drawing.Color.Transparent;
            this.lbPN2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN2.ForeColor = System.Drawing.Color.Green;
            this.lbPN2.Location = new System.Drawing.Point(51, 57);
            this.lbPN2.Name = "lbPN2";
            this.lbPN2.Size = new System.Drawing.Size(75, 23);
            this.lbPN2.TabIndex = 6;
            this.lbPN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(51, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 23);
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
            this.lbPN1.Location = new System.Drawing.Point(51, 33);
            this.lbPN1.Name = "lbPN1";
            this.lbPN1.Size = new System.Drawing.Size(75, 23);
            this.lbPN1.TabIndex = 5;
            this.lbPN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(662, 132);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(105, 32);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // lbProductSizeName2
            // 
            this.lbProductSizeName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName2.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSizeName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName2.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSizeName2.Location = new System.Drawing.Point(494, 57);
            this.lbProductSizeName2.Name = "lbProductSizeName2";
            this.lbProductSizeName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName2.TabIndex = 66;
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
            this.lbProductSizeName3.Location = new System.Drawing.Point(494, 81);
            this.lbProductSizeName3.Name = "lbProductSizeName3";
            this.lbProductSizeName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName3.TabIndex = 67;
            this.lbProductSizeName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSizeName3.Visible = false;
            // 
            // lbProductSizeName
            // 
            this.lbProductSizeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSizeName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSizeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizeName.Location = new System.Drawing.Point(494, 9);
            this.lbProductSizeName.Name = "lbProductSizeName";
            this.lbProductSizeName.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName.TabIndex = 64;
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
            this.lbProductSizeName1.Location = new System.Drawing.Point(494, 33);
            this.lbProductSizeName1.Name = "lbProductSizeName1";
            this.lbProductSizeName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductSizeName1.TabIndex = 65;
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
            this.lbProductColorName2.Location = new System.Drawing.Point(438, 57);
            this.lbProductColorName2.Name = "lbProductColorName2";
            this.lbProductColorName2.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName2.TabIndex = 62;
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
            this.lbProductColorName3.Location = new System.Drawing.Point(438, 81);
            this.lbProductColorName3.Name = "lbProductColorName3";
            this.lbProductColorName3.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName3.TabIndex = 63;
            this.lbProductColorName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName3.Visible = false;
            // 
            // lbProductColorName
            // 
            this.lbProductColorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorName.Location = new System.Drawing.Point(438, 9);
            this.lbProductColorName.Name = "lbProductColorName";
            this.lbProductColorName.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName.TabIndex = 60;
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
            this.lbProductColorName1.Location = new System.Drawing.Point(438, 33);
            this.lbProductColorName1.Name = "lbProductColorName1";
            this.lbProductColorName1.Size = new System.Drawing.Size(55, 23);
            this.lbProductColorName1.TabIndex = 61;
            this.lbProductColorName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductColorName1.Visible = false;
            // 
            // fProductRawMaterialEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(775, 176);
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
            this.Controls.Add(this.lbProductName3);
            this.Controls.Add(this.lbProductName2);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbProductName1);
            this.Controls.Add(this.lbPN3);
            this.Controls.Add(this.lbPN2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbPN1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(791, 214);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(791, 214);
            this.Name = "fProductRawMaterialEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Raw Material Edit (แก้ไขจำนวนของวัตถุดิบ)";
            this.Load += new System.EventHandler(this.ProductRawMaterialEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
