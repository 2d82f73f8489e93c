/*
 * Lists the product price groups from the database in a read-only grid and opens dialogs to add a
 * group, rename the current one, or set its prices. On load it queries ProductPrice joined twice
 * to Officer and fills ProductPriceDataSet. It then binds the grid, formats columns by data type,
 * sets captions and shows the row count; any failure shows the error and closes the form. Each
 * dialog gets this form as fParent plus lLoginONumber and myClass. Rename and Set Price take ID
 * and Name from the grid's current row. Escape closes the form, and Enter on the grid opens the
 * rename dialog.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class fProductPrice : Form
    {
        private Button btAdd;
        private Button btCancel;
        private Button btEdit;
        private Button btSetPrice;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private ContextMenuStrip ctMenuStrip;
        private IContainer components;
        public Janus.Windows.GridEX.GridEX dtG01;
        /// <summary>
        /// Set once on load from the access check; false disables the Copy menu item.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard;
        public MyClass myClass;
        /// <summary>
        /// Left at 0 unless the caller sets it; it is only passed on to the child dialogs.
        /// </summary>
        public long lLoginONumber;
        private Label label4;
        public Label lbNumberItems;
        /// <summary>
        /// Holds a single table named "ProductPrice", cleared and refilled on each load.
        /// </summary>
        public DataSet ProductPriceDataSet;
        private TextBox tbCopy;

        /// <summary>
        /// Field defaults are set before InitializeComponent builds the controls.
        /// </summary>
        public fProductPrice()
        {
            this.lLoginONumber = 0L;
            this.ProductPriceDataSet = new DataSet();
            this.m_bCanCopyGridDataToClipboard = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// Mode 0 opens the dialog without a name or ID; this method does nothing after ShowDialog
        /// returns.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            fProductPriceAddEdit edit = new fProductPriceAddEdit
            {
                fParent = this,
                iMode = 0,
                lLoginONumber = this.lLoginONumber,
                myClass = this.myClass
            };
            edit.ShowDialog();
        }

        /// <summary>
        /// Shares btEditClick with the Enter key handling in ProcessCmdKey.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e)
        {
            this.btEditClick();
        }

        private void btEditClick()
        {
            // RowCount only proves the grid has rows. The group used is the current row,
            // dtG01.Row.
            if (this.dtG01.RowCount > 0)
            {
                fProductPriceAddEdit edit = new fProductPriceAddEdit();
                long lID = 0L;
                string strName = "";
                // TrimEnd with an empty array trims trailing whitespace.
                strName = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["Name"].Value).TrimEnd();
                // The ID cell goes through Convert.ToInt32 and is then widened into the long lID.
                lID = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["ID"].Value);
                edit.fParent = this;
                // Mode 1 passes the current name and ID into the dialog; Add passes mode 0 with
                // neither.
                edit.iMode = 1;
                // Values are written straight into the dialog's own tbName and lbID controls
                // before it is shown. For example, ID 7 arrives as the text "7".
                edit.tbName.Text = strName;
                edit.lLoginONumber = this.lLoginONumber;
                edit.myClass = this.myClass;
                edit.lbID.Text = lID.ToString();
                edit.ShowDialog();
            }
            else
            {
                // The & is removed so the button caption shows without its mnemonic marker.
                MessageBox.Show("กรุณาเลือกกลุ่มราคาขาย ก่อนกดปุ่ม \"" + this.btEdit.Text.Replace("&", "") + "\"", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads the same ID and Name as rename, but passes them through the dialog's m_lID and
        /// m_strName fields and sets no mode.
        /// </summary>
        private void btSetPrice_Click(object sender, EventArgs e)
        {
            if (this.dtG01.RowCount > 0)
            {
                fProductPriceD ed = new fProductPriceD();
                long lID = 0L;
                string m_strName = "";
                lID = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["ID"].Value);
                m_strName = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["Name"].Value).TrimEnd();
                ed.fParent = this;
                ed.lLoginONumber = this.lLoginONumber;
                ed.myClass = this.myClass;
                ed.m_lID = lID;
                ed.m_strName = m_strName;
                ed.ShowDialog();
            }
            else
            {
                // Uses the same message as rename, naming this button's caption instead.
                MessageBox.Show("กรุณาเลือกกลุ่มราคาขาย ก่อนกดปุ่ม \"" + this.btSetPrice.Text.Replace("&", "") + "\"", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keys are the SQL aliases from the load query; ID and Status keep their column names as
        /// captions.
        /// </summary>
        private void ChangeColumnCaption()
        {
            this.dtG01.RootTable.Columns["Name"].Caption = "ชื่อกลุ่มราคาขาย";
            this.dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
            this.dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
            this.dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
            this.dtG01.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>
        /// Walks the DataSet's columns, not the grid's, and styles the grid column with the same
        /// name. Columns of any other type, such as the name strings, keep the grid's default
        /// format.
        /// </summary>
        private void ChangeGridFormat()
        {
            foreach (DataColumn column in this.ProductPriceDataSet.Tables["ProductPrice"].Columns)
            {
                Type dataType = column.DataType;
                // Integer columns use N0, so 12345 shows as "12,345", right-aligned.
                if (((dataType == Type.GetType("System.Int16")) || (dataType == Type.GetType("System.Int32"))) || (dataType == Type.GetType("System.Int64")))
                {
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.Decimal"))
                {
                    // The decimal pattern comes from myClass, so its decimal places follow that
                    // setting rather than a fixed value.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.DateTime"))
                {
                    // A full day, month name and year, with the 24-hour time in brackets, centred.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip text goes through the hidden tbCopy box to reach the clipboard. This
            // menu item is disabled at load when the access level does not allow copying.
            this.tbCopy.Text = this.dtG01.GetClipString();
            // SelectAll before Copy makes the whole clip string go to the clipboard, not just part
            // of it.
            this.tbCopy.SelectAll();
            this.tbCopy.Copy();
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // Clearing first keeps rows already selected from being added twice.
            this.dtG01.SelectedItems.Clear();
            // Adds row positions 0 to RowCount-1. With 3 rows, positions 0, 1 and 2 are added.
            for (int i = 0; i < this.dtG01.RowCount; i++)
            {
                this.dtG01.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fProductPrice_Load(object sender, EventArgs e)
        {
            // myClass must be set by the caller before the form loads, because this method uses it
            // immediately.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            // bOK and message record the first failure; once bOK is false, the later steps are
            // skipped.
            bool bOK = true;
            string message = "";
            this.Cursor = Cursors.WaitCursor;
            // The access check runs before connecting, so Copy stays disabled even when the load
            // fails.
            this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!this.m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled = false;
            }
            try
            {
                connection.Open();
            }
            catch (Exception exception)
            {
                bOK = false;
                message = exception.Message;
            }
            if (bOK)
            {
                // The aliases Name, COName and UOName must match the column keys used by
                // ChangeColumnCaption and the row lookups. The outer joins keep a group listed
                // when its officer is missing; the officer name is then null.
                command.CommandText = "SELECT ProductPrice.ID,RTRIM(ProductPrice.Name) AS 'Name',ProductPrice.Status,RTRIM(COff.Name) AS 'COName',ProductPrice.CTime,RTRIM(UOff.Name) AS 'UOName',ProductPrice.UTime FROM ProductPrice LEFT OUTER JOIN Officer COff ON ProductPrice.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON ProductPrice.UONumber = UOff.OfficerNumber ORDER BY ProductPrice.ID ASC";
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = command;
                    // Clearing first keeps a second load from appending duplicate rows.
                    this.ProductPriceDataSet.Clear();
                    // Fill creates the "ProductPrice" table on the first load and adds rows to it
                    // later.
                    adapter.Fill(this.ProductPriceDataSet, "ProductPrice");
                    adapter.Dispose();
                    // Binding and RetrieveStructure must come before formatting and captions,
                    // because the grid columns exist only after RetrieveStructure.
                    this.dtG01.SetDataBinding(this.ProductPriceDataSet, "ProductPrice");
                    this.dtG01.RetrieveStructure();
                    this.ChangeGridFormat();
                    this.HideGridColumn();
                    this.ChangeColumnCaption();
                    this.dtG01.AutoSizeColumns();
                    // The count comes from the DataSet table. Five rows show "5 รายการ".
                    this.lbNumberItems.Text = this.ProductPriceDataSet.Tables["ProductPrice"].Rows.Count + " รายการ";
                }
                catch (Exception exception)
                {
                    bOK = false;
                    message = exception.Message;
                }
            }
            // Reached on both the success and failure paths. On any failure the error is shown and
            // the form closes instead of showing an empty grid.
            connection.Close();
            this.Cursor = Cursors.Default;
            if (!bOK)
            {
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
            }
        }

        /// <summary>
        /// The body is empty, so no grid column is hidden and ID and Status stay visible.
        /// </summary>
        private void HideGridColumn()
        {
        }

        /// <summary>
        /// Builds and lays out all controls and wires every event handler, including Load. The grid
        /// is read-only with multiple selection, which Select All Rows relies on. btCancel has no
        /// Click handler; only its DialogResult is set to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new ContextMenuStrip(this.components);
            this.ctCopy = new ToolStripMenuItem();
            this.ctSelectAllRows = new ToolStripMenuItem();
            this.label4 = new Label();
            this.lbNumberItems = new Label();
            this.btSetPrice = new Button();
            this.btAdd = new Button();
            this.btCancel = new Button();
            this.btEdit = new Button();
            this.tbCopy = new TextBox();
            ((ISupportInitialize) this.dtG01).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            base.SuspendLayout();
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtG01.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            this.dtG01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtG01.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtG01.GroupRowFormatStyle.BackColor = Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new Point(12, 0x25);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new Size(0x2f5, 0x15f);
            this.dtG01.TabIndex = 2;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.ctMenuStrip.Items.AddRange(new ToolStripItem[] { this.ctCopy, this.ctSelectAllRows });
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new Size(0xac, 0x30);
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new Size(0xab, 0x16);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new EventHandler(this.ctCopy_Click);
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new Size(0xab, 0x16);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new EventHandler(this.ctSelectAllRows_Click);
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(12, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x125, 0x17);
            this.label4.TabIndex = 1;
            this.label4.Text = "&Product Group Price (กลุ่มราคาขายสินค้า)";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            this.lbNumberItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumberItems.BackColor = Color.Transparent;
            this.lbNumberItems.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lbNumberItems.ForeColor = SystemColors.WindowText;
            this.lbNumberItems.Location = new Point(0x2a9, 12);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new Size(0x58, 0x17);
            this.lbNumberItems.TabIndex = 0;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = ContentAlignment.BottomRight;
            this.btSetPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btSetPrice.BackColor = Color.Yellow;
            this.btSetPrice.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btSetPrice.Location = new Point(0x14d, 0x185);
            this.btSetPrice.Name = "btSetPrice";
            this.btSetPrice.Size = new Size(0xce, 0x20);
            this.btSetPrice.TabIndex = 6;
            this.btSetPrice.Text = "&Set Price (กำหนดราคาขายสินค้า)";
            this.btSetPrice.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btSetPrice.UseVisualStyleBackColor = false;
            this.btSetPrice.Click += new EventHandler(this.btSetPrice_Click);
            this.btAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btAdd.BackColor = Color.SkyBlue;
            this.btAdd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btAdd.Image = ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new Point(12, 0x185);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(0x81, 0x20);
            this.btAdd.TabIndex = 3;
            this.btAdd.Text = "&Add (เพิ่มกลุ่ม)";
            this.btAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new Point(0x29b, 0x1b3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x66, 0x20);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btEdit.BackColor = Color.Pink;
            this.btEdit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.btEdit.Image = ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new Point(0x90, 0x185);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new Size(0xba, 0x20);
            this.btEdit.TabIndex = 4;
            this.btEdit.Text = "&Edit Name (แก้ไขชื่อกลุ่ม)";
            this.btEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new EventHandler(this.btEdit_Click);
            this.tbCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new Point(0x2db, 2);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new Size(0x26, 20);
            this.tbCopy.TabIndex = 15;
            this.tbCopy.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Khaki;
            base.ClientSize = new Size(0x30d, 0x1df);
            base.Controls.Add(this.tbCopy);
            base.Controls.Add(this.btAdd);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btSetPrice);
            base.Controls.Add(this.lbNumberItems);
            base.Controls.Add(this.btEdit);
            base.Controls.Add(this.dtG01);
            base.Controls.Add(this.label4);
            base.Name = "fProductPrice";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Product Group Price (กลุ่มราคาขายสินค้า)";
            base.Load += new EventHandler(this.fProductPrice_Load);
            ((ISupportInitialize) this.dtG01).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam carries the virtual-key code here: 0x1B is Escape, which closes the form, and
            // 13 is Enter. Returning true stops the key from reaching the grid or other controls.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                return true;
            }
            // Enter opens the rename dialog only while the grid has focus, so Enter in other
            // controls keeps its normal behaviour.
            if ((msg.WParam.ToInt32() == 13) && this.dtG01.Focused)
            {
                this.btEditClick();
                return true;
            }
            // Any other key, including Enter when the grid lacks focus, gets the form's normal
            // handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
