/*
 * Shows a modal dialog for choosing a mobile package for a product serial number: iMode 0 selects
 * a package, any other value edits an existing choice along with its paid status. Before showing
 * it, the caller sets myClass, iMode, the saved ID and status, the label texts, and fills the rows
 * of PackageDataSet's "Package" table. Load binds that table to the package combo and, in edit
 * mode, applies the saved values. A permission check decides whether the paid status box stays
 * visible. OK succeeds only with a package selected; Cancel and Escape close the form.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class fSellPMTMPackageEdit : Form
    {
        private IContainer components = null;
        /// <summary>
        /// 0 means select mode; any other value means edit mode, both in Load and in the package
        /// box's Enter handling.
        /// </summary>
        public int iMode = 0;
        public Label lbProductName;
        private Label lbProductNamePre;
        /// <summary>
        /// In edit mode this value is used directly as the index into the two paid status items.
        /// </summary>
        public long m_lPaidStatus = 0L;
        /// <summary>
        /// Load casts this to int to match the Int32 ID column, so an ID outside the Int32 range
        /// cannot match.
        /// </summary>
        public long m_lPMTMPackageID = 0L;
        /// <summary>
        /// Holds the result of the access check made in Load; when false in edit mode, the paid
        /// status controls are hidden and disabled.
        /// </summary>
        private bool m_bCanEditPMTMPackageUse = false;
        public MyClass myClass;
        private Button btCancel;
        private Button btOK;
        public ComboBox cbPackage;
        public ComboBox cbPaidStatus;
        private Label label1;
        private Label label3;
        private Label lbPaidStatus;
        public Label lbSN;
        /// <summary>
        /// Holds the single "Package" table with ID and Name columns, which the package combo binds
        /// to.
        /// </summary>
        public DataSet PackageDataSet = new DataSet();

        public fSellPMTMPackageEdit()
        {
            this.InitializeComponent();
            // The table exists right after construction, so the caller can fill its rows before
            // Load binds them.
            this.InitialDataSet();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        private void btOKClick()
        {
            // An empty package list also blocks OK here.
            if (this.cbPackage.SelectedIndex < 0)
            {
                MessageBox.Show("กรุณาเลือกแพ็กเกจ ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cbPackage.Focus();
            }
            else
            {
                // Setting DialogResult closes a form shown modally; the caller then reads
                // cbPackage and cbPaidStatus.
                base.DialogResult = DialogResult.OK;
            }
        }

        private void cbPackage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter confirms only in select mode; in edit mode it just moves to the paid
                // status box.
                if (this.iMode == 0)
                {
                    this.btOKClick();
                }
                else if (this.cbPaidStatus.Enabled)
                {
                    this.cbPaidStatus.Focus();
                }
            }
        }

        /// <summary>
        /// Enter here only returns focus to the package box; it never confirms the dialog.
        /// </summary>
        private void cbPaidStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbPackage.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fSellPMTMPackageEdit_Load(object sender, EventArgs e)
        {
            // myClass must be assigned before the form is shown, or this line throws.
            this.m_bCanEditPMTMPackageUse = this.myClass.GetAccessLevelAllow("EditPMTMPackageUse");
            this.cbPackage.ValueMember = "ID";
            this.cbPackage.DisplayMember = "Name";
            this.cbPackage.DataSource = this.PackageDataSet.Tables["Package"];
            if (this.iMode == 0)
            {
                this.Text = "Mobile Package Select (เลือกแพ็กเกจที่ต้องการใช้)";
                if (this.cbPackage.Items.Count > 0)
                {
                    this.cbPackage.SelectedIndex = 0;
                }
                // Select mode always leaves the paid status at the first item, although it is
                // hidden.
                this.cbPaidStatus.SelectedIndex = 0;
                this.lbPaidStatus.Visible = false;
                this.cbPaidStatus.Visible = false;
            }
            else
            {
                this.Text = "Mobile Package Edit (แก้ไขแพ็กเกจที่ต้องการใช้)";
                if (this.cbPackage.Items.Count > 0)
                {
                    this.cbPackage.SelectedIndex = 0;
                    // SelectedIndex is set to 0 first, so a package is chosen before the saved ID
                    // is applied.
                    this.cbPackage.SelectedValue = (int)this.m_lPMTMPackageID;
                }
                // The stored status indexes the two items added in InitializeComponent, so it must
                // be 0 or 1; any other value throws.
                this.cbPaidStatus.SelectedIndex = (int)this.m_lPaidStatus;
                if (!this.m_bCanEditPMTMPackageUse)
                {
                    this.lbPaidStatus.Visible = false;
                    this.cbPaidStatus.Visible = false;
                    // Disabling also stops Enter in the package box from moving focus to this
                    // hidden box.
                    this.cbPaidStatus.Enabled = false;
                }
            }
        }

        private void InitialDataSet()
        {
            // The table and column names must match the strings Load uses for binding: "Package",
            // "ID" and "Name".
            DataTable table = new DataTable("Package");
            this.PackageDataSet.Tables.Add(table);
            DataColumn column = new DataColumn();
            // ID is Int32, which is why Load passes the saved package ID to SelectedValue as an
            // int.
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "ID";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "Name";
            table.Columns.Add(column);
        }

        /// <summary>
        /// The minimum and maximum sizes are equal, so the form cannot be resized. The paid status
        /// items are added at indexes 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbProductNamePre = new Label();
            this.lbProductName = new Label();
            this.label1 = new Label();
            this.lbSN = new Label();
            this.cbPackage = new ComboBox();
            this.label3 = new Label();
            this.cbPaidStatus = new ComboBox();
            this.lbPaidStatus = new Label();
            this.btOK = new Button();
            this.btCancel = new Button();
            base.SuspendLayout();
            this.lbProductNamePre.BackColor = Color.Transparent;
            this.lbProductNamePre.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbProductNamePre.ForeColor = SystemColors.ControlText;
            this.lbProductNamePre.Location = new Point(12, 9);
            this.lbProductNamePre.Name = "lbProductNamePre";
            this.lbProductNamePre.Size = new Size(0xed, 0x17);
            this.lbProductNamePre.TabIndex = 0;
            this.lbProductNamePre.Text = "Product Name (ชื่อสินค้า)";
            this.lbProductNamePre.TextAlign = ContentAlignment.MiddleRight;
            this.lbProductName.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.lbProductName.BackColor = Color.Transparent;
            this.lbProductName.BorderStyle = BorderStyle.FixedSingle;
            this.lbProductName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbProductName.ForeColor = Color.Blue;
            this.lbProductName.Location = new Point(0xff, 9);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new Size(0x225, 0x1a);
            this.lbProductName.TabIndex = 1;
            this.lbProductName.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(12, 0x27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xed, 0x17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Serial Number";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.lbSN.BackColor = Color.Transparent;
            this.lbSN.BorderStyle = BorderStyle.FixedSingle;
            this.lbSN.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbSN.ForeColor = Color.Blue;
            this.lbSN.Location = new Point(0xff, 40);
            this.lbSN.Name = "lbSN";
            this.lbSN.Size = new Size(0x10c, 0x1a);
            this.lbSN.TabIndex = 3;
            this.lbSN.TextAlign = ContentAlignment.MiddleLeft;
            this.cbPackage.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.cbPackage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPackage.DropDownWidth = 0x68;
            this.cbPackage.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPackage.ForeColor = Color.Brown;
            this.cbPackage.Location = new Point(0xff, 0x47);
            this.cbPackage.MaxDropDownItems = 10;
            this.cbPackage.MaxLength = 9;
            this.cbPackage.Name = "cbPackage";
            this.cbPackage.Size = new Size(0x225, 0x18);
            this.cbPackage.TabIndex = 5;
            this.cbPackage.KeyPress += new KeyPressEventHandler(this.cbPackage_KeyPress);
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label3.Location = new Point(20, 0x48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xe5, 0x17);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Package (แพ็กเกจ)";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.cbPaidStatus.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.cbPaidStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPaidStatus.DropDownWidth = 0x68;
            this.cbPaidStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPaidStatus.ForeColor = Color.Brown;
            this.cbPaidStatus.Items.AddRange(new object[] { "ยังไม่ได้รับเงิน", "ได้รับเงินแล้ว" });
            this.cbPaidStatus.Location = new Point(0xff, 0x63);
            this.cbPaidStatus.MaxDropDownItems = 10;
            this.cbPaidStatus.MaxLength = 9;
            this.cbPaidStatus.Name = "cbPaidStatus";
            this.cbPaidStatus.Size = new Size(0x10c, 0x18);
            this.cbPaidStatus.TabIndex = 7;
            this.cbPaidStatus.KeyPress += new KeyPressEventHandler(this.cbPaidStatus_KeyPress);
            this.lbPaidStatus.BackColor = Color.Transparent;
            this.lbPaidStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbPaidStatus.Location = new Point(12, 100);
            this.lbPaidStatus.Name = "lbPaidStatus";
            this.lbPaidStatus.Size = new Size(0xed, 0x17);
            this.lbPaidStatus.TabIndex = 6;
            this.lbPaidStatus.Text = "สถานะการรับเงินจากผู้ให้บริการเครือข่าย";
            this.lbPaidStatus.TextAlign = ContentAlignment.MiddleRight;
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = Properties.Resources.OKsmall;
            this.btOK.Location = new Point(0x259, 0x8e);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(0x5f, 0x20);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Properties.Resources.Cancelsmall;
            this.btCancel.Location = new Point(0x2be, 0x8e);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x66, 0x20);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Thistle;
            base.ClientSize = new Size(0x33b, 0xba);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.cbPaidStatus);
            base.Controls.Add(this.lbPaidStatus);
            base.Controls.Add(this.cbPackage);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lbSN);
            base.Controls.Add(this.lbProductNamePre);
            base.Controls.Add(this.lbProductName);
            base.MaximizeBox = false;
            base.MaximumSize = new Size(0x353, 0xe0);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x353, 0xe0);
            base.Name = "fSellPMTMPackageEdit";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mobile Package Select (เลือกแพ็กเกจที่ต้องการใช้)";
            base.Load += new EventHandler(this.fSellPMTMPackageEdit_Load);
            base.ResumeLayout(false);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x1b is the Escape key code, so Escape closes the form.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                this.Close();
                // Returning true marks the key as handled, so it is not processed further.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
