/*
 * Dialog that asks for an ALPA text value and returns it through the public tbALPA box. Keystrokes
 * are filtered by myClass.CheckString, and Enter or the OK button run OKClick, which accepts only
 * non-blank text, while Escape or Cancel close without an OK result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace ZenviTra
{
    public class fInputALPAString : Form
    {
        /// <summary>
        /// Must be assigned by the caller before the user types, since tbALPA_KeyPress calls
        /// CheckString on it for every keystroke.
        /// </summary>
        public MyClass myClass;
        private Label lbUseName;
        private Button btCancel;
        private Button btOK;
        public TextBox tbALPA;
        private System.ComponentModel.IContainer components = null;

        public fInputALPAString()
        {
            InitializeComponent();
        }

        private void fInputALPAString_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Escape is detected from the message's WParam and closes the form with no OK result;
        /// returning true stops further handling of that key.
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

        private void tbALPA_Enter(object sender, EventArgs e)
        {
            tbALPA.SelectAll();
        }

        private void tbALPA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A false result discards the keystroke, but the Enter test below runs regardless, so
            // Enter still submits.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                OKClick();
            }


        }


        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        private void OKClick()
        {
            // Trailing whitespace is trimmed and written back so the caller reads the trimmed
            // text; input of only spaces becomes empty and gets the warning instead of closing.
            tbALPA.Text = tbALPA.Text.TrimEnd();
            if (tbALPA.Text != "")
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("กรุณาป้อน ALPA ก่อนกดปุ่ม OK !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            tbALPA = new System.Windows.Forms.TextBox();
            lbUseName = new System.Windows.Forms.Label();
            btCancel = new System.Windows.Forms.Button();
            btOK = new System.Windows.Forms.Button();
            SuspendLayout();
            //
            // tbALPA
            //
            tbALPA.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            tbALPA.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            tbALPA.ForeColor = System.Drawing.Color.Blue;
            tbALPA.Location = new System.Drawing.Point(95, 22);
            tbALPA.MaxLength = 200;
            tbALPA.Name = "tbALPA";
            tbALPA.Size = new System.Drawing.Size(552, 22);
            tbALPA.TabIndex = 3;
            tbALPA.KeyPress += new KeyPressEventHandler(tbALPA_KeyPress);
            tbALPA.Enter += new EventHandler(tbALPA_Enter);
            //
            // lbUseName
            //
            lbUseName.BackColor = System.Drawing.Color.Transparent;
            lbUseName.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbUseName.ForeColor = System.Drawing.SystemColors.WindowText;
            lbUseName.Location = new System.Drawing.Point(18, 22);
            lbUseName.Name = "lbUseName";
            lbUseName.Size = new System.Drawing.Size(71, 21);
            lbUseName.TabIndex = 2;
            lbUseName.Text = "&ALPA";
            lbUseName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btCancel
            //
            btCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btCancel.BackColor = Color.Salmon;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            btCancel.Location = new System.Drawing.Point(546, 70);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(101, 32);
            btCancel.TabIndex = 9;
            btCancel.Text = "&Cancel";
            btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            btCancel.Click += new EventHandler(btCancel_Click);
            //
            // btOK
            //
            btOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btOK.BackColor = Color.Yellow;
            btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9.75, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            btOK.Location = new System.Drawing.Point(447, 70);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(93, 32);
            btOK.TabIndex = 8;
            btOK.Text = "&OK";
            btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new EventHandler(btOK_Click);
            //
            // fInputALPAString
            //
            AutoScaleDimensions = new System.Drawing.SizeF((float)6, (float)13);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Color.Pink;
            ClientSize = new System.Drawing.Size(682, 114);
            Controls.Add(btCancel);
            Controls.Add(btOK);
            Controls.Add(tbALPA);
            Controls.Add(lbUseName);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(698, 152);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(698, 152);
            Name = "fInputALPAString";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Input ALPA";
            Load += new EventHandler(fInputALPAString_Load);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
