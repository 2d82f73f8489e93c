/*
 * A modal text-editing dialog. OK sets DialogResult to OK, which closes a form shown with
 * ShowDialog. Cancel and Escape call Close instead, which gives such a form a DialogResult of
 * Cancel, so callers test for OK before reading the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Edits one ObjectText of the form language editor in a multiline box. The caller fills
    /// tbObjectText before ShowDialog and reads it back after OK; Cancel or Escape leave it unused.
    /// </summary>
    public class fFormLanguageEditObjectText : Form
    {
        public MyClass myClass;
        public TextBox tbObjectText;
        private Button btOK;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fFormLanguageEditObjectText()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is left to the multiline box, where it starts a new line.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                // Returning true marks Escape as handled, so the box and the buttons never receive
                // it.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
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
            tbObjectText = new TextBox();
            btOK = new Button();
            btCancel = new Button();
            SuspendLayout();
            tbObjectText.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            tbObjectText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            tbObjectText.ForeColor = Color.Blue;
            tbObjectText.Location = new Point(12, 12);
            tbObjectText.Multiline = true;
            tbObjectText.AcceptsReturn = true;
            tbObjectText.ScrollBars = ScrollBars.Vertical;
            tbObjectText.Name = "tbObjectText";
            tbObjectText.Size = new Size(548, 190);
            tbObjectText.TabIndex = 0;
            btOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btOK.BackColor = Color.Yellow;
            btOK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btOK.Image = Properties.Resources.OKsmall;
            btOK.Location = new Point(328, 212);
            btOK.Name = "btOK";
            btOK.Size = new Size(114, 32);
            btOK.TabIndex = 1;
            btOK.Text = "&OK";
            btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new EventHandler(btOK_Click);
            btCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btCancel.BackColor = Color.Salmon;
            btCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btCancel.Image = Properties.Resources.Cancelsmall;
            btCancel.Location = new Point(448, 212);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(112, 32);
            btCancel.TabIndex = 2;
            btCancel.Text = "&Cancel";
            btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            btCancel.Click += new EventHandler(btCancel_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Wheat;
            ClientSize = new Size(572, 256);
            Controls.Add(tbObjectText);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fFormLanguageEditObjectText";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Edit Object Text (แก้ไขข้อความ)";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
