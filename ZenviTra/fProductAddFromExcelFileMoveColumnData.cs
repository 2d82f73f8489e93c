/*
 * A modal Windows Forms dialog with two drop-down lists, each filled at load with one entry per
 * data column. OK or Enter checks the two picks and turns them into column numbers. Escape or
 * Cancel closes it without setting DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Asks which sheet column's text moves to the end of which other column, for the Excel import
    /// forms. Set myClass and m_iMaxColumn (the number of data columns) before ShowDialog; after
    /// OK, m_iColumnSource and m_iColumnDestination hold the chosen columns, numbered from 1 like
    /// the sheet table's columns "1" to "n".
    /// </summary>
    public class fProductAddFromExcelFileMoveColumnData : Form
    {
        public MyClass myClass;
        /// <summary>
        /// If this is left at 0, both lists stay empty and OK can only show the missing-selection
        /// error.
        /// </summary>
        public int m_iMaxColumn = 0;
        public int m_iColumnSource = 0;
        public int m_iColumnDestination = 0;

        private Label lbColumnSource;
        public ComboBox cbColumnSource;
        private Label lbColumnDestination;
        public ComboBox cbColumnDestination;
        private Button btOK;
        private Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fProductAddFromExcelFileMoveColumnData()
        {
            InitializeComponent();
        }

        private void fProductAddFromExcelFileMoveColumnData_Load(object sender, EventArgs e)
        {
            // Item index i stands for sheet column i + 1.
            for (int i = 1; i <= m_iMaxColumn; i++)
            {
                cbColumnSource.Items.Add("Column " + i.ToString());
                cbColumnDestination.Items.Add("Column " + i.ToString());
            }
        }

        /// <summary>
        /// The check reads the key code in WParam rather than keyData, so Escape closes the dialog
        /// even with a modifier held. Returning true stops any further handling of that key.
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

        /// <summary>
        /// Enter moves on to the destination list, so both picks and the confirmation can be made
        /// from the keyboard.
        /// </summary>
        private void cbColumnSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbColumnDestination.Focus();
            }
        }

        private void cbColumnDestination_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOKClick();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        /// <summary>
        /// The button and the Enter key both use this method. Example: source index 0 and
        /// destination index 2 give m_iColumnSource 1 and m_iColumnDestination 3. Setting
        /// DialogResult closes the modal dialog, while either error message leaves it open.
        /// </summary>
        private void btOKClick()
        {
            if ((cbColumnSource.SelectedIndex < 0) || (cbColumnDestination.SelectedIndex < 0))
            {
                MessageBox.Show("กรุณาเลือก Column ก่อนกดปุ่ม OK!", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (cbColumnSource.SelectedIndex == cbColumnDestination.SelectedIndex)
            {
                MessageBox.Show("กรุณาเลือก Column ปลายทางที่ไม่ใช่ Column ต้นทาง!", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbColumnDestination.Focus();
            }
            else
            {
                m_iColumnSource = cbColumnSource.SelectedIndex + 1;
                m_iColumnDestination = cbColumnDestination.SelectedIndex + 1;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Closing a modal form sets DialogResult to Cancel, and the column fields keep their
        /// earlier values.
        /// </summary>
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
            lbColumnSource = new Label();
            cbColumnSource = new ComboBox();
            lbColumnDestination = new Label();
            cbColumnDestination = new ComboBox();
            btOK = new Button();
            btCancel = new Button();
            SuspendLayout();
            lbColumnSource.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            lbColumnSource.Location = new Point(12, 14);
            lbColumnSource.Name = "lbColumnSource";
            lbColumnSource.Size = new Size(250, 23);
            lbColumnSource.TabIndex = 0;
            lbColumnSource.Text = "ย้ายข้อความจาก Column";
            lbColumnSource.TextAlign = ContentAlignment.MiddleRight;
            cbColumnSource.DropDownStyle = ComboBoxStyle.DropDownList;
            cbColumnSource.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            cbColumnSource.ForeColor = Color.Brown;
            cbColumnSource.Location = new Point(268, 14);
            cbColumnSource.Name = "cbColumnSource";
            cbColumnSource.Size = new Size(150, 24);
            cbColumnSource.TabIndex = 1;
            cbColumnSource.KeyPress += new KeyPressEventHandler(cbColumnSource_KeyPress);
            lbColumnDestination.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            lbColumnDestination.Location = new Point(12, 46);
            lbColumnDestination.Name = "lbColumnDestination";
            lbColumnDestination.Size = new Size(250, 23);
            lbColumnDestination.TabIndex = 2;
            lbColumnDestination.Text = "ไปต่อท้ายข้อความใน Column";
            lbColumnDestination.TextAlign = ContentAlignment.MiddleRight;
            cbColumnDestination.DropDownStyle = ComboBoxStyle.DropDownList;
            cbColumnDestination.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            cbColumnDestination.ForeColor = Color.Brown;
            cbColumnDestination.Location = new Point(268, 46);
            cbColumnDestination.Name = "cbColumnDestination";
            cbColumnDestination.Size = new Size(150, 24);
            cbColumnDestination.TabIndex = 3;
            cbColumnDestination.KeyPress += new KeyPressEventHandler(cbColumnDestination_KeyPress);
            btOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btOK.BackColor = Color.Yellow;
            btOK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btOK.Image = Properties.Resources.OKsmall;
            btOK.Location = new Point(186, 86);
            btOK.Name = "btOK";
            btOK.Size = new Size(114, 32);
            btOK.TabIndex = 4;
            btOK.Text = "&OK";
            btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new EventHandler(btOK_Click);
            btCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btCancel.BackColor = Color.Salmon;
            btCancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            btCancel.Image = Properties.Resources.Cancelsmall;
            btCancel.Location = new Point(306, 86);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(112, 32);
            btCancel.TabIndex = 5;
            btCancel.Text = "&Cancel";
            btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            btCancel.Click += new EventHandler(btCancel_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Wheat;
            ClientSize = new Size(430, 130);
            Controls.Add(lbColumnSource);
            Controls.Add(cbColumnSource);
            Controls.Add(lbColumnDestination);
            Controls.Add(cbColumnDestination);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fProductAddFromExcelFileMoveColumnData";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Move Text to Other Column (ย้ายข้อความไปต่อท้ายอีก Column)";
            Load += new EventHandler(fProductAddFromExcelFileMoveColumnData_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
