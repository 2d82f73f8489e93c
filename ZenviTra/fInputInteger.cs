/*
 * Dialog that asks for a whole number and returns it in m_lNumber. Keystrokes pass through
 * myClass.CheckNumber, and tbNumberLeave rewrites the box to its parsed value whenever focus
 * leaves it or OK runs. OKClick parses that normalized text and sets DialogResult to OK, while
 * Cancel (the form's CancelButton) and Escape close without it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace ZenviTra
{
    public class fInputInteger : Form
    {
        public MyClass myClass;
        public TextBox tbNumber;

        public long lLoginONumber = 0;
        /// <summary>
        /// Result read by the caller after an OK result; it stays 0 until OKClick runs.
        /// </summary>
        public long m_lNumber = 0;
        private System.ComponentModel.IContainer components = null;
        public Label label5;
        private Button btCancel;
        private Button btOK;

        public fInputInteger()
        {
            InitializeComponent();
        }

        private void fInputInteger_Load(object sender, EventArgs e)
        {

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbNumber_Enter(object sender, EventArgs e)
        {
            tbNumber.SelectAll();
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                OKClick();
            }

        }

        private void tbNumber_Leave(object sender, EventArgs e)
        {
            tbNumberLeave();
        }

        /// <summary>
        /// Parses with Convert.ToInt32, so text that fails to parse or falls outside the Int32
        /// range becomes 0: "007" becomes "7", an empty box becomes "0", and "99999999999"
        /// overflows to "0".
        /// </summary>
        private void tbNumberLeave()
        {
            long integerNumber = 0;

            try
            {
                integerNumber = Convert.ToInt32(tbNumber.Text);
            }
            catch
            {
                integerNumber = 0;
            }
            tbNumber.Text = integerNumber.ToString();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        private void OKClick()
        {
            tbNumberLeave();
            // Cannot throw here, because tbNumberLeave has just left a valid Int32 string in the
            // box.
            m_lNumber = System.Convert.ToInt32(tbNumber.Text);
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tbNumber = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            btCancel = new System.Windows.Forms.Button();
            btOK = new System.Windows.Forms.Button();
            SuspendLayout();
            //
            // tbNumber
            //
            tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            tbNumber.ForeColor = System.Drawing.Color.Green;
            tbNumber.Location = new System.Drawing.Point(197, 9);
            tbNumber.MaxLength = 12;
            tbNumber.Name = "tbNumber";
            tbNumber.Size = new System.Drawing.Size(90, 26);
            tbNumber.TabIndex = 1;
            tbNumber.Text = "1";
            tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            tbNumber.Leave += new EventHandler(tbNumber_Leave);
            tbNumber.KeyPress += new KeyPressEventHandler(tbNumber_KeyPress);
            tbNumber.Enter += new EventHandler(tbNumber_Enter);
            //
            // label5
            //
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label5.ForeColor = System.Drawing.SystemColors.WindowText;
            label5.Location = new System.Drawing.Point(12, 11);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(179, 24);
            label5.TabIndex = 0;
            label5.Text = "&Input Integer (ป้อนจำนวนเต็ม)";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btCancel
            //
            btCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btCancel.BackColor = Color.Moccasin;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            btCancel.Location = new System.Drawing.Point(292, 54);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(104, 32);
            btCancel.TabIndex = 3;
            btCancel.Text = "&Cancel";
            btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            //
            // btOK
            //
            btOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btOK.BackColor = Color.LightGoldenrodYellow;
            btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            btOK.Location = new System.Drawing.Point(197, 54);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(90, 32);
            btOK.TabIndex = 2;
            btOK.Text = "&OK";
            btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new EventHandler(btOK_Click);
            //
            // fInputInteger
            //
            AutoScaleDimensions = new System.Drawing.SizeF((float)6, (float)13);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btCancel;
            ClientSize = new System.Drawing.Size(408, 98);
            Controls.Add(btCancel);
            Controls.Add(btOK);
            Controls.Add(tbNumber);
            Controls.Add(label5);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(424, 136);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(424, 136);
            Name = "fInputInteger";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Input Integer (ป้อนจำนวนเต็ม)";
            Load += new EventHandler(fInputInteger_Load);
            ResumeLayout(false);
            PerformLayout();

        }

    }
}
