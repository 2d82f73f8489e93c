/*
 * Shows a change amount in large green text on black in a fixed-size dialog; callers set the
 * public label's text. When the print flag is set, the Shown handler hides OK, repaints, prints
 * the bill through the linked fSell form, then restores OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fChangeMoney : Form
    {
        private Label label12;
        private Button btOK;
        public Label lbChangeMoney;
        private Container components = null;
        public fSell fPSell = null;
        /// <summary>
        /// When true, fPSell must be set before showing.
        /// </summary>
        public bool m_bPrintSellBillWhenShowChangeMoney = false;

        public fChangeMoney()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbChangeMoney = new Label();
            this.label12 = new Label();
            this.btOK = new Button();
            this.SuspendLayout();
            this.lbChangeMoney.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.lbChangeMoney.BackColor = Color.Black;
            this.lbChangeMoney.BorderStyle = BorderStyle.FixedSingle;
            this.lbChangeMoney.Font = new Font("Microsoft Sans Serif", 110.25f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbChangeMoney.ForeColor = Color.LawnGreen;
            this.lbChangeMoney.Location = new Point(6, 0x48);
            this.lbChangeMoney.Name = "lbChangeMoney";
            this.lbChangeMoney.Size = new Size(0x35b, 170);
            this.lbChangeMoney.TabIndex = 1;
            this.lbChangeMoney.Text = "0";
            this.lbChangeMoney.TextAlign = ContentAlignment.MiddleCenter;
            this.label12.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("Microsoft Sans Serif", 33f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.label12.ForeColor = Color.Blue;
            this.label12.Location = new Point(8, 5);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x359, 0x40);
            this.label12.TabIndex = 0;
            this.label12.Text = "เงินทอน";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Font = new Font("Microsoft Sans Serif", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.btOK.Image = Properties.Resources.OKsmall;
            this.btOK.Location = new Point(0x2d8, 250);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(0x89, 0x4c);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            base.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.Bisque;
            base.ClientSize = new Size(0x367, 0x150);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.lbChangeMoney);
            base.Controls.Add(this.label12);
            base.MaximizeBox = false;
            base.MaximumSize = new Size(0x377, 0x176);
            base.MinimizeBox = false;
            base.MinimumSize = new Size(0x377, 0x176);
            base.Name = "fChangeMoney";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Money ( เงินทอน )";
            base.Load += new EventHandler(this.fChangeMoney_Load);
            base.Shown += new EventHandler(this.fChangeMoney_Shown);
            this.ResumeLayout(false);
        }

        private void fChangeMoney_Load(object sender, EventArgs e)
        {
        }

        private void fChangeMoney_Shown(object sender, EventArgs e)
        {
            if (this.m_bPrintSellBillWhenShowChangeMoney)
            {
                this.btOK.Visible = false;
                // Forces the button-less repaint before the print call runs on this thread.
                this.Refresh();
                this.fPSell.PrintSellBill();
                this.btOK.Visible = true;
            }
        }
    }
}
