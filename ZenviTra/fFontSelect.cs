/*
 * Modal dialog that lists every installed font family in a drop-down, and the caller reads the
 * choice from the public cbFonts. Load fills the list, OK closes with DialogResult.OK, and Cancel
 * or Escape close without it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fFontSelect : Form
    {
        public ComboBox cbFonts;
        private Label label10;
        private Button btCancel;
        private Button btOK;
        private System.ComponentModel.IContainer components = null;
        public fFontSelect()
        {
            InitializeComponent();
        }

        private void fFontSelect_Load(object sender, EventArgs e)
        {
            foreach (FontFamily font in FontFamily.Families)
            {
                cbFonts.Items.Add(font.Name);
            }
            if (cbFonts.Items.Count > 0)
            {
                // Index 0 is selected first. Assigning Text afterwards moves the selection to that
                // family name when it is listed.
                cbFonts.SelectedIndex = 0;
            }
            cbFonts.Text = "AngsanaUPC";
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

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Setting OK before Close separates this path from Escape and Cancel, which close
            // without it.
            DialogResult = DialogResult.OK;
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
            cbFonts = new ComboBox();
            label10 = new Label();
            btCancel = new Button();
            btOK = new Button();
            SuspendLayout();
            
            cbFonts.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFonts.DropDownWidth = 104;
            cbFonts.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            cbFonts.ForeColor = Color.Brown;
            cbFonts.Location = new Point(12, 29);
            cbFonts.MaxDropDownItems = 10;
            cbFonts.MaxLength = 9;
            cbFonts.Name = "cbFonts";
            cbFonts.Size = new Size(310, 24);
            cbFonts.TabIndex = 15;
            
            label10.BackColor = Color.Transparent;
            label10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            label10.Location = new Point(12, 9);
            label10.Name = "label10";
            label10.Size = new Size(310, 18);
            label10.TabIndex = 14;
            label10.Text = "Fonts Select (เลือกรูปแบบอักษร)";
            label10.TextAlign = ContentAlignment.BottomLeft;
            
            btCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btCancel.BackColor = Color.Salmon;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btCancel.Image = Properties.Resources.Cancelsmall;
            btCancel.Location = new Point(339, 65);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(114, 32);
            btCancel.TabIndex = 24;
            btCancel.Text = "&Cancel";
            btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            btCancel.Click += new EventHandler(btCancel_Click);
            
            btOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btOK.BackColor = Color.Yellow;
            btOK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btOK.Image = Properties.Resources.OKsmall;
            btOK.Location = new Point(339, 28);
            btOK.Name = "btOK";
            btOK.Size = new Size(114, 32);
            btOK.TabIndex = 23;
            btOK.Text = "&OK";
            btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new EventHandler(btOK_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(465, 109);
            Controls.Add(btCancel);
            Controls.Add(btOK);
            Controls.Add(cbFonts);
            Controls.Add(label10);
            MaximizeBox = false;
            MaximumSize = new Size(481, 147);
            MinimizeBox = false;
            MinimumSize = new Size(481, 147);
            Name = "fFontSelect";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Font Select (เลือกรูปแบบอักษร)";
            Load += new EventHandler(fFontSelect_Load);
            ResumeLayout(false);
        }
    }
}
