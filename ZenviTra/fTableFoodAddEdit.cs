/*
 * Adds or edits one dining table of the current branch in SQL Server, then mirrors the saved
 * values into the parent form's DataSet and grid so they show without a reload. Load fills the
 * zone list, puts a no-zone row at position 0 and picks the next free ID or the zone being edited.
 * OK or Enter then runs InsertData or EditData, depending on iMode. Each save runs its checks and
 * its write as a chain of steps guarded by one success flag, so the first failure skips the rest
 * and ends in a single error box. Both save paths also depend on the officer name that Load caches
 * and on the parent's TableFood table.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that adds (iMode 0) or edits (iMode 1) one dining table of the current branch. The
    /// caller sets myClass, iMode, fParent and lLoginONumber before showing it; in edit mode it
    /// also fills lbID, tbName, cbStatus and m_lEditZoneID from the selected grid row.
    /// </summary>
    public class fTableFoodAddEdit : Form
    {
        /// <summary>
        /// Supplies the connection string, the current BranchNumber, the server time, officer and
        /// branch name lookups and the per-character check for the name box. It must be set before
        /// Load runs, because Load and every save read it right away.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// 0 means add and 1 means edit. Load uses it to choose the title, the button text and
        /// whether the status controls are shown, and btOKClick uses it to choose InsertData or
        /// EditData.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Form that owns the grid; after a successful save this dialog writes straight into its
        /// TableFoodDataSet "TableFood" table, dtGTableFood grid and lbNumberItems label.
        /// </summary>
        public fTableFood fParent;
        /// <summary>
        /// Display text of the ID 0 entry that Load puts first in the zone list. Selecting it
        /// stores ZoneID 0 and an empty ZoneName.
        /// </summary>
        public const string tTableFoodZoneName = "- ไม่ระบุโซน -";
        private Label lbStatus;
        public CheckBox cbStatus;
        private Button btCancel;
        private Button btOK;
        public Label lbID;
        private Label label2;
        private Label label1;
        private ComboBox cbTableFoodZone;
        public Label lbBranchName;
        private Label label6;
        private Label label3;
        public TextBox tbName;
        /// <summary>
        /// Filled once in Load from lLoginONumber and copied into the grid row's "Create Officer"
        /// and "Update Officer" columns, so it is empty until Load has run.
        /// </summary>
        private string strLoginOName = "";
        /// <summary>
        /// Officer number written to CONumber and UONumber. Its name is looked up in Load for the
        /// grid's officer columns.
        /// </summary>
        public long lLoginONumber = 0L;
        /// <summary>
        /// Zone to preselect in edit mode. If it is not among the loaded zones, Load falls back to
        /// the no-zone entry.
        /// </summary>
        public long m_lEditZoneID = 0L;
        /// <summary>
        /// Backs the zone combo. Load clears and refills it on each run, then adds the no-zone row
        /// at index 0.
        /// </summary>
        public DataSet TableFoodZoneDataSet = new DataSet();
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls; no database work happens until the Load event.
        /// </summary>
        public fTableFoodAddEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// btCancel also has DialogResult Cancel, so a caller using ShowDialog gets Cancel from
        /// this path.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        /// <summary>
        /// Any iMode other than 0 or 1 makes OK do nothing.
        /// </summary>
        private void btOKClick()
        {
            if (this.iMode == 0)
            {
                this.InsertData();
            }
            else if (this.iMode == 1)
            {
                this.EditData();
            }
        }

        private void cbTableFood_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r') && (this.iMode == 0))
            {
                this.InsertData();
            }
        }

        /// <summary>
        /// Enter on the zone list saves in add mode. In edit mode it returns focus to the name box,
        /// so the user must press OK to save.
        /// </summary>
        private void cbTableFoodZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.iMode == 0)
                {
                    this.btOKClick();
                }
                else
                {
                    this.tbName.Focus();
                }
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MakeTrueValue()
        {
            // TrimEnd with an empty array removes trailing whitespace only. Leading spaces stay,
            // so the duplicate checks treat " A1" and "A1" as different names.
            this.tbName.Text = this.tbName.Text.TrimEnd();
        }

        /// <summary>
        /// Checks run in this order: connection, then duplicate ID, then duplicate name, and only
        /// then a transaction for the insert. Any failure skips the later steps and ends in one
        /// error box. On success the dialog stays open, ready for the next table.
        /// </summary>
        private void InsertData()
        {
            // Each stage below runs only while this flag is still true; the first stage to fail
            // clears it and keeps its message for the final error box.
            bool bComplete = true;
            string strErrorMessage = "";
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlTransaction transaction = null;
            SqlDataReader reader = null;
            DataRow row = null;
            // Read once before any checks, so both grid time columns of the new row get the same
            // value.
            DateTime time = this.myClass.GetServerDateTime();
            this.MakeTrueValue();
            // The wait cursor is reset near the end on every path, after the connection is closed.
            this.Cursor = Cursors.WaitCursor;
            if (bComplete)
            {
                try
                {
                    connection.Open();
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    // Any row with this ID in the branch blocks the insert, whether or not that
                    // table is marked as not used.
                    command.CommandText = "SELECT ZoneID FROM TableFood WHERE TableFood.ID = " + this.lbID.Text + " AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                    // The reader is closed right after HasRows is checked, because the same
                    // connection and command are used again for the name query.
                    reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        bComplete = false;
                        strErrorMessage = "ไม่สามารถเพิ่มโต๊ะได้เนื่องจาก\nTable ID " + this.lbID.Text + " ซ้ำกับที่เคยมีอยู่แล้ว!";
                    }
                    reader.Close();
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    // An empty name skips the uniqueness check, so several unnamed tables can
                    // exist in one branch.
                    if (this.tbName.Text != "")
                    {
                        command.CommandText = "SELECT ID FROM TableFood WHERE TableFood.Name = @Name AND TableFood.BranchNumber = " + this.myClass.BranchNumber.ToString();
                        // The ID query added no parameters, but clearing first ensures the command
                        // carries exactly one @Name.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@Name", this.tbName.Text);
                        reader = command.ExecuteReader();
                        if (reader.HasRows)
                        {
                            bComplete = false;
                            strErrorMessage = "ไม่สามารถเพิ่มโต๊ะได้เนื่องจาก\nโต๊ะชื่อ : " + this.tbName.Text + "\nซ้ำกับที่เคยมีอยู่แล้ว !";
                            this.tbName.Focus();
                        }
                        reader.Close();
                    }
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    // The transaction begins only after both duplicate checks pass, so those
                    // checks run outside it and only the INSERT is inside.
                    transaction = connection.BeginTransaction();
                    command.Transaction = transaction;
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    // MainTable is set to the table's own ID. The no-zone entry inserts ZoneID 0.
                    command.CommandText = "INSERT INTO TableFood(BranchNumber,ID,Name,ZoneID,MainTable,CONumber,UONumber,CTime,UTime) Values(" + this.myClass.BranchNumber.ToString() + "," + this.lbID.Text + ",@Name," + Convert.ToInt32(this.cbTableFoodZone.SelectedValue).ToString() + "," + this.lbID.Text + "," + this.lLoginONumber.ToString() + "," + this.lLoginONumber.ToString() + ",GetDate(),GetDate() )";
                    // The name check already added @Name to this same command, so it is cleared
                    // before being added again to avoid two parameters with one name.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Name", this.tbName.Text);
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                // Committed before the grid is touched, so the DataSet only ever gains rows that
                // the database has accepted.
                transaction.Commit();
                transaction = null;
                // The new row is added to the parent's DataSet directly, so the grid updates
                // without a reload. Create and Update Time use the server time read at the start,
                // while the database stores GetDate().
                row = this.fParent.TableFoodDataSet.Tables["TableFood"].NewRow();
                row["BranchNumber"] = this.myClass.BranchNumber;
                row["BranchName"] = this.lbBranchName.Text;
                row["ID"] = Convert.ToInt32(this.lbID.Text);
                row["Name"] = this.tbName.Text;
                row["ZoneID"] = Convert.ToInt32(this.cbTableFoodZone.SelectedValue);
                // Index 0 is always the no-zone entry, so only a higher index is a real zone name.
                if (this.cbTableFoodZone.SelectedIndex > 0)
                {
                    row["ZoneName"] = this.cbTableFoodZone.Text;
                }
                else
                {
                    row["ZoneName"] = "";
                }
                row["CONumber"] = this.lLoginONumber;
                row["Create Officer"] = this.strLoginOName;
                row["UONumber"] = this.lLoginONumber;
                row["Update Officer"] = this.strLoginOName;
                row["Create Time"] = time;
                row["Update Time"] = time;
                this.fParent.TableFoodDataSet.Tables["TableFood"].Rows.Add(row);
                // The column widths and the item count are refreshed from the grid's RowCount,
                // which now includes the added row.
                this.fParent.dtGTableFood.AutoSizeColumns();
                this.fParent.lbNumberItems.Text = this.fParent.dtGTableFood.RowCount.ToString() + " รายการ";
                // Clearing and refocusing the name box lets the user type the next table at once
                // without reopening the dialog.
                this.tbName.Text = "";
                this.tbName.Focus();
                // The next ID is read again after the commit, so it follows the row just inserted.
                this.lbID.Text = this.GetThisID().ToString();
            }
            else if (transaction != null)
            {
                // Disposing a transaction that was never committed rolls it back.
                transaction.Dispose();
                transaction = null;
            }
            // Closed on every path, success or failure, before any message box is shown.
            connection.Close();
            this.Cursor = Cursors.Default;
            if (!bComplete)
            {
                MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void EditData()
        {
            // Follows the same step-by-step flag pattern as InsertData, but there is no ID check,
            // since the ID of an edited table comes from the caller and is not changed.
            bool bComplete = true;
            string strErrorMessage = "";
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlTransaction transaction = null;
            SqlDataReader reader = null;
            DateTime time = this.myClass.GetServerDateTime();
            DataRow row = null;
            this.MakeTrueValue();
            this.Cursor = Cursors.WaitCursor;
            if (bComplete)
            {
                try
                {
                    connection.Open();
                    // Unlike the insert, the transaction begins together with the connection, so
                    // the name check below also runs inside it.
                    transaction = connection.BeginTransaction();
                    command.Transaction = transaction;
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    if (this.tbName.Text != "")
                    {
                        // The check leaves out the table's own ID, so saving a table with its name
                        // unchanged does not count as a duplicate.
                        command.CommandText = string.Concat(new object[]
						{
							"SELECT ID FROM TableFood WHERE TableFood.Name = @Name", 
							" AND TableFood.BranchNumber = ", 
							this.myClass.BranchNumber, 
							" AND TableFood.ID != ", 
							this.lbID.Text
						});
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@Name", this.tbName.Text);
                        reader = command.ExecuteReader();
                        if (reader.HasRows)
                        {
                            bComplete = false;
                            strErrorMessage = "ไม่สามารถบันทึกรายการแก้ไขได้ เนื่องจาก\nโต๊ะชื่อ : " + this.tbName.Text + "\nซ้ำกับที่เคยมีอยู่แล้ว !";
                            this.tbName.Focus();
                        }
                        reader.Close();
                    }
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                try
                {
                    // SelectedValue is the ID of the chosen zone row, so the no-zone entry writes
                    // ZoneID 0.
                    command.CommandText = "UPDATE TableFood SET Name = @Name,ZoneID = " + this.cbTableFoodZone.SelectedValue.ToString() + ",";
                    // Status 1 marks the table as not used, and NULL marks it in use. This is the
                    // same flag the zone query filters with Status IS NULL.
                    if (this.cbStatus.Checked)
                    {
                        command.CommandText = command.CommandText + "Status=1,";
                    }
                    else
                    {
                        command.CommandText = command.CommandText + "Status=NULL,";
                    }
                    command.CommandText = command.CommandText + "UONumber=" + this.lLoginONumber.ToString() + ",";
                    command.CommandText = command.CommandText + "UTime=GetDate()";
                    // ID and BranchNumber together select the row, so only the current branch's
                    // table with this ID is updated.
                    command.CommandText = command.CommandText + " WHERE ID = " + this.lbID.Text;
                    command.CommandText = command.CommandText + " AND BranchNumber = " + this.myClass.BranchNumber;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Name", this.tbName.Text);
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                // Committed before the parent's row is changed, so the grid only shows values the
                // database has stored.
                transaction.Commit();
                transaction = null;
                // This assumes the parent grid's current row is the table being edited, and that
                // its row index matches the position in the DataTable.
                row = this.fParent.TableFoodDataSet.Tables["TableFood"].Rows[this.fParent.dtGTableFood.GetRow(this.fParent.dtGTableFood.Row).RowIndex];
                row["ZoneID"] = Convert.ToInt32(this.cbTableFoodZone.SelectedValue);
                row["Name"] = this.tbName.Text;
                if (this.cbTableFoodZone.SelectedIndex > 0)
                {
                    row["ZoneName"] = this.cbTableFoodZone.Text;
                }
                else
                {
                    row["ZoneName"] = "";
                }
                // Only the update columns are refreshed here; the Create Officer and Create Time
                // of the existing row are kept.
                row["UONumber"] = this.lLoginONumber;
                row["Update Officer"] = this.strLoginOName;
                row["Update Time"] = time;
                if (this.cbStatus.Checked)
                {
                    row["Status"] = 1;
                }
                else
                {
                    row["Status"] = DBNull.Value;
                }
                this.fParent.dtGTableFood.AutoSizeColumns();
                // Success is reported in its own box here, while a failure uses the error box
                // after the connection is closed.
                MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            connection.Close();
            this.Cursor = Cursors.Default;
            if (!bComplete)
            {
                MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The dialog closes with DialogResult OK once the save attempt has finished, so in
            // edit mode it is not reused for another save.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void fTableFoodAddEdit_Load(object sender, EventArgs e)
        {
            string strErrorMessage = "";
            bool bComplete = true;
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            // Both lookups go through myClass before this method opens its own connection.
            this.strLoginOName = this.myClass.GetOfficerName(this.lLoginONumber);
            this.lbBranchName.Text = this.myClass.GetThisBranchName();
            if (bComplete)
            {
                try
                {
                    connection.Open();
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            if (bComplete)
            {
                DataRow row;
                try
                {
                    // Only zones with Status NULL are listed, sorted by trimmed name.
                    command.CommandText = "SELECT TableFoodZone.ID,RTRIM(TableFoodZone.Name) AS 'Name' FROM TableFoodZone WHERE TableFoodZone.Status IS NULL ORDER BY TableFoodZone.Name ASC ";
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = command;
                    // Clearing first means that loading the form again does not pile up copies of
                    // the zone rows.
                    this.TableFoodZoneDataSet.Clear();
                    adapter.Fill(this.TableFoodZoneDataSet, "TableFoodZone");
                    adapter.Dispose();
                    // The no-zone entry is inserted at position 0 after the fill. The rest of the
                    // form relies on SelectedIndex 0 meaning no zone.
                    row = this.TableFoodZoneDataSet.Tables["TableFoodZone"].NewRow();
                    row["ID"] = 0;
                    row["Name"] = tTableFoodZoneName;
                    this.TableFoodZoneDataSet.Tables["TableFoodZone"].Rows.InsertAt(row, 0);
                    // ValueMember and DisplayMember are set before DataSource, so the combo binds
                    // to ID and Name from the start.
                    this.cbTableFoodZone.ValueMember = "ID";
                    this.cbTableFoodZone.DisplayMember = "Name";
                    this.cbTableFoodZone.DataSource = this.TableFoodZoneDataSet.Tables["TableFoodZone"];
                    // Index 0 is the no-zone row, so add mode starts with no zone chosen.
                    this.cbTableFoodZone.SelectedIndex = 0;
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    strErrorMessage = exception.Message;
                }
            }
            // The zone connection is closed before GetThisID, which opens a connection of its own.
            connection.Close();
            if (this.iMode == 0)
            {
                // The ID is computed when the form opens, and again after each insert; it is shown
                // in a label, so the user cannot change it. A new table has no status to set, so
                // the status controls stay hidden.
                this.lbID.Text = this.GetThisID().ToString();
                this.cbStatus.Visible = false;
                this.lbStatus.Visible = false;
                this.Text = "Add Table Food (เพิ่มโต๊ะอาหาร)";
                this.btOK.Text = "&OK (เพิ่ม)";
            }
            else
            {
                // m_lEditZoneID is a long and is cast to int before being matched against the zone
                // IDs.
                this.cbTableFoodZone.SelectedValue = (int)this.m_lEditZoneID;
                // If the zone being edited is not in the list, for example because its Status is
                // set, the combo has no selection. The no-zone entry is then chosen, and saving
                // writes ZoneID 0.
                if (this.cbTableFoodZone.SelectedIndex < 0)
                {
                    this.cbTableFoodZone.SelectedIndex = 0;
                }
                this.Text = "Edit Table Food (แก้ไขโต๊ะอาหาร)";
                this.btOK.Text = "&OK (แก้ไข)";
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Next ID equals the largest ID in the branch plus 1. For example, a maximum of 12 gives
        /// 13. A branch with no tables makes MAX return NULL, which gives 1.
        /// </summary>
        private int GetThisID()
        {
            // Stays 1 when MAX(ID) comes back NULL, which is the empty-branch case.
            int iNextID = 1;
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            // Uses its own connection, and errors from opening it or running the query are not
            // caught here, so they reach the caller.
            connection.Open();
            command.CommandText = "SELECT MAX(ID) FROM TableFood WHERE BranchNumber = " + this.myClass.BranchNumber.ToString();
            SqlDataReader reader = command.ExecuteReader();
            // MAX returns exactly one row, so this loop body runs once.
            while (reader.Read())
            {
                if (!reader.IsDBNull(0))
                {
                    iNextID = 1 + reader.GetInt32(0);
                }
            }
            reader.Close();
            connection.Close();
            return iNextID;
        }

        /// <summary>
        /// Designer layout: the status label and check box start hidden, the name box takes at most
        /// 30 characters, and the zone combo is a DropDownList, so only listed zones can be picked.
        /// Events for the buttons, the zone combo, the name box and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbStatus = new Label();
            this.cbStatus = new CheckBox();
            this.lbID = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.cbTableFoodZone = new ComboBox();
            this.lbBranchName = new Label();
            this.label6 = new Label();
            this.tbName = new TextBox();
            this.label3 = new Label();
            base.SuspendLayout();
            this.lbStatus.BackColor = Color.Transparent;
            this.lbStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbStatus.ForeColor = SystemColors.ControlText;
            this.lbStatus.Location = new Point(14, 0x81);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0xa1, 0x17);
            this.lbStatus.TabIndex = 8;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = ContentAlignment.MiddleRight;
            this.lbStatus.Visible = false;
            this.cbStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbStatus.Location = new Point(0xb5, 0x7d);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new Size(0xb8, 0x20);
            this.cbStatus.TabIndex = 9;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.Visible = false;
            this.lbID.BorderStyle = BorderStyle.Fixed3D;
            this.lbID.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbID.ForeColor = Color.Green;
            this.lbID.Location = new Point(0xb5, 0x25);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(0x68, 0x17);
            this.lbID.TabIndex = 3;
            this.lbID.Text = "1";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(14, 0x62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xa1, 0x17);
            this.label2.TabIndex = 6;
            this.label2.Text = "* &Zone (โซน)";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(14, 0x26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xa1, 0x17);
            this.label1.TabIndex = 2;
            this.label1.Text = "ID (เอขที่โต๊ะ)";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.btCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new Point(0x22b, 0x9d);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x67, 0x20);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.btOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new Point(0x1b8, 0x9d);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(0x6d, 0x20);
            this.btOK.TabIndex = 10;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.cbTableFoodZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTableFoodZone.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbTableFoodZone.ForeColor = Color.Brown;
            this.cbTableFoodZone.Location = new Point(0xb5, 0x61);
            this.cbTableFoodZone.Name = "cbTableFoodZone";
            this.cbTableFoodZone.Size = new Size(0x170, 0x18);
            this.cbTableFoodZone.TabIndex = 7;
            this.cbTableFoodZone.KeyPress += new KeyPressEventHandler(this.cbTableFoodZone_KeyPress);
            this.lbBranchName.BorderStyle = BorderStyle.Fixed3D;
            this.lbBranchName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbBranchName.ForeColor = Color.Blue;
            this.lbBranchName.Location = new Point(0xb5, 9);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new Size(0x1dd, 0x17);
            this.lbBranchName.TabIndex = 1;
            this.lbBranchName.TextAlign = ContentAlignment.MiddleLeft;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(14, 10);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xa1, 0x17);
            this.label6.TabIndex = 0;
            this.label6.Text = "Branch Name (สาขา)";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            this.tbName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbName.ForeColor = Color.Blue;
            this.tbName.Location = new Point(0xb5, 0x41);
            this.tbName.MaxLength = 30;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(0xe6, 0x1a);
            this.tbName.TabIndex = 5;
            this.tbName.KeyPress += new KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new EventHandler(this.tbName_Enter);
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(12, 0x41);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xa3, 0x1a);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Name (ชื่อโต๊ะ)";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Pink;
            base.ClientSize = new Size(0x2a3, 0xc9);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.tbName);
            base.Controls.Add(this.lbBranchName);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.cbTableFoodZone);
            base.Controls.Add(this.lbStatus);
            base.Controls.Add(this.cbStatus);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.lbID);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fTableFoodAddEdit";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Table Food Edit (แก้ไขโต๊ะอาหาร)";
            base.Load += new EventHandler(this.fTableFoodAddEdit_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x1b is the Escape key code. The form closes without saving.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                return true;
            }
            // Every key other than Escape goes through the normal command-key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Selecting all text on focus makes typing replace the current name instead of adding to
        /// it.
        /// </summary>
        private void tbName_Enter(object sender, EventArgs e)
        {
            this.tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by CheckString are dropped. Enter still moves focus to the zone
            // list.
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter is checked whatever CheckString returned for it, so focus still moves on.
            if (e.KeyChar == '\r')
            {
                this.cbTableFoodZone.Focus();
            }
        }
    }
}
