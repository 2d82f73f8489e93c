/*
 * Modal, fixed-size dialog offering a two-item loan-status drop-down; the caller reads
 * cbLoanStatus once it returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fLoanEdit : Form
    {
        /// <summary>
        /// Public so code outside the form can set and read the choice; DropDownList style allows
        /// only the two listed items.
        /// </summary>
        public ComboBox cbLoanStatus;
        private Label label8;
        private Button btCancel;
        private Button btOK;
        private IContainer components = null;

        public fLoanEdit()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Cancel needs no handler because btCancel.DialogResult closes the dialog by itself.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbLoanStatus = new ComboBox();
            this.label8 = new Label();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.SuspendLayout();
            this.cbLoanStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLoanStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.cbLoanStatus.ForeColor = Color.Brown;
            this.cbLoanStatus.FormattingEnabled = true;
            this.cbLoanStatus.Items.AddRange(new object[] {
            "ยังไม่ได้เงิน",
            "ได้รับเงินแล้ว"});
            this.cbLoanStatus.Location = new Point(217, 12);
            this.cbLoanStatus.Name = "cbLoanStatus";
            this.cbLoanStatus.Size = new Size(181, 24);
            this.cbLoanStatus.TabIndex = 1;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label8.Location = new Point(16, 12);
            this.label8.Name = "label8";
            this.label8.Size = new Size(195, 23);
            this.label8.TabIndex = 0;
            this.label8.Text = "Loan &Status (สถานะ เงินผ่อน)";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new Point(404, 87);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(98, 32);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new Point(296, 87);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(102, 32);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(514, 131);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbLoanStatus);
            this.Controls.Add(this.label8);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(530, 169);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(530, 169);
            this.Name = "fLoanEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Loan Edit (แก้ไขสถานะเงินผ่อน)";
            this.ResumeLayout(false);
        }
    }
}
