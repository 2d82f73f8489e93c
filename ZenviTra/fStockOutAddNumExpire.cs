/*
 * A modal dialog for entering how many units of one expiry date and lot to take out for the line
 * selected in the parent stock-out form's product grid. On load it fills the quantity box with the
 * smaller of the stock left for that expiry and the quantity still open on the line. On OK it
 * checks the entry in a fixed order, stopping at the first failure. If every check passes, it adds
 * the same row to both expiry data sets and asks the parent to refresh its expiry grid. The
 * quantity text is reformatted on leave and before OK, so it can be parsed.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The caller must set myClass, fPStockOut, both data sets, m_dtExpire, m_dMaxExpire and
    /// m_dNumStockExpire before showing the dialog. The Load handler and OK handler read them,
    /// along with the current rows of fPStockOut's product grid.
    /// </summary>
    public class fStockOutAddNumExpire : Form
    {
        private Button btCancel;
        private Button btOK;
        private IContainer components = null;
        public MyClass myClass;
        public System.Data.DataSet ExpireDataSet;
        public System.Data.DataSet ExpireShowDataSet;
        public fStockOut fPStockOut = null;
        public System.Data.DataSet SOutDDataSet;
        private Label label1;
        private Label label3;
        private Label label4;
        public long lLoginONumber = 0L;
        public System.Windows.Forms.Label lbExpireDate;
        public System.Windows.Forms.Label lbLotNumber;
        public System.Windows.Forms.Label lbNumStockExpire;
        public System.Windows.Forms.Label lbProductName;
        public System.DateTime m_dtExpire = DateTime.Now;
        /// <summary>
        /// The line's total quantity. Expiry quantities already entered for the same item are
        /// subtracted from it to get what is still open on the line.
        /// </summary>
        public decimal m_dMaxExpire = 0M;
        /// <summary>
        /// Stock held for this expiry date and lot. It caps a single entry and also the sum of all
        /// entries for this product, expiry and lot on the bill.
        /// </summary>
        public decimal m_dNumStockExpire = 0M;
        public System.Windows.Forms.TextBox tbNumber;

        public fStockOutAddNumExpire()
        {
            this.InitializeComponent();
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            this.btOKClick();
        }

        /// <summary>
        /// The checks run in this order: quantity above zero, no more than stock, no more than open
        /// on the line, whole number when the product disallows decimals, and bill total within
        /// stock. Each check runs only while bOK is still true.
        /// </summary>
        private void btOKClick()
        {
            bool bOK = true;
            string strMessage = "";
            decimal dNumber = 0M;
            decimal dNumEnteredInRow = 0M;
            decimal dNumOnBill = 0M;
            long item = 0L;
            long pn = 0L;
            bool bAllowDecimal = false;
            decimal dNumOpenInRow = 0M;
            DataRow row = null;
            decimal dNumCanAdd = 0M;
            // Normalises the box first. Text that does not parse becomes 0, so the conversion
            // below does not throw, and the first check then rejects it.
            this.MakeTrueValue();
            dNumber = Convert.ToDecimal(this.tbNumber.Text);
            if (bOK && (dNumber <= decimal.Zero))
            {
                bOK = false;
                strMessage = "กรุณาป้อนจำนวนก่อนกดปุ่ม OK !";
            }
            if (bOK && (dNumber > this.m_dNumStockExpire))
            {
                bOK = false;
                strMessage = "จำนวนที่ป้อนต้องไม่เกินจำนวนใน Stock\nในที่นี้คือต้องไม่เกิน " + this.m_dNumStockExpire.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            }
            if (bOK)
            {
                // Item, PN and the decimal flag come from the parent grid's current row. They are
                // kept for the insert step, so that row must not change while the dialog is open.
                item = Convert.ToInt32(this.fPStockOut.dtGProduct.GetRow(this.fPStockOut.dtGProduct.Row).Cells["Item"].Value);
                pn = Convert.ToInt32(this.fPStockOut.dtGProduct.GetRow(this.fPStockOut.dtGProduct.Row).Cells["PN"].Value);
                bAllowDecimal = Convert.ToBoolean(this.fPStockOut.dtGProduct.GetRow(this.fPStockOut.dtGProduct.Row).Cells["AllowDecimal"].Value);
                dNumEnteredInRow = this.fPStockOut.GetNumExpireInRowFromSOutDDataSet(item);
                // This is what is still open on this line. For example, a line quantity of 10
                // with 4 already entered leaves at most 6.
                dNumOpenInRow = this.m_dMaxExpire - dNumEnteredInRow;
                if (dNumber > dNumOpenInRow)
                {
                    bOK = false;
                    strMessage = "จำนวนวันหมดอายุที่ป้อน = " + dNumber.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนวันหมดอายุที่ป้อนไปแล้ว = " + dNumEnteredInRow.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนโอนในบรรทัดนี้ = " + this.m_dMaxExpire.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนที่ป้อน บวก จำนวนที่ป้อนไปแล้ว ต้องไม่เกิน จำนวนโอน !";
                }
            }
            if (bOK && !bAllowDecimal)
            {
                if (!this.myClass.IsInteger(dNumber))
                {
                    bOK = false;
                    strMessage = "สินค้า " + this.lbProductName.Text + " ไม่อนุญาตให้ใช้จำนวนทศนิยม\nกรุณาป้อนจำนวนที่เป็นจำนวนเต็มเท่านั้น";
                    this.tbNumber.Focus();
                    this.tbNumber.SelectAll();
                }
            }
            if (bOK)
            {
                // Counts every line of the bill, not just this item. Example: stock 10, 7 already
                // on the bill and 5 entered gives 12 > 10, so the message reports that only 3 can
                // be added.
                dNumOnBill = this.GetNumExpireByPNAndExpire(pn, this.m_dtExpire, this.lbLotNumber.Text);
                if ((dNumOnBill + dNumber) > this.m_dNumStockExpire)
                {
                    dNumCanAdd = this.m_dNumStockExpire - dNumOnBill;
                    bOK = false;
                    strMessage = "จำนวนวันหมดอายุที่ป้อน = " + dNumber.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนวันหมดอายุที่ป้อนไปแล้วในบิล = " + dNumOnBill.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนวันหมดอายุที่เหลือใน Stock = " + this.m_dNumStockExpire.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนที่ป้อน บวก จำนวนที่ป้อนไปแล้วในบิล ต้องไม่เกิน จำนวนที่มีอยู่ใน Stock !\nในที่นี้คือต้องไม่เกิน " + dNumCanAdd.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                }
            }
            if (bOK)
            {
                // The same values go into both data sets, one row each, so the two expiry tables
                // stay in step.
                row = this.ExpireDataSet.Tables["Expire"].NewRow();
                row["Item"] = item;
                row["PN"] = pn;
                row["Expire"] = this.m_dtExpire;
                row["LotNumber"] = this.lbLotNumber.Text;
                row["Number"] = dNumber;
                this.ExpireDataSet.Tables["Expire"].Rows.Add(row);
                row = this.ExpireShowDataSet.Tables["Expire"].NewRow();
                row["Item"] = item;
                row["PN"] = pn;
                row["Expire"] = this.m_dtExpire;
                row["LotNumber"] = this.lbLotNumber.Text;
                row["Number"] = dNumber;
                this.ExpireShowDataSet.Tables["Expire"].Rows.Add(row);
                this.fPStockOut.dtGExpire.AutoSizeColumns();
                this.fPStockOut.ShowExpire();
                // Setting DialogResult on a modal form closes it. The caller can test for OK to
                // know a row was added.
                this.DialogResult = DialogResult.OK;
            }
            // Only the message from the first failed check is shown. The dialog stays open so the
            // user can correct the entry.
            if (!bOK)
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>Quantity of one expiry date and lot already on the transfer (all lines).</summary>
        private decimal GetNumExpireByPNAndExpire(long pn, DateTime dtExpire, string strLot)
        {
            decimal d = 0M;
            // The filter selects by PN only. Expiry and lot are then matched in code, with
            // trailing spaces trimmed from the stored lot before comparing.
            foreach (DataRow r in this.ExpireDataSet.Tables["Expire"].Select("PN = " + pn))
            {
                if (Convert.ToDateTime(r["Expire"]) == dtExpire && Convert.ToString(r["LotNumber"]).TrimEnd() == strLot)
                {
                    d += Convert.ToDecimal(r["Number"]);
                }
            }
            return d;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fStockOutAddNumExpire_Load(object sender, System.EventArgs e)
        {
            long lItem = 0L;
            decimal dNumOpenInRow = 0M;
            this.lbExpireDate.Text = this.m_dtExpire.ToLongDateString();
            this.lbNumStockExpire.Text = "( Stock = " + this.m_dNumStockExpire.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " )";
            lItem = Convert.ToInt32(this.fPStockOut.dtGProduct.GetRow(this.fPStockOut.dtGProduct.Row).Cells["Item"].Value);
            dNumOpenInRow = this.m_dMaxExpire - this.fPStockOut.GetNumExpireInRowFromSOutDDataSet(lItem);
            // Prefills the smaller limit. Example: stock 8 and open 6 gives 6; stock 4 and open 6
            // gives 4.
            if (this.m_dNumStockExpire <= dNumOpenInRow)
            {
                this.tbNumber.Text = this.m_dNumStockExpire.ToString(this.myClass.GetDecimalPlacesFormatString());
            }
            else
            {
                this.tbNumber.Text = dNumOpenInRow.ToString(this.myClass.GetDecimalPlacesFormatString());
            }
        }

        /// <summary>
        /// The Close button's DialogResult of Cancel closes the modal dialog without adding
        /// anything. Equal minimum and maximum sizes fix the window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbExpireDate = new System.Windows.Forms.Label();
            this.lbNumStockExpire = new System.Windows.Forms.Label();
            this.lbLotNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.lbProductName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.lbProductName.BackColor = Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbProductName.ForeColor = Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(12, 9);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(0x1a8, 40);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(15, 0x74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xa7, 0x17);
            this.label1.TabIndex = 3;
            this.label1.Text = "&Number (จำนวน)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbNumber.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.tbNumber.ForeColor = Color.Red;
            this.tbNumber.Location = new System.Drawing.Point(0xbc, 0x73);
            this.tbNumber.MaxLength = 12;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(0x6c, 0x16);
            this.tbNumber.TabIndex = 4;
            this.tbNumber.Text = "0";
            this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(12, 0x3f);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 0x17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Expire Date (วันที่หมดอายุ)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(0xf1, 0xa6);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(0x59, 0x20);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(0x150, 0xa6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 0x20);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.lbExpireDate.BackColor = Color.Transparent;
            this.lbExpireDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExpireDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbExpireDate.ForeColor = SystemColors.WindowText;
            this.lbExpireDate.Location = new System.Drawing.Point(0xbc, 0x3f);
            this.lbExpireDate.Name = "lbExpireDate";
            this.lbExpireDate.Size = new System.Drawing.Size(0xf8, 0x17);
            this.lbExpireDate.TabIndex = 2;
            this.lbExpireDate.Text = "Expire Date";
            this.lbExpireDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNumStockExpire.BackColor = Color.Transparent;
            this.lbNumStockExpire.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumStockExpire.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbNumStockExpire.ForeColor = SystemColors.WindowText;
            this.lbNumStockExpire.Location = new System.Drawing.Point(0x12e, 0x73);
            this.lbNumStockExpire.Name = "lbNumStockExpire";
            this.lbNumStockExpire.Size = new System.Drawing.Size(0x86, 0x16);
            this.lbNumStockExpire.TabIndex = 5;
            this.lbNumStockExpire.Text = "( Stock = 0 )";
            this.lbNumStockExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLotNumber.BackColor = Color.Transparent;
            this.lbLotNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLotNumber.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbLotNumber.ForeColor = SystemColors.WindowText;
            this.lbLotNumber.Location = new System.Drawing.Point(0xbc, 0x59);
            this.lbLotNumber.Name = "lbLotNumber";
            this.lbLotNumber.Size = new System.Drawing.Size(0xf8, 0x17);
            this.lbLotNumber.TabIndex = 9;
            this.lbLotNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 0x59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(170, 0x17);
            this.label4.TabIndex = 8;
            this.label4.Text = "Lot Number";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.PaleGreen;
            base.ClientSize = new System.Drawing.Size(0x1c0, 210);
            base.Controls.Add(this.lbLotNumber);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.lbNumStockExpire);
            base.Controls.Add(this.lbExpireDate);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tbNumber);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.lbProductName);
            base.MaximizeBox = false;
            base.MaximumSize = new System.Drawing.Size(0x1d0, 0xf8);
            base.MinimizeBox = false;
            base.MinimumSize = new System.Drawing.Size(0x1d0, 0xf8);
            base.Name = "fStockOutAddNumExpire";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Out Add Num Expire";
            base.Load += new System.EventHandler(this.fStockOutAddNumExpire_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void MakeTrueValue()
        {
            this.tbNumberLeave();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // A WParam of 27 is the Escape key code. Escape closes the dialog and reports the key
            // as handled.
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbNumber_Enter(object sender, System.EventArgs e)
        {
            this.tbNumber.SelectAll();
        }

        private void tbNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // When CheckMoney rejects the character for the current text and selection, marking it
            // handled stops it from reaching the box.
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbNumber.Text, this.tbNumber.SelectionStart, this.tbNumber.SelectionLength))
            {
                e.Handled = true;
            }
            // Enter runs the same validation and insert as the OK button, so a failed check still
            // shows its message here.
            if (e.KeyChar == '\r')
            {
                this.btOKClick();
            }
        }

        private void tbNumber_Leave(object sender, System.EventArgs e)
        {
            this.tbNumberLeave();
        }

        private void tbNumberLeave()
        {
            decimal d = 0M;
            // Any text that cannot be converted becomes 0 rather than raising an error.
            try
            {
                d = Convert.ToDecimal(this.tbNumber.Text);
            }
            catch
            {
                d = 0M;
            }
            // Rewriting the text in the app's decimal format means later conversions in the Load
            // and OK paths see a consistent number.
            this.tbNumber.Text = d.ToString(this.myClass.GetDecimalPlacesFormatString());
        }
    }
}
