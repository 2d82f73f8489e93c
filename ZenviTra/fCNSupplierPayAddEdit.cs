/*
 * A dialog lets the user pick a supplier credit note and enter how much of it to apply against an
 * outstanding amount, then writes the result into the parent fPayMoney form's "CreditNote" table.
 * The caller sets iMode, fParent, myClass and the lookup numbers before showing it. The select
 * button copies the chosen note's figures into the m_ fields and labels. The amount box is
 * normalized by MakeTrueValue, checked against both lbTotalRemainPay and the note's remaining
 * balance, and the remaining outstanding is recomputed as the text changes. OK runs InsertData or
 * EditData, which repeat those checks and reject a note already in the parent grid.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class fCNSupplierPayAddEdit : Form
    {
        private Button btSelectCNSupplier;
        private Label label9;
        private Label label2;
        private Label label3;
        private Label label5;
        private GroupBox groupBox1;
        public Label lbTotalRemainPay;
        private Label label7;
        public TextBox tbMoney;
        public Label lbRemainPay;
        private Label label6;
        private Label label12;
        private Button btCancel;
        private Button btOK;
        public Label lbID;
        public Label lbBillNumber;
        public Label lbDocDate;
        public Label lbCNMoney;
        public Label lbMoneyLeft;
        public Label lbMoneyUse;

        /// <summary>
        /// iMode 0 means add; btOK_Click treats any other value as edit, while Load sets captions
        /// only for 0 and 1.
        /// </summary>
        public int iMode;
        public long lLoginONumber = 0L;
        public long lSupplierNumber = 0L;
        public string strSupplierName = "";
        public long lBranchNumber = 0L;
        public bool iFromBuy = false;
        public long lBuyNumber = 0L;
        /// <summary>
        /// Must be set before OK is pressed, since InsertData and EditData read its grid and
        /// dataset directly.
        /// </summary>
        public fPayMoney fParent;
        public MyClass myClass;

        /// <summary>
        /// The m_ fields hold the selected credit note; m_lID of 0 means no note is chosen, which
        /// InsertData rejects.
        /// </summary>
        public long m_lID = 0L;
        public string m_strBillNumber = "";
        public DateTime m_dtDocDate = DateTime.Now;
        public decimal m_dTotalPrice = 0M;
        public decimal m_dReturnMoney = 0M;
        /// <summary>
        /// Upper limit for the amount typed into tbMoney, shown as "MAX (...)" in lbMoneyLeft.
        /// </summary>
        public decimal m_dRemainMoney = 0M;
        /// <summary>
        /// Stays false until Load finishes, so TextChanged events raised while Load sets
        /// tbMoney.Text leave lbRemainPay alone.
        /// </summary>
        private bool m_bDoShowRemainPay = false;
        private IContainer components = null;

        public fCNSupplierPayAddEdit()
        {
            this.InitializeComponent();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Mode 0 inserts a new row and any other mode edits the grid's current row.
            if (this.iMode == 0)
            {
                this.InsertData();
            }
            else
            {
                this.EditData();
            }
        }

        private void btSelectCNSupplier_Click(object sender, EventArgs e)
        {
            // Passes the login, supplier, branch and buy context on to the selection dialog.
            fCNSupplierPaySelect select1 = new fCNSupplierPaySelect {
                myClass = this.myClass,
                lLoginONumber = this.lLoginONumber,
                lSupplierNumber = this.lSupplierNumber,
                lbSupplierName = { Text = this.strSupplierName },
                lBranchNumber = this.lBranchNumber,
                iFromBuy = this.iFromBuy,
                lBuyNumber = this.lBuyNumber
            };
            // The fields are overwritten only when the selection is confirmed; cancelling keeps
            // any earlier selection.
            if (select1.ShowDialog() == DialogResult.OK)
            {
                this.m_lID = select1.m_lID;
                this.m_strBillNumber = select1.m_strBillNumber;
                this.m_dtDocDate = select1.m_dtDocDate;
                this.m_dTotalPrice = select1.m_dTotalPrice;
                this.m_dReturnMoney = select1.m_dReturnMoney;
                this.m_dRemainMoney = select1.m_dRemainMoney;
                this.lbID.Text = this.m_lID.ToString();
                this.lbBillNumber.Text = this.m_strBillNumber;
                this.lbDocDate.Text = this.m_dtDocDate.ToLongDateString();
                // Amounts are shown with myClass's comma format, so code reading them back must
                // strip commas with CutComma.
                this.lbCNMoney.Text = this.m_dTotalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                this.lbMoneyUse.Text = "ใช้หักหนี้บิลซื้อไปแล้ว (" + this.m_dReturnMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                this.lbMoneyLeft.Text = "MAX (" + this.m_dRemainMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                // Moves the user straight to the amount box once a note is chosen.
                this.tbMoney.Focus();
            }
        }

        private void tbMoney_Enter(object sender, EventArgs e)
        {
            // Selecting all text lets a new keystroke replace the old amount.
            this.tbMoney.SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckMoney gets the key, current text and selection so it can judge the text that
            // would result; setting Handled drops the keystroke.
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbMoney.Text, this.tbMoney.SelectionStart, this.tbMoney.SelectionLength))
            {
                e.Handled = true;
            }
        }

        private void tbMoney_Leave(object sender, EventArgs e)
        {
            // Normalizing first turns empty or unparseable text into a formatted zero, so the
            // Convert.ToDecimal below can read it.
            this.MakeTrueValue();
            decimal dMoney = Convert.ToDecimal(this.tbMoney.Text);
            decimal dTotalRemainPay = Convert.ToDecimal(this.myClass.CutComma(this.lbTotalRemainPay.Text));
            // Checks two caps in order. For example, with a total outstanding of 1,000 and a note
            // remainder of 300, an entry of 500 passes the first cap but fails the second, while
            // 250 passes both and sets lbRemainPay to 750.
            if (dMoney > dTotalRemainPay)
            {
                MessageBox.Show("จำนวนเงินที่ใช้หักใบซื้อ ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + this.lbTotalRemainPay.Text + ")!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.tbMoney.Focus();
                this.tbMoney.SelectAll();
            }
            else if (dMoney > this.m_dRemainMoney)
            {
                MessageBox.Show("จำนวนเงินที่ใช้หักบิลซื้อ ต้องไม่มากกว่า ยอดเงินที่เหลือจากใบลดหนี้ที่ผ่านการหักบิลซื้อบิลอื่นมาแล้ว\nในที่นี้คือ ต้องไม่มากกว่า " + this.m_dRemainMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()), "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.tbMoney.Focus();
                this.tbMoney.SelectAll();
            }
            else
            {
                decimal dRemainPay = dTotalRemainPay - dMoney;
                this.lbRemainPay.Text = dRemainPay.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            }
        }

        private void tbMoney_TextChanged(object sender, EventArgs e)
        {
            // Keeps lbRemainPay in step with each edit; the caps are enforced only on Leave and
            // OK.
            this.ShowRemainPay();
        }

        /// <summary>
        /// Parses the amount, falls back to 0 on any conversion exception, and rewrites it in the
        /// plain format without commas so later Convert.ToDecimal calls succeed.
        /// </summary>
        private void tbMoneyLeave()
        {
            decimal dMoney;
            try
            {
                dMoney = Convert.ToDecimal(this.tbMoney.Text);
            }
            catch
            {
                dMoney = 0M;
            }
            this.tbMoney.Text = dMoney.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each check after the first runs only while bStatus is still true, so checking stops at
        /// the first failure.
        /// </summary>
        private void InsertData()
        {
            decimal dMoney;
            decimal dTotalRemainPay;
            decimal dRemainPay;
            bool bStatus = true;
            string strMessage = "";
            this.MakeTrueValue();
            // A zero ID means the select button was never confirmed.
            if (bStatus && (this.m_lID == 0L))
            {
                bStatus = false;
                strMessage = "กรุณาเลือกใบลดหนี้ที่ต้องการใช้หักหนี้ ก่อนกดปุ่ม OK!";
                this.btSelectCNSupplier.Focus();
            }
            if (bStatus)
            {
                dMoney = Convert.ToDecimal(this.tbMoney.Text);
                dTotalRemainPay = Convert.ToDecimal(this.myClass.CutComma(this.lbTotalRemainPay.Text));
                if (dMoney > dTotalRemainPay)
                {
                    bStatus = false;
                    strMessage = "จำนวนเงินที่ใช้หักบิลซื้อ ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + this.lbTotalRemainPay.Text + ")!";
                    this.tbMoney.Focus();
                }
                else if (dMoney > this.m_dRemainMoney)
                {
                    bStatus = false;
                    strMessage = "จำนวนเงินที่ใช้หักบิลซื้อ ต้องไม่มากกว่า ยอดเงินที่เหลือจากใบลดหนี้ที่ผ่านการหักบิลซื้อบิลอื่นมาแล้ว\nในที่นี้คือ ต้องไม่มากกว่า " + this.m_dRemainMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                    this.tbMoney.Focus();
                }
                else
                {
                    // lbRemainPay is updated here even if a later check then fails.
                    dRemainPay = dTotalRemainPay - dMoney;
                    this.lbRemainPay.Text = dRemainPay.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                }
            }
            if (bStatus)
            {
                // Any existing grid row with the same note ID rejects the insert, so each note
                // appears at most once in the parent list.
                for (int i = 0; i < this.fParent.dtGCreditNote.RowCount; i++)
                {
                    long lCreditNoteID = Convert.ToInt32(this.fParent.dtGCreditNote.GetRow(i).Cells["ID"].Value);
                    if (lCreditNoteID == this.m_lID)
                    {
                        bStatus = false;
                        strMessage = "Credit Note ID : " + lCreditNoteID.ToString() + "\nซ้ำกับรายการลดหนี้ที่เพิ่งป้อนไป\nไม่สามารถนำมาป้อนซ้ำได้ !";
                    }
                }
            }
            // A zero amount is rejected after the duplicate check.
            if (bStatus && (Convert.ToDecimal(this.tbMoney.Text) == 0M))
            {
                bStatus = false;
                strMessage = "กรุณาป้อนจำนวนเงินที่ใช้หักหนี้ ก่อนกดปุ่ม OK!";
                this.tbMoney.Focus();
            }
            if (bStatus)
            {
                // The new row goes into the parent's dataset table, and the item count label is
                // then read back from the grid's RowCount.
                DataRow row = this.fParent.CreditNoteDataSet.Tables["CreditNote"].NewRow();
                row["MoneyPay"] = Convert.ToDecimal(this.tbMoney.Text);
                row["ID"] = this.m_lID;
                row["BillNumber"] = this.m_strBillNumber;
                row["TotalPrice"] = this.m_dTotalPrice;
                row["ReturnMoney"] = this.m_dReturnMoney;
                row["RemainMoney"] = this.m_dRemainMoney;
                row["DocDate"] = this.m_dtDocDate;
                this.fParent.CreditNoteDataSet.Tables["CreditNote"].Rows.Add(row);
                this.fParent.lbNumberItemsCreditNote.Text = this.fParent.dtGCreditNote.RowCount.ToString() + " รายการ";
                this.fParent.dtGCreditNote.AutoSizeColumns();
                // Setting DialogResult closes the modal dialog and reports success to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Only the message of the last failing check is shown, since each check overwrites
                // strMessage.
                MessageBox.Show(strMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Runs the same checks as InsertData except the no-selection check.
        /// </summary>
        private void EditData()
        {
            decimal dMoney;
            decimal dTotalRemainPay;
            decimal dRemainPay;
            bool bStatus = true;
            string strMessage = "";
            this.MakeTrueValue();
            if (bStatus)
            {
                dMoney = Convert.ToDecimal(this.tbMoney.Text);
                dTotalRemainPay = Convert.ToDecimal(this.myClass.CutComma(this.lbTotalRemainPay.Text));
                if (dMoney > dTotalRemainPay)
                {
                    bStatus = false;
                    strMessage = "จำนวนเงินที่ใช้หักบิลซื้อ ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + this.lbTotalRemainPay.Text + ")!";
                    this.tbMoney.Focus();
                }
                else if (dMoney > this.m_dRemainMoney)
                {
                    bStatus = false;
                    strMessage = "จำนวนเงินที่ใช้หักบิลซื้อ ต้องไม่มากกว่า ยอดเงินที่เหลือจากใบลดหนี้ที่ผ่านการหักบิลซื้อบิลอื่นมาแล้ว\nในที่นี้คือ ต้องไม่มากกว่า " + this.m_dRemainMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                    this.tbMoney.Focus();
                }
                else
                {
                    dRemainPay = dTotalRemainPay - dMoney;
                    this.lbRemainPay.Text = dRemainPay.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                }
            }
            if (bStatus)
            {
                for (int i = 0; i < this.fParent.dtGCreditNote.RowCount; i++)
                {
                    long lCreditNoteID = Convert.ToInt32(this.fParent.dtGCreditNote.GetRow(i).Cells["ID"].Value);
                    // The grid's current row is the one being edited, so it is skipped; keeping
                    // the same note on that row is not a duplicate.
                    if (i != this.fParent.dtGCreditNote.Row)
                    {
                        if (lCreditNoteID == this.m_lID)
                        {
                            bStatus = false;
                            strMessage = "Credit Note ID : " + lCreditNoteID.ToString() + "\nซ้ำกับรายการลดหนี้ที่เพิ่งป้อนไป\nไม่สามารถนำมาป้อนซ้ำได้ !";
                        }
                    }
                }
            }
            if (bStatus && (Convert.ToDecimal(this.tbMoney.Text) == 0M))
            {
                bStatus = false;
                strMessage = "กรุณาป้อนจำนวนเงินที่ใช้หักหนี้ ก่อนกดปุ่ม OK!";
                this.tbMoney.Focus();
            }
            if (bStatus)
            {
                // The table row to update is found through the current grid row's RowIndex and is
                // changed in place rather than added.
                DataRow row = this.fParent.CreditNoteDataSet.Tables["CreditNote"].Rows[this.fParent.dtGCreditNote.GetRow(this.fParent.dtGCreditNote.Row).RowIndex];
                row["MoneyPay"] = Convert.ToDecimal(this.tbMoney.Text);
                row["ID"] = this.m_lID;
                row["BillNumber"] = this.m_strBillNumber;
                row["TotalPrice"] = this.m_dTotalPrice;
                row["ReturnMoney"] = this.m_dReturnMoney;
                row["RemainMoney"] = this.m_dRemainMoney;
                row["DocDate"] = this.m_dtDocDate;
                this.fParent.dtGCreditNote.AutoSizeColumns();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(strMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Add mode starts from zeros; edit mode normalizes whatever amount the caller put into
        /// tbMoney.
        /// </summary>
        private void fCNSupplierPayAddEdit_Load(object sender, EventArgs e)
        {
            if (this.iMode == 0)
            {
                this.Text = "Credit Note Add (เพิ่มข้อมูลการหักหนี้โดยใช้ใบลดหนี้)";
                decimal dMoney = 0M;
                this.lbCNMoney.Text = dMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                this.tbMoney.Text = dMoney.ToString(this.myClass.GetDecimalPlacesFormatString());
            }
            else if (this.iMode == 1)
            {
                this.Text = "Credit Note Edit (แก้ไขข้อมูลการหักหนี้โดยใช้ใบลดหนี้)";
                this.btOK.Text = "&OK (แก้ไข)";
                this.MakeTrueValue();
            }
            // Enabled last so that only user edits after loading recompute the remaining amount.
            this.m_bDoShowRemainPay = true;
        }

        private void fCNSupplierPayAddEdit_Shown(object sender, EventArgs e)
        {
            // In edit mode the note is already chosen, so focus goes straight to the amount.
            if (this.iMode == 1)
            {
                this.tbMoney.Focus();
            }
        }

        /// <summary>
        /// Builds the fixed-size layout and wires handlers; btCancel closes through its
        /// DialogResult, and tbMoney accepts at most 12 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.btSelectCNSupplier = new Button();
            this.label9 = new Label();
            this.lbID = new Label();
            this.lbBillNumber = new Label();
            this.label2 = new Label();
            this.lbDocDate = new Label();
            this.label3 = new Label();
            this.lbCNMoney = new Label();
            this.label5 = new Label();
            this.groupBox1 = new GroupBox();
            this.lbMoneyLeft = new Label();
            this.lbTotalRemainPay = new Label();
            this.label7 = new Label();
            this.tbMoney = new TextBox();
            this.lbRemainPay = new Label();
            this.label6 = new Label();
            this.label12 = new Label();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.lbMoneyUse = new Label();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.btSelectCNSupplier.BackColor = Color.PaleGreen;
            this.btSelectCNSupplier.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btSelectCNSupplier.Location = new Point(12, 12);
            this.btSelectCNSupplier.Name = "btSelectCNSupplier";
            this.btSelectCNSupplier.Size = new Size(0xdb, 0x20);
            this.btSelectCNSupplier.TabIndex = 0;
            this.btSelectCNSupplier.Text = "&Select Credit Note (เลือกใบลดหนี้)";
            this.btSelectCNSupplier.UseVisualStyleBackColor = false;
            this.btSelectCNSupplier.Click += new EventHandler(this.btSelectCNSupplier_Click);
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label9.Location = new Point(12, 0x2f);
            this.label9.Name = "label9";
            this.label9.Size = new Size(220, 0x16);
            this.label9.TabIndex = 1;
            this.label9.Text = "Credit Note Supplier ID";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            this.lbID.BackColor = Color.Transparent;
            this.lbID.BorderStyle = BorderStyle.FixedSingle;
            this.lbID.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbID.ForeColor = Color.Green;
            this.lbID.Location = new Point(0xee, 0x2f);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(0x81, 0x16);
            this.lbID.TabIndex = 2;
            this.lbID.Text = "0";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            this.lbBillNumber.BackColor = Color.Transparent;
            this.lbBillNumber.BorderStyle = BorderStyle.FixedSingle;
            this.lbBillNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbBillNumber.ForeColor = Color.Blue;
            this.lbBillNumber.Location = new Point(0xee, 70);
            this.lbBillNumber.Name = "lbBillNumber";
            this.lbBillNumber.Size = new Size(0x124, 0x16);
            this.lbBillNumber.TabIndex = 4;
            this.lbBillNumber.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.Location = new Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(220, 0x16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Invoice Number (เลขที่ใบกำกับใบลดหนี้)";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.lbDocDate.BackColor = Color.Transparent;
            this.lbDocDate.BorderStyle = BorderStyle.FixedSingle;
            this.lbDocDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbDocDate.ForeColor = Color.Blue;
            this.lbDocDate.Location = new Point(0xee, 0x5d);
            this.lbDocDate.Name = "lbDocDate";
            this.lbDocDate.Size = new Size(0xd3, 0x16);
            this.lbDocDate.TabIndex = 6;
            this.lbDocDate.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label3.Location = new Point(12, 0x5d);
            this.label3.Name = "label3";
            this.label3.Size = new Size(220, 0x16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Doc Date (วันที่เอกสารใบลดหนี้)";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.lbCNMoney.BackColor = Color.Transparent;
            this.lbCNMoney.BorderStyle = BorderStyle.FixedSingle;
            this.lbCNMoney.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbCNMoney.ForeColor = Color.Red;
            this.lbCNMoney.Location = new Point(0xee, 0x74);
            this.lbCNMoney.Name = "lbCNMoney";
            this.lbCNMoney.Size = new Size(0x81, 0x16);
            this.lbCNMoney.TabIndex = 8;
            this.lbCNMoney.Text = "0";
            this.lbCNMoney.TextAlign = ContentAlignment.MiddleRight;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label5.Location = new Point(12, 0x74);
            this.label5.Name = "label5";
            this.label5.Size = new Size(220, 0x16);
            this.label5.TabIndex = 7;
            this.label5.Text = "CN Money (จำนวนเงินที่ระบุในใบลดหนี้)";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            this.groupBox1.Controls.Add(this.lbMoneyLeft);
            this.groupBox1.Controls.Add(this.lbTotalRemainPay);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbMoney);
            this.groupBox1.Controls.Add(this.lbRemainPay);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.groupBox1.Location = new Point(12, 0x9e);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x28d, 140);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Pay ";
            this.lbMoneyLeft.BackColor = Color.Transparent;
            this.lbMoneyLeft.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbMoneyLeft.ForeColor = Color.Blue;
            this.lbMoneyLeft.Location = new Point(0x1be, 0x3e);
            this.lbMoneyLeft.Name = "lbMoneyLeft";
            this.lbMoneyLeft.Size = new Size(0xc9, 0x16);
            this.lbMoneyLeft.TabIndex = 4;
            this.lbMoneyLeft.Text = "Max (0)";
            this.lbMoneyLeft.TextAlign = ContentAlignment.MiddleLeft;
            this.lbTotalRemainPay.BackColor = Color.Transparent;
            this.lbTotalRemainPay.BorderStyle = BorderStyle.Fixed3D;
            this.lbTotalRemainPay.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.lbTotalRemainPay.ForeColor = Color.Red;
            this.lbTotalRemainPay.Location = new Point(0xe2, 0x12);
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            this.lbTotalRemainPay.Size = new Size(0xd6, 0x20);
            this.lbTotalRemainPay.TabIndex = 1;
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = ContentAlignment.MiddleRight;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label7.Location = new Point(0x1b, 0x35);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0xc1, 0x26);
            this.label7.TabIndex = 2;
            this.label7.Text = "&Money (จำนวนที่ใช้หักใบซื้อ)";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            this.tbMoney.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.tbMoney.ForeColor = Color.Red;
            this.tbMoney.Location = new Point(0xe2, 0x35);
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.Size = new Size(0xd6, 0x26);
            this.tbMoney.TabIndex = 3;
            this.tbMoney.Text = "0";
            this.tbMoney.TextAlign = HorizontalAlignment.Right;
            this.tbMoney.TextChanged += new EventHandler(this.tbMoney_TextChanged);
            this.tbMoney.Leave += new EventHandler(this.tbMoney_Leave);
            this.tbMoney.KeyPress += new KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Enter += new EventHandler(this.tbMoney_Enter);
            this.lbRemainPay.BackColor = Color.Transparent;
            this.lbRemainPay.BorderStyle = BorderStyle.Fixed3D;
            this.lbRemainPay.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.lbRemainPay.ForeColor = Color.Red;
            this.lbRemainPay.Location = new Point(0xe2, 0x5e);
            this.lbRemainPay.Name = "lbRemainPay";
            this.lbRemainPay.Size = new Size(0xd6, 0x20);
            this.lbRemainPay.TabIndex = 6;
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = ContentAlignment.MiddleRight;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(0x1b, 0x5e);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xc1, 0x20);
            this.label6.TabIndex = 5;
            this.label6.Text = "ยอดค้างชำระคงเหลือ";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.label12.ForeColor = SystemColors.ControlText;
            this.label12.Location = new Point(0x18, 0x12);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0xc4, 0x20);
            this.label12.TabIndex = 0;
            this.label12.Text = "รวมยอดค้างชำระ";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.BackColor = Color.LightSalmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Properties.Resources.Cancelsmall;
            this.btCancel.Location = new Point(0x22e, 0x137);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x6b, 0x20);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = Properties.Resources.OKsmall;
            this.btOK.Location = new Point(0x1b9, 0x137);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(110, 0x20);
            this.btOK.TabIndex = 11;
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.lbMoneyUse.BackColor = Color.Transparent;
            this.lbMoneyUse.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbMoneyUse.ForeColor = Color.Blue;
            this.lbMoneyUse.Location = new Point(0x175, 0x74);
            this.lbMoneyUse.Name = "lbMoneyUse";
            this.lbMoneyUse.Size = new Size(0xd8, 0x16);
            this.lbMoneyUse.TabIndex = 9;
            this.lbMoneyUse.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2a7, 0x162);
            base.Controls.Add(this.lbMoneyUse);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.lbCNMoney);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.lbDocDate);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lbBillNumber);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.lbID);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.btSelectCNSupplier);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(0x2b7, 392);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x2b7, 392);
            base.Name = "fCNSupplierPayAddEdit";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Credit Note Add (เพิ่มข้อมูลการหักหนี้โดยใช้ใบลดหนี้)";
            base.Load += new EventHandler(this.fCNSupplierPayAddEdit_Load);
            base.Shown += new EventHandler(this.fCNSupplierPayAddEdit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Single entry point for normalizing tbMoney before any value is read from it.
        /// </summary>
        private void MakeTrueValue()
        {
            this.tbMoneyLeave();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // This key code closes the form at once, and returning true stops further processing
            // of the key.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Does nothing until m_bDoShowRemainPay is set; it applies no caps, so the result can go
        /// negative while an entry exceeds the total.
        /// </summary>
        private void ShowRemainPay()
        {
            if (this.m_bDoShowRemainPay)
            {
                decimal dMoney;
                decimal dRemainPay;
                decimal dTotalRemainPay = Convert.ToDecimal(this.myClass.CutComma(this.lbTotalRemainPay.Text));
                try
                {
                    // Empty or partial text such as "." fails to convert and counts as zero, so
                    // the label shows the full outstanding amount.
                    dMoney = Convert.ToDecimal(this.tbMoney.Text);
                }
                catch
                {
                    dMoney = 0M;
                }
                dRemainPay = dTotalRemainPay - dMoney;
                this.lbRemainPay.Text = dRemainPay.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            }
        }
    }
}
