/*
 * Inserts or updates one row of the Category table and copies the result into the parent form's
 * Category data table. On Load the dialog looks up the officer's name and, when adding, shows the
 * next ID from MAX(ID). OK, or Enter while adding, leads to InsertData or EditData. Each of these
 * opens its own connection, runs one SQL command in a transaction and commits only if the command
 * did not throw. Only after the commit does it write the matching DataRow in
 * fParent.CategoryDataSet. Adding keeps the dialog open for the next entry, while editing closes
 * it after either outcome.
 */
namespace ZenviTra
{
    using ZenviTra.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Add/edit dialog for one Category row. The caller sets iMode, myClass, fParent and
    /// lLoginONumber before showing it. In edit mode the caller also sets lbID to the row's ID and
    /// fills the name and status fields.
    /// </summary>
    public class fCategoryAddEdit : Form
    {
        private Button btCancel;
        private Button btOK;
        public CheckBox cbStatus;
        /// <summary>
        /// Designer container, disposed in Dispose. InitializeComponent never assigns it, so it
        /// stays null here.
        /// </summary>
        private IContainer components = null;
        public int iMode;
        /// <summary>
        /// Holds the category ID as text. EditData pastes it into the WHERE clause, and InsertData
        /// pastes it into the VALUES list and parses it back with Convert.ToInt32 for the grid row.
        /// </summary>
        public Label lbID;
        private Label lbStatus;
        /// <summary>
        /// Officer number written into CONumber and UONumber, both in SQL and in the grid. It stays
        /// 0 unless the caller sets it.
        /// </summary>
        public long lLoginONumber = 0L;
        public MyClass myClass;
        /// <summary>
        /// Parent list form whose CategoryDataSet, dtGCategory and lbNumberItems are changed after
        /// a commit. It must be set before any save.
        /// </summary>
        public fCategory fParent;
        /// <summary>
        /// Empty until Load calls GetOfficerName. It is then copied into the Create Officer and
        /// Update Officer grid columns.
        /// </summary>
        private string strLoginOName = "";
        public TextBox tbName;
        private Label label1;
        private Label label2;

        public fCategoryAddEdit()
        {
            this.InitializeComponent();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult gives the caller Cancel.
            // InsertData never sets OK, so after adding rows the caller still receives Cancel.
            base.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // 0 adds and 1 edits. Any other value makes OK do nothing.
            if (this.iMode == 0)
            {
                this.InsertData();
            }
            else if (this.iMode == 1)
            {
                this.EditData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on the Dispose() path, not from the
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Updates the Category row whose ID is in lbID, then changes the parent grid's current row
        /// to match.
        /// </summary>
        private void EditData()
        {
            // An empty name is rejected before any connection is opened.
            if (this.tbName.Text != "")
            {
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                SqlTransaction transaction = null;
                System.Data.DataRow row = null;
                // Starts true and is cleared only by the catch, which decides between commit and
                // dispose.
                bool bSuccess = true;
                // Server time is used so the grid row shows the same clock that GetDate() writes
                // into the table.
                DateTime now = this.myClass.GetServerDateTime();
                string message = "";
                base.Cursor = Cursors.WaitCursor;
                // Open and BeginTransaction sit outside the try, so an exception from them leaves
                // the method with the wait cursor still set.
                connection.Open();
                transaction = connection.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    // The statement is built in pieces, and every SET part ends with a comma
                    // except UTime. For example, ID 3, officer 5 and a checked box give "UPDATE
                    // Category SET Name=@Name,Status=1,UONumber=5,UTime=GetDate() WHERE ID=3".
                    command.CommandText = "UPDATE Category SET Name=@Name,";
                    command.Parameters.AddWithValue("@Name", this.tbName.Text.TrimEnd());
                    // A checked box means the category is no longer used and stores 1. Unchecked
                    // stores NULL, not 0.
                    if (this.cbStatus.Checked)
                    {
                        command.CommandText = command.CommandText + "Status=1,";
                    }
                    else
                    {
                        command.CommandText = command.CommandText + "Status=NULL,";
                    }
                    // The officer number goes into the SQL as decimal text, not as a parameter.
                    command.CommandText = command.CommandText + "UONumber=" + this.lLoginONumber.ToString() + ",";
                    command.CommandText = command.CommandText + "UTime=GetDate()";
                    // The ID comes from the label text, so lbID must hold the edited category's
                    // ID.
                    command.CommandText = command.CommandText + " WHERE ID=" + this.lbID.Text;
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    bSuccess = false;
                    message = exception.Message;
                }
                if (bSuccess)
                {
                    // Commit depends only on the absence of an exception, so an UPDATE that
                    // matched no row still counts as success.
                    transaction.Commit();
                    transaction = null;
                    // The grid's current row index is used as the row's position in the Category
                    // table. The two must line up, or a different row gets updated.
                    row = this.fParent.CategoryDataSet.Tables["Category"].Rows[this.fParent.dtGCategory.GetRow(this.fParent.dtGCategory.Row).RowIndex];
                    // The grid gets the untrimmed text, while the database got the TrimEnd value.
                    row["Name"] = this.tbName.Text;
                    row["UONumber"] = this.lLoginONumber;
                    row["Update Officer"] = this.strLoginOName;
                    row["Update Time"] = now;
                    if (this.cbStatus.Checked)
                    {
                        row["Status"] = 1;
                    }
                    else
                    {
                        row["Status"] = DBNull.Value;
                    }
                    // Column widths are recalculated because the new name may be longer or
                    // shorter.
                    this.fParent.dtGCategory.AutoSizeColumns();
                    MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Disposing a transaction that was never committed rolls it back.
                    if (transaction != null)
                    {
                        transaction.Dispose();
                        transaction = null;
                    }
                    MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // These steps run after both success and failure, so the dialog closes and reports
                // OK either way.
                connection.Close();
                base.Cursor = Cursors.Default;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                MessageBox.Show("กรุณาป้อนชื่อประเภทสินค้าก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The dialog stays open and focus goes back to the name box so the user can type a
                // name.
                this.tbName.Focus();
            }
        }

        private void fCategoryAddEdit_Load(object sender, EventArgs e)
        {
            // The officer name is looked up once here and copied into the grid's officer columns
            // after each save.
            this.strLoginOName = this.myClass.GetOfficerName(this.lLoginONumber);
            // Any mode other than 0 gets the edit title and button text, though btOK_Click ignores
            // modes other than 0 and 1.
            if (this.iMode == 0)
            {
                // New rows get no Status, so the checkbox is hidden when adding.
                this.lbID.Text = this.GetThisID().ToString();
                this.cbStatus.Visible = false;
                this.lbStatus.Visible = false;
                this.Text = "Add Category (เพิ่มประเภทสินค้า)";
                this.btOK.Text = "&OK (เพิ่ม)";
            }
            else
            {
                this.Text = "Edit Category (แก้ไขประเภทสินค้า)";
                this.btOK.Text = "&OK (แก้ไข)";
            }
        }

        private int GetThisID()
        {
            // If the table has no rows, MAX(ID) returns NULL and the first ID is 1. For example, a
            // maximum of 7 gives 8.
            int iID = 1;
            // This uses its own connection, so the read is outside any insert transaction.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            command.CommandText = "SELECT MAX(ID) FROM Category";
            // The aggregate returns a single row, so the loop body runs once.
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                if (!reader.IsDBNull(0))
                {
                    // GetInt32 throws if the ID column is not an int.
                    iID = 1 + reader.GetInt32(0);
                }
            }
            reader.Close();
            connection.Close();
            return iID;
        }

        /// <summary>
        /// Creates the controls and sets their layout. It also wires the Click, Enter, KeyPress and
        /// Load handlers. Equal minimum and maximum sizes keep the dialog from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbStatus = new Label();
            this.cbStatus = new CheckBox();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.lbID = new Label();
            this.label2 = new Label();
            this.tbName = new TextBox();
            this.label1 = new Label();
            base.SuspendLayout();
            this.lbStatus.BackColor = Color.Transparent;
            this.lbStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbStatus.ForeColor = SystemColors.ControlText;
            this.lbStatus.Location = new Point(13, 0x4a);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(210, 0x17);
            this.lbStatus.TabIndex = 12;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = ContentAlignment.MiddleRight;
            this.cbStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbStatus.Location = new Point(0xe5, 70);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new Size(0xb8, 0x20);
            this.cbStatus.TabIndex = 13;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Resources.Cancelsmall;
            this.btCancel.Location = new Point(0x285, 0x71);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x67, 0x20);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = Resources.OKsmall;
            this.btOK.Location = new Point(530, 0x71);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(0x6d, 0x20);
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.lbID.BorderStyle = BorderStyle.Fixed3D;
            this.lbID.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbID.ForeColor = Color.Green;
            this.lbID.Location = new Point(0xe5, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(0x68, 0x17);
            this.lbID.TabIndex = 9;
            this.lbID.Text = "1";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(13, 0x2c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(210, 0x17);
            this.label2.TabIndex = 10;
            this.label2.Text = "* &Name (ชื่อประเภทสินค้า)";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.tbName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbName.ForeColor = Color.Blue;
            this.tbName.Location = new Point(0xe5, 0x29);
            this.tbName.MaxLength = 0x63;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(0x207, 0x1a);
            this.tbName.TabIndex = 11;
            this.tbName.Enter += new EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new KeyPressEventHandler(this.tbName_KeyPress);
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(210, 0x17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Category &ID (รหัสประเภทสินค้า)";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LemonChiffon;
            base.ClientSize = new Size(760, 0x9c);
            base.Controls.Add(this.lbStatus);
            base.Controls.Add(this.cbStatus);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.lbID);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tbName);
            base.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(0x308, 0xc3);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(0x308, 0xc3);
            base.Name = "fCategoryAddEdit";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CategoryAddEdit";
            base.Load += new EventHandler(this.fCategoryAddEdit_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Inserts a new category with a fresh ID and adds the matching row to the parent grid. The
        /// dialog is then cleared for the next entry.
        /// </summary>
        private void InsertData()
        {
            if (this.tbName.Text != "")
            {
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                SqlTransaction transaction = null;
                DateTime now = DateTime.Now;
                System.Data.DataRow row = null;
                string message = "";
                bool bSuccess = true;
                // Server time is read once before the insert and used for both Create Time and
                // Update Time in the grid. The database row gets GetDate() when the INSERT runs.
                DateTime dtServerDateTime = this.myClass.GetServerDateTime();
                base.Cursor = Cursors.WaitCursor;
                connection.Open();
                transaction = connection.BeginTransaction();
                command.Transaction = transaction;
                // The ID is read again just before the insert, replacing the number shown when the
                // dialog loaded.
                this.lbID.Text = this.GetThisID().ToString();
                try
                {
                    // With a maximum ID of 7 and officer 5, the finished text is "INSERT INTO
                    // Category(ID,Name,CONumber,UONumber,CTime,UTime)
                    // Values(8,@Name,5,5,GetDate(),GetDate() )".
                    command.CommandText = "INSERT INTO Category(";
                    command.CommandText = command.CommandText + "ID,";
                    command.CommandText = command.CommandText + "Name,";
                    command.CommandText = command.CommandText + "CONumber,";
                    command.CommandText = command.CommandText + "UONumber,";
                    command.CommandText = command.CommandText + "CTime,";
                    command.CommandText = command.CommandText + "UTime";
                    command.CommandText = command.CommandText + ") Values(";
                    command.CommandText = command.CommandText + this.lbID.Text + ",";
                    command.CommandText = command.CommandText + "@Name,";
                    // Trailing whitespace is removed from the stored name. An empty char array
                    // trims whitespace.
                    command.Parameters.AddWithValue("@Name", this.tbName.Text.TrimEnd());
                    // The same officer number fills both the creator and the updater columns.
                    command.CommandText = command.CommandText + this.lLoginONumber.ToString() + ",";
                    command.CommandText = command.CommandText + this.lLoginONumber.ToString() + ",";
                    command.CommandText = command.CommandText + "GetDate(),";
                    command.CommandText = command.CommandText + "GetDate()";
                    command.CommandText = command.CommandText + " )";
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    bSuccess = false;
                    message = exception.Message;
                }
                if (bSuccess)
                {
                    // The grid row is added only after the commit succeeds, so the list never
                    // shows an unsaved category.
                    transaction.Commit();
                    transaction = null;
                    row = this.fParent.CategoryDataSet.Tables["Category"].NewRow();
                    // The label text is parsed back to an int for the ID column. It holds the
                    // value that was inserted.
                    row["ID"] = Convert.ToInt32(this.lbID.Text);
                    row["Name"] = this.tbName.Text;
                    row["CONumber"] = this.lLoginONumber;
                    row["Create Officer"] = this.strLoginOName;
                    row["UONumber"] = this.lLoginONumber;
                    row["Update Officer"] = this.strLoginOName;
                    row["Create Time"] = dtServerDateTime;
                    row["Update Time"] = dtServerDateTime;
                    // Adding the row to the bound table makes it appear in dtGCategory.
                    this.fParent.CategoryDataSet.Tables["Category"].Rows.Add(row);
                    this.fParent.dtGCategory.AutoSizeColumns();
                    // The row count label changes only here, because editing never changes the
                    // number of rows.
                    this.fParent.lbNumberItems.Text = this.fParent.dtGCategory.RowCount.ToString() + " รายการ";
                    // The dialog stays open after a successful add and shows the next ID, so
                    // several categories can be entered in a row.
                    this.lbID.Text = this.GetThisID().ToString();
                    this.tbName.Text = "";
                    this.tbName.Focus();
                }
                else
                {
                    // Disposing the uncommitted transaction rolls back any partial insert. The
                    // entered name stays in the box so the user can retry.
                    if (transaction != null)
                    {
                        transaction.Dispose();
                        transaction = null;
                    }
                    MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // The connection is closed after both success and failure.
                connection.Close();
            }
            else
            {
                MessageBox.Show("กรุณาป้อนชื่อประเภทสินค้าก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.tbName.Focus();
            }
            // This sits outside the if, so it also runs on the empty-name path, where the cursor
            // was never changed.
            base.Cursor = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x1B is the Escape key. It closes the dialog from any control, even while the name
            // box has focus.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                // Returning true marks the key as handled, so it is not passed on to the focused
                // control.
                return true;
            }
            // All other keys get the default command-key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbName_Enter(object sender, EventArgs e)
        {
            // The whole name is selected on entry, so typing replaces it.
            this.tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A character for which CheckString returns false is discarded before it reaches the
            // text box.
            if (!this.myClass.CheckString(e.KeyChar))
            {
                // Setting Handled stops the character from being inserted, but the Enter check
                // below still runs.
                e.Handled = true;
            }
            // Enter saves only when adding. In edit mode the OK button is the only way to save.
            if ((e.KeyChar == '\r') && (this.iMode == 0))
            {
                // This runs the same InsertData as the OK button, including its empty-name check.
                this.InsertData();
            }
        }
    }
}
