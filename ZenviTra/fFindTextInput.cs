/*
 * Modal dialog that collects a non-empty search string, which the caller reads from tbFindText.
 * Each keystroke is checked by myClass.CheckString. Enter and the OK button both go through
 * btOKClick, which trims the text and sets DialogResult.OK only when the text is not empty. Escape
 * and Cancel close the form without setting OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fFindTextInput : Form
    {
        /// <summary>
        /// The caller must assign this before the user types, because every KeyPress calls
        /// CheckString on it.
        /// </summary>
        public MyClass myClass;
        private Button btCancel;
        private Button btOK;
        public TextBox tbFindText;
        public Label lbFindText;
        private System.ComponentModel.IContainer components = null;

        public fFindTextInput()
        {
            InitializeComponent();
        }

        private void fFindTextInput_Load(object sender, EventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam is compared with Escape for any command-key message. Returning true stops
            // further key handling, and closing without setting OK leaves the Cancel result.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbFindText_Enter(object sender, EventArgs e)
        {
            tbFindText.SelectAll();
        }

        private void tbFindText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A false result swallows the character. Enter is tested separately afterwards, so it
            // still triggers OK even when rejected here.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                btOKClick();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        private void MakeTrueValue()
        {
            // Only trailing whitespace is removed: "  abc " becomes "  abc", and an entry of only
            // spaces becomes empty and is refused below.
            tbFindText.Text = tbFindText.Text.TrimEnd();
        }
        private void btOKClick()
        {
            MakeTrueValue();
            if (tbFindText.Text == "")
            {
                MessageBox.Show("Please Input Find Text !", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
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
            btCancel = new Button();
            btOK = new Button();
            lbFindText = new Label();
            tbFindText = new TextBox();
            SuspendLayout();
            btCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btCancel.BackColor = Color.Salmon;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btCancel.Image = Properties.Resources.Cancelsmall;
            btCancel.Location = new Point(448, 61);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(112, 32);
            btCancel.TabIndex = 3;
            btCancel.Text = "&Cancel";
            btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            btCancel.Click += new EventHandler(btCancel_Click);
            btOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btOK.BackColor = Color.Yellow;
            btOK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btOK.Image = Properties.Resources.OKsmall;
            btOK.Location = new Point(328, 61);
            btOK.Name = "btOK";
            btOK.Size = new Size(114, 32);
            btOK.TabIndex = 2;
            btOK.Text = "&OK (Find)";
            btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new EventHandler(btOK_Click);
            lbFindText.BackColor = Color.Transparent;
            lbFindText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            lbFindText.ForeColor = Color.Black;
            lbFindText.Location = new Point(12, 13);
            lbFindText.Name = "lbFindText";
            lbFindText.Size = new Size(207, 23);
            lbFindText.TabIndex = 0;
            lbFindText.Text = "Input Text To &Find";
            lbFindText.TextAlign = ContentAlignment.MiddleRight;
            
            tbFindText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            tbFindText.ForeColor = Color.Blue;
            tbFindText.Location = new Point(225, 14);
            tbFindText.MaxLength = 200;
            tbFindText.Name = "tbFindText";
            tbFindText.Size = new Size(335, 22);
            tbFindText.TabIndex = 1;
            tbFindText.KeyPress += tbFindText_KeyPress;
            tbFindText.Enter += tbFindText_Enter;
            
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Wheat;
            ClientSize = new Size(572, 105);
            Controls.Add(btCancel);
            Controls.Add(btOK);
            Controls.Add(lbFindText);
            Controls.Add(tbFindText);
            MaximizeBox = false;
            MaximumSize = new Size(588, 143);
            MinimizeBox = false;
            MinimumSize = new Size(588, 143);
            Name = "fFindTextInput";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Find Text";
            Load += new EventHandler(fFindTextInput_Load);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
