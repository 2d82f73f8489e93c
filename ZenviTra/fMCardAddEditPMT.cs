/*
 * Adds or edits one row of the MCardPMT table, which pairs a top-up amount with a bonus amount.
 * Load sets up the form according to m_iMode. The two amount boxes filter keys through
 * myClass.CheckMoney, reformat themselves on Leave and refresh the summary label on every text
 * change. OK, or Enter in the bonus box in add mode, leads to AddData or EditData. Both reformat
 * the boxes, reject zero amounts and duplicate top-ups, write inside a transaction and then ask
 * fParent to refresh its list.
 */
namespace ZenviTra
{
    using ZenviTra.Properties;
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Add/edit dialog for one MCardPMT row. The caller sets m_iMode, myClass, fParent and
    /// lLoginONumber before showing it, because Load already reads myClass.
    /// </summary>
    public class fMCardAddEditPMT : Form
    {
        /// <summary>
        /// Supplies the connection string, the number format strings and the CheckMoney key filter,
        /// so it must be set before Load runs.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written to CONumber and UONumber on insert, and to UONumber on update.
        /// </summary>
        public long lLoginONumber = 0L;
        /// <summary>
        /// Chooses the OK label, whether the status controls show, and what Enter in the bonus box
        /// does, besides the save path.
        /// </summary>
        public int m_iMode = 0;
        /// <summary>
        /// Its btRefreshTopUpPMTClick is called after each committed save so the parent list shows
        /// the new values.
        /// </summary>
        public fMCard fParent;
        private IContainer components = null;
        private Button btCancel;
        private Button btOK;
        /// <summary>
        /// Read only by EditData. In add mode it is hidden and ignored.
        /// </summary>
        public CheckBox cbStatus;
        private Label label1;
        private Label label2;
        private Label label4;
        /// <summary>
        /// In edit mode its text is the key in both the duplicate check and the UPDATE, so the
        /// caller must fill it before OK is pressed.
        /// </summary>
        public Label lbID;
        private Label lbPMTDetail;
        private Label lbStatus;
        public TextBox tbAddMoney;
        public TextBox tbTopUpMoney;

        public fMCardAddEditPMT()
        {
            this.InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        private void btOKClick()
        {
            // Mode 0 inserts and mode 1 updates. Any other mode makes OK do nothing.
            if (this.m_iMode == 0)
            {
                this.AddData();
            }
            else if (this.m_iMode == 1)
            {
                this.EditData();
            }
        }

        /// <summary>
        /// Runs a chain of steps guarded by one ok flag: zero checks, opening the connection, the
        /// duplicate check, taking an ID and the insert. The first failure skips the rest, and its
        /// message is shown once the cursor is restored.
        /// </summary>
        private void AddData()
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataReader reader;
            SqlTransaction transaction = null;
            bool ok = true;
            string message = "";
            decimal topUpMoney = new decimal();
            decimal addMoney = new decimal();
            long id = 0L;
            this.Cursor = Cursors.WaitCursor;
            // Normalising first means lines below parse formatted text. Unparseable or empty input
            // becomes 0 and then fails the zero check instead of throwing.
            this.MakeTrueValue();
            topUpMoney = Convert.ToDecimal(this.tbTopUpMoney.Text);
            addMoney = Convert.ToDecimal(this.tbAddMoney.Text);
            if (ok)
            {
                // Only zero is rejected here. Sign and characters are left to CheckMoney at
                // keypress time.
                if (topUpMoney == decimal.Zero)
                {
                    ok = false;
                    message = "จำนวนเงินที่เติมต้องมากกว่า 0 !";
                    this.tbTopUpMoney.Focus();
                }
            }
            if (ok)
            {
                if (addMoney == decimal.Zero)
                {
                    ok = false;
                    message = "จำนวนเงินที่ได้เพิ่ม ต้องมากกว่า 0 !";
                    this.tbAddMoney.Focus();
                }
            }
            if (ok)
            {
                try
                {
                    // A failed open is recorded as the error message rather than thrown, so the
                    // dialog stays usable.
                    connection.Open();
                }
                catch (Exception exception)
                {
                    ok = false;
                    message = exception.Message;
                }
            }
            if (ok)
            {
                // The duplicate check runs before the transaction starts. An existing row with the
                // same TopUpMoney stops the insert.
                command.CommandText = "SELECT MCardPMT.ID FROM MCardPMT WHERE MCardPMT.TopUpMoney = @TopUpMoney";
                command.Parameters.AddWithValue("@TopUpMoney", topUpMoney);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    ok = false;
                    message = "จำนวนเงินที่เติม ซ้ำกับที่มีอยู่แล้ว กรุณาเปลี่ยนจำนวนเงินที่เติมใหม่ !";
                    this.tbTopUpMoney.Focus();
                }
                // The reader is closed before the command is reused. An open reader blocks further
                // commands on this connection unless its connection string enables multiple active
                // result sets.
                reader.Close();
            }
            if (ok)
            {
                // The ID is MAX(ID)+1, read on a separate connection. With a current maximum of 7,
                // the new row gets 8.
                id = this.GetThisID();
            }
            if (ok)
            {
                transaction = connection.BeginTransaction();
                // Once a transaction is begun on the connection, the command must be enlisted in
                // it or ExecuteNonQuery throws.
                command.Transaction = transaction;
                try
                {
                    // The duplicate check already added @TopUpMoney. Without clearing, adding it
                    // again would leave two parameters with the same name.
                    command.Parameters.Clear();
                    // @ONumber fills both creator and updater columns, and both timestamps come
                    // from the server clock.
                    command.CommandText = "INSERT INTO MCardPMT(ID,TopUpMoney,AddMoney,CONumber,UONumber,CTime,UTime) Values(@ID,@TopUpMoney,@AddMoney,@ONumber,@ONumber,GetDate(),GetDate() )";
                    command.Parameters.AddWithValue("@ID", id);
                    command.Parameters.AddWithValue("@TopUpMoney", topUpMoney);
                    command.Parameters.AddWithValue("@AddMoney", addMoney);
                    command.Parameters.AddWithValue("@ONumber", this.lLoginONumber);
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    ok = false;
                    message = exception.Message;
                }
            }
            if (ok)
            {
                // After a successful add the dialog stays open for the next entry. It refreshes
                // the parent list, shows the next ID and resets both amounts to a formatted zero.
                transaction.Commit();
                transaction = null;
                this.fParent.btRefreshTopUpPMTClick();
                // The label shows the ID the next insert would get, computed again after the
                // commit.
                this.lbID.Text = this.GetThisID().ToString();
                this.tbTopUpMoney.Text = new decimal().ToString(this.myClass.GetDecimalPlacesFormatString());
                this.tbAddMoney.Text = this.tbTopUpMoney.Text;
                this.tbTopUpMoney.Focus();
            }
            else if (transaction != null)
            {
                // Disposing the uncommitted transaction rolls back anything it wrote.
                transaction.Dispose();
                transaction = null;
            }
            // Reached on success and on every failure past the zero checks, so the connection and
            // the cursor are restored before any message box.
            connection.Close();
            this.Cursor = Cursors.Default;
            if (!ok)
            {
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Follows the same guarded chain as AddData, but uses no ID lookup. It updates the row
        /// whose ID is shown in lbID, and it also writes the status flag.
        /// </summary>
        private void EditData()
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataReader reader;
            SqlTransaction transaction = null;
            bool ok = true;
            string message = "";
            decimal topUpMoney = new decimal();
            decimal addMoney = new decimal();
            this.Cursor = Cursors.WaitCursor;
            // This normalises as in AddData so that Convert.ToDecimal below receives parseable
            // text.
            this.MakeTrueValue();
            topUpMoney = Convert.ToDecimal(this.tbTopUpMoney.Text);
            addMoney = Convert.ToDecimal(this.tbAddMoney.Text);
            if (ok)
            {
                if (topUpMoney == decimal.Zero)
                {
                    ok = false;
                    message = "จำนวนเงินที่เติมต้องมากกว่า 0 !";
                    this.tbTopUpMoney.Focus();
                }
            }
            if (ok)
            {
                if (addMoney == decimal.Zero)
                {
                    ok = false;
                    message = "จำนวนเงินที่ได้เพิ่ม ต้องมากกว่า 0 !";
                    this.tbAddMoney.Focus();
                }
            }
            if (ok)
            {
                try
                {
                    connection.Open();
                }
                catch (Exception exception)
                {
                    ok = false;
                    message = exception.Message;
                }
            }
            if (ok)
            {
                // The row being edited is excluded so that saving it with its own top-up amount is
                // not reported as a duplicate.
                command.CommandText = "SELECT MCardPMT.ID FROM MCardPMT WHERE MCardPMT.TopUpMoney = @TopUpMoney AND MCardPMT.ID != @ID";
                command.Parameters.AddWithValue("@TopUpMoney", topUpMoney);
                // The label text is passed as a string, and the server converts it when comparing
                // it with the ID column.
                command.Parameters.AddWithValue("@ID", this.lbID.Text);
                reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    ok = false;
                    message = "จำนวนเงินที่เติม ซ้ำกับที่มีอยู่แล้ว กรุณาเปลี่ยนจำนวนเงินที่เติมใหม่ !";
                    this.tbTopUpMoney.Focus();
                }
                reader.Close();
            }
            if (ok)
            {
                transaction = connection.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    // Clears the two parameters from the duplicate check, then adds them again
                    // below along with the new ones.
                    command.Parameters.Clear();
                    command.CommandText = "UPDATE MCardPMT SET TopUpMoney = @TopUpMoney,AddMoney = @AddMoney,";
                    // A checked "Not use" box writes 1. An unchecked box writes NULL, not 0.
                    if (this.cbStatus.Checked)
                    {
                        command.CommandText = command.CommandText + "Status = 1,";
                    }
                    else
                    {
                        command.CommandText = command.CommandText + "Status = NULL,";
                    }
                    // The UPDATE stamps only the updater columns. CONumber and CTime keep their
                    // insert values.
                    command.CommandText = command.CommandText + "UONumber = @ONumber,UTime = GetDate() WHERE ID = @ID";
                    command.Parameters.AddWithValue("@TopUpMoney", topUpMoney);
                    command.Parameters.AddWithValue("@AddMoney", addMoney);
                    command.Parameters.AddWithValue("@ONumber", this.lLoginONumber);
                    // The WHERE key is the same lbID text used in the duplicate check, so both
                    // statements refer to one row.
                    command.Parameters.AddWithValue("@ID", this.lbID.Text);
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    ok = false;
                    message = exception.Message;
                }
            }
            if (ok)
            {
                transaction.Commit();
                transaction = null;
                this.fParent.btRefreshTopUpPMTClick();
            }
            else if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            connection.Close();
            this.Cursor = Cursors.Default;
            // Unlike add, a successful edit confirms and closes the dialog.
            if (ok)
            {
                MessageBox.Show("โปรแกรมได้ทำการแก้ไขรายการเรียบร้อยแล้ว.", "Edit Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Closing happens only after a commit. On failure the form stays open with the
                // user's input for correction.
                base.Close();
            }
            else
            {
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fMCardAddPMT_Load(object sender, EventArgs e)
        {
            // Add mode hides the status controls because the INSERT never writes Status. It also
            // preloads zero amounts and the next ID.
            if (this.m_iMode == 0)
            {
                this.btOK.Text = "&OK (เพิ่ม)";
                this.cbStatus.Visible = false;
                this.lbStatus.Visible = false;
                this.tbTopUpMoney.Text = new decimal().ToString(this.myClass.GetDecimalPlacesFormatString());
                this.tbAddMoney.Text = this.tbTopUpMoney.Text;
                this.lbID.Text = this.GetThisID().ToString();
            }
            else
            {
                // In edit mode Load leaves the ID, both amounts and the status box as the caller
                // set them.
                this.btOK.Text = "&OK (แก้ไข)";
            }
        }

        /// <summary>
        /// This returns 1 when the table is empty, since MAX over no rows is NULL. The column is
        /// read as Int32.
        /// </summary>
        private int GetThisID()
        {
            int iID = 1;
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            command.CommandText = "SELECT MAX(ID) FROM MCardPMT";
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                if (!reader.IsDBNull(0))
                {
                    // A current maximum of 41 yields 42. MAX returns a single row, so this loop
                    // runs once.
                    iID = 1 + reader.GetInt32(0);
                }
            }
            reader.Close();
            // Uses its own connection, opened and closed here, independent of any connection or
            // transaction open in AddData.
            connection.Close();
            return iID;
        }

        /// <summary>
        /// Lays out the dialog and wires its events: Enter, Leave, KeyPress and TextChanged on both
        /// amount boxes, Click on OK, and Load on the form. Cancel has no handler and closes
        /// through its DialogResult. Both boxes accept at most 12 characters. OK starts with the
        /// edit label, which Load replaces in add mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbTopUpMoney = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAddMoney = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbPMTDetail = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tbTopUpMoney
            // 
            this.tbTopUpMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTopUpMoney.ForeColor = System.Drawing.Color.Red;
            this.tbTopUpMoney.Location = new System.Drawing.Point(245, 38);
            this.tbTopUpMoney.MaxLength = 12;
            this.tbTopUpMoney.Name = "tbTopUpMoney";
            this.tbTopUpMoney.Size = new System.Drawing.Size(120, 22);
            this.tbTopUpMoney.TabIndex = 3;
            this.tbTopUpMoney.Text = "0";
            this.tbTopUpMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTopUpMoney.TextChanged += new System.EventHandler(this.tbTopUpMoney_TextChanged);
            this.tbTopUpMoney.Leave += new System.EventHandler(this.tbTopUpMoney_Leave);
            this.tbTopUpMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTopUpMoney_KeyPress);
            this.tbTopUpMoney.Enter += new System.EventHandler(this.tbTopUpMoney_Enter);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(18, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "&Top Up Money (จำนวนเงินที่เติม)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAddMoney
            // 
            this.tbAddMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAddMoney.ForeColor = System.Drawing.Color.Red;
            this.tbAddMoney.Location = new System.Drawing.Point(245, 66);
            this.tbAddMoney.MaxLength = 12;
            this.tbAddMoney.Name = "tbAddMoney";
            this.tbAddMoney.Size = new System.Drawing.Size(120, 22);
            this.tbAddMoney.TabIndex = 5;
            this.tbAddMoney.Text = "0";
            this.tbAddMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAddMoney.TextChanged += new System.EventHandler(this.tbAddMoney_TextChanged);
            this.tbAddMoney.Leave += new System.EventHandler(this.tbAddMoney_Leave);
            this.tbAddMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddMoney_KeyPress);
            this.tbAddMoney.Enter += new System.EventHandler(this.tbAddMoney_Enter);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(18, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "&Add Money (จำนวนเงินที่ได้เพิ่ม)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(489, 189);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(108, 32);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(364, 189);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(120, 32);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbPMTDetail
            // 
            this.lbPMTDetail.BackColor = System.Drawing.Color.PaleGreen;
            this.lbPMTDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPMTDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPMTDetail.Location = new System.Drawing.Point(12, 120);
            this.lbPMTDetail.Name = "lbPMTDetail";
            this.lbPMTDetail.Size = new System.Drawing.Size(585, 60);
            this.lbPMTDetail.TabIndex = 8;
            this.lbPMTDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(18, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Money Card Promotion ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.BackColor = System.Drawing.Color.Transparent;
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.Location = new System.Drawing.Point(245, 11);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(120, 20);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "0";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(72, 94);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(167, 23);
            this.lbStatus.TabIndex = 6;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(245, 94);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 23);
            this.cbStatus.TabIndex = 7;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            // 
            // fMCardAddEditPMT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(609, 233);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbPMTDetail);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbAddMoney);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbTopUpMoney);
            this.Controls.Add(this.label4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(625, 271);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(625, 271);
            this.Name = "fMCardAddEditPMT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Money Card Add Promotion (เพิ่มโปรโมชั่นเติมเงิน)";
            this.Load += new System.EventHandler(this.fMCardAddPMT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// This forces both boxes through their Leave formatting, since clicking OK with the
        /// keyboard focus still in a box may not have run it yet.
        /// </summary>
        private void MakeTrueValue()
        {
            // Top-up is reformatted before bonus, and each Text assignment also refreshes the
            // summary through TextChanged.
            this.tbTopUpMoneyLeave();
            this.tbAddMoneyLeave();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x1b is the Escape key code. It closes the dialog without saving, whichever control
            // has focus.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                // Returning true marks the key as handled, so the focused control does not also
                // receive it.
                return true;
            }
            // Every other key takes the normal command-key route.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds the summary as top-up, bonus and their sum. For example 100 and 20 shows a
        /// total of 120. Unparseable text counts as 0, so partial typing never throws.
        /// </summary>
        private void ShowPMTDetail()
        {
            decimal dAddMoney;
            // Both amounts start at zero so that a failed parse leaves a defined value.
            decimal dTopUpMoney = dAddMoney = new decimal();
            try
            {
                dTopUpMoney = Convert.ToDecimal(this.tbTopUpMoney.Text);
            }
            catch
            {
                dTopUpMoney = new decimal();
            }
            try
            {
                dAddMoney = Convert.ToDecimal(this.tbAddMoney.Text);
            }
            catch
            {
                dAddMoney = new decimal();
            }
            // The sum is taken from the parsed values, not from the text, so a box showing 100.50
            // and one showing 20 give 120.50.
            decimal dTotalMoney = dTopUpMoney + dAddMoney;
            // The summary uses the format with a comma separator, unlike the boxes themselves,
            // which keep the plain decimal-place format.
            this.lbPMTDetail.Text = string.Concat(new object[] { "เติมทุกๆ ", dTopUpMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()), " ได้รับเพิ่มอีก ", dAddMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()), " รวมเป็น ", dTotalMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) });
        }

        private void tbAddMoney_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets the first typed digit replace the formatted value
            // instead of being appended to it.
            this.tbAddMoney.SelectAll();
        }

        private void tbAddMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejected characters are swallowed, but Enter is still acted on below.
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbAddMoney.Text, this.tbAddMoney.SelectionStart, this.tbAddMoney.SelectionLength))
            {
                // Setting Handled stops the rejected character from reaching the text box.
                e.Handled = true;
            }
            // In add mode Enter in the bonus box saves. In edit mode it moves back to the top-up
            // box instead.
            if (e.KeyChar == '\r')
            {
                if (this.m_iMode == 0)
                {
                    // Saving from here goes through MakeTrueValue inside AddData, so the bonus box
                    // is formatted even though it has not lost focus.
                    this.btOKClick();
                }
                else if (this.m_iMode == 1)
                {
                    this.tbTopUpMoney.Focus();
                }
            }
        }

        private void tbAddMoney_Leave(object sender, EventArgs e)
        {
            this.tbAddMoneyLeave();
        }

        private void tbAddMoney_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke rebuilds the summary, so it tracks partial input.
            this.ShowPMTDetail();
        }

        /// <summary>
        /// Replaces the box text with the parsed value in the decimal-place format, or 0 if it does
        /// not parse. Setting Text also fires TextChanged, which refreshes the summary.
        /// </summary>
        private void tbAddMoneyLeave()
        {
            decimal dAddMoney = new decimal();
            try
            {
                dAddMoney = Convert.ToDecimal(this.tbAddMoney.Text);
            }
            catch
            {
                dAddMoney = new decimal();
            }
            // For example, "abc" or an empty box becomes 0 in the decimal-place format, which the
            // zero check at save time then rejects.
            this.tbAddMoney.Text = dAddMoney.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        private void tbTopUpMoney_Enter(object sender, EventArgs e)
        {
            // Same select-all behaviour as the bonus box.
            this.tbTopUpMoney.SelectAll();
        }

        private void tbTopUpMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbTopUpMoney.Text, this.tbTopUpMoney.SelectionStart, this.tbTopUpMoney.SelectionLength))
            {
                // Uses the same key filter as the bonus box, with this box's own text and
                // selection.
                e.Handled = true;
            }
            // Enter moves from top-up to bonus, so the keyboard order is top-up, bonus, then save.
            if (e.KeyChar == '\r')
            {
                // In both modes Enter only moves focus here and never saves.
                this.tbAddMoney.Focus();
            }
        }

        private void tbTopUpMoney_Leave(object sender, EventArgs e)
        {
            this.tbTopUpMoneyLeave();
        }

        private void tbTopUpMoney_TextChanged(object sender, EventArgs e)
        {
            // Keeps the summary current while the top-up amount is typed.
            this.ShowPMTDetail();
        }

        /// <summary>
        /// Works like tbAddMoneyLeave for the top-up box. It is called from the Leave event and
        /// from MakeTrueValue before each save.
        /// </summary>
        private void tbTopUpMoneyLeave()
        {
            decimal dTopUpMoney = new decimal();
            try
            {
                dTopUpMoney = Convert.ToDecimal(this.tbTopUpMoney.Text);
            }
            catch
            {
                dTopUpMoney = new decimal();
            }
            // Assigning Text fires TextChanged, which rebuilds the summary with the normalised
            // value.
            this.tbTopUpMoney.Text = dTopUpMoney.ToString(this.myClass.GetDecimalPlacesFormatString());
        }
    }
}
