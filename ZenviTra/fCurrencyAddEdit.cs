/*
 * A modal dialog that adds a currency row to the database's Currency table or edits one, then
 * copies the same values into the parent form's DataSet and grid so no reload is needed. The
 * caller sets the public fields and shows the form. Load reads the officer name and prepares the
 * controls for the mode. The key handlers filter typing through myClass and move focus along the
 * fields, and the Leave handlers reformat the rate boxes. OK, or Enter in the last box, runs
 * InsertData or EditData, and each runs one SQL statement inside a transaction and changes the
 * grid only after Commit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Before Load runs, the caller must set myClass, fParent, lLoginONumber and iMode, and in edit
	/// mode also lbID and the editable fields. Load uses myClass straight away, and both save paths
	/// use fParent.
	/// </summary>
	public class fCurrencyAddEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the connection string, the officer-name lookup, the key filters, the rate
		/// format string and the server clock used throughout the form.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// 0 means add and 1 means edit. Load treats any non-zero value as edit, but btOK does
		/// nothing for values other than 0 and 1.
		/// </summary>
		public int iMode = 0;
        /// <summary>
        /// Owns CurrencyDataSet and the dtGCurrency grid that both save paths write into. Its
        /// "Currency" table must exist with the column names assigned in InsertData.
        /// </summary>
        public fCurrency fParent;

        private System.Windows.Forms.Label lbStatus;
        public System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
		/// <summary>
		/// In edit mode Load does not fill this label. The caller must set it, because the UPDATE
		/// uses it as the key in its WHERE clause.
		/// </summary>
		public System.Windows.Forms.Label lbID;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbExchangeRate;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbExchangeRateSell;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbEditHint;

        /// <summary>
        /// Stays empty until Load fills it, so the grid columns for officer names depend on Load
        /// having run.
        /// </summary>
        private string strLoginOName = "";
        /// <summary>
        /// Goes into the SQL text as a number and into the CONumber and UONumber grid columns. It
        /// keeps its default of 0 unless the caller sets it.
        /// </summary>
        public long lLoginONumber=0;


		private System.ComponentModel.IContainer components = null;

		public fCurrencyAddEdit()
		{
			InitializeComponent();
		}

		private void fCurrencyAddEdit_Load(object sender, System.EventArgs e)
		{
            decimal dToday;
            dToday = new decimal();
            // The officer name is read once at load and written into the grid row's Create Officer
            // and Update Officer columns.
            strLoginOName = myClass.GetOfficerName(lLoginONumber);
            if( iMode == 0 )
            {
                // GetThisID opens its own database connection here, during Load, only to show a
                // likely ID. InsertData runs the same query again.
                lbID.Text = GetThisID().ToString();

                // A new decimal is 0, so both rate boxes start at zero.
                tbExchangeRate.Text = dToday.ToString(myClass.m_strExchangeRateFormatString);
                tbExchangeRateSell.Text = dToday.ToString(myClass.m_strExchangeRateFormatString);

                // The INSERT never writes Status, so the status controls are hidden rather than
                // offered in add mode.
                cbStatus.Visible = false;
                lbStatus.Visible = false;
                this.Text = "Add Currency ( เพิ่มรายการเงินตราและอัตรแลกเปลี่ยน )";
                btOK.Text = "&OK (เพิ่ม)";
            }
            else
            {
                this.Text = "Edit Currency ( แก้ไขรายการเงินตราและอัตรแลกเปลี่ยน )";
                btOK.Text = "&OK (แก้ไข)";
                // The designer starts this hint hidden, so only edit mode ever shows it.
                lbEditHint.Visible = true;
                // Currency 1 keeps its rates and status in edit mode. Only its name can be
                // changed.
                if (lbID.Text == "1")
                {
                    tbExchangeRate.Enabled = false;
                    tbExchangeRateSell.Enabled = false;
                    cbStatus.Enabled = false;
                }
            }
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Key code 27 is Escape. It closes the dialog even while a text box has focus.
            if (msg.WParam.ToInt32() == 27) // escape
            {
                Close();
                // Returning true marks the key as handled, so the base class and the focused
                // control never see the Escape.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
		/// <summary>
		/// Returns MAX(ID)+1 from a connection opened just for this query, so it ignores any
		/// transaction that is open elsewhere. GetInt32 expects the ID column to be an int.
		/// </summary>
		private int GetThisID()
		{
			int id = 1;
			SqlConnection conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = conn.CreateCommand();
			conn.Open();
			cmd.CommandText = "SELECT MAX(ID) FROM Currency";
			SqlDataReader dr = cmd.ExecuteReader();
			// The aggregate query returns exactly one row, so the loop body runs once.
			while (dr.Read())
			{
				if (!dr.IsDBNull(0))
				{
					// MAX over an empty table returns NULL, so the ID stays 1 for the first
					// currency.
					id = (1 + dr.GetInt32(0));
				}
			}
			dr.Close();
			conn.Close();
			return id;
		}
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			// Selecting the whole text on entry means the first typed character replaces the old
			// name.
			tbName.SelectAll();
		}

		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckString in myClass decides which characters a name may contain. Setting Handled
			// drops the character before it reaches the box.
			if( !myClass.CheckString(e.KeyChar) )
            {
				e.Handled = true;
			}
			// Enter moves to the next field. Whether the key is swallowed first depends on
			// CheckString.
			if (e.KeyChar=='\r')
			{
				tbExchangeRate.Focus();
			}
		}

		private void tbExchangeRate_Enter(object sender, System.EventArgs e)
		{
            tbExchangeRate.SelectAll();
		}
		private void tbExchangeRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // The filter receives the current text and the selection, so it can judge the text the
            // key would produce, not just the key alone.
            if (!myClass.CheckExchangeRateMoney(e.KeyChar, tbExchangeRate.Text, tbExchangeRate.SelectionStart, tbExchangeRate.SelectionLength))
            {
                e.Handled = true;
            }
			// Moving focus raises Leave on this box, which reformats the buying value before the
			// selling box is edited.
			if (e.KeyChar=='\r')
			{
                tbExchangeRateSell.Focus();
			}
		}

		private void tbExchangeRate_Leave(object sender, System.EventArgs e)
		{
            // Leaving the box always rewrites its text in the format given by myClass, so a later
            // Convert.ToDecimal in a save sees formatted text.
            tbExchangeRateLeave();
		}
        /// <summary>
        /// Text that cannot be parsed becomes 0. For example, "abc" is shown as 0 in the
        /// exchange-rate format.
        /// </summary>
        private void tbExchangeRateLeave()
        {
            decimal dToday;
            dToday = new decimal();
            try
            {
                dToday = System.Convert.ToDecimal(tbExchangeRate.Text);
            }
            catch
            {
                // An empty box throws here too, so leaving a blank rate box shows 0.
                dToday = new decimal();
            }
            tbExchangeRate.Text = dToday.ToString(myClass.m_strExchangeRateFormatString);
        }
		/// <summary>
		/// btOK has no DialogResult of its own, so clicking it never closes the form. Only EditData
		/// closes it.
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			if (iMode == 0)
			{
				InsertData();
			}
			else if (iMode == 1)
			{
				EditData();
			}
		}
        /// <summary>
        /// Only InsertData calls this. EditData relies on the Leave handlers, so there a rate that
        /// cannot be parsed reaches Convert.ToDecimal inside the try and is reported through the
        /// error box.
        /// </summary>
        private void MakeTrueValue()
        {
            // Trailing spaces are removed so the grid shows the same name that is stored.
            tbName.Text = tbName.Text.TrimEnd();

            tbExchangeRateLeave();
            tbExchangeRateSellLeave();
        }	
		/// <summary>
		/// Order matters: normalise the fields, open a transaction, take the ID, run the INSERT,
		/// then either commit and add the grid row or roll back and show the error. An empty name
		/// only shows a warning.
		/// </summary>
		private void InsertData()
		{
			if (tbName.Text!="" )
			{
				SqlConnection conn = new SqlConnection( myClass.ConnectionString );
				SqlCommand cmd = conn.CreateCommand();
				SqlTransaction transaction = null;
                DateTime datetimeToday = System.DateTime.Now;
                DataRow drN = null;
                string strErrorMessage = "";
                bool bCompleteOK = true; // ถ้า error จะเป็น false

                // Server time is read before the insert, so the grid row shows a time close to the
                // GetDate() stored by the database, not the client clock.
                DateTime dtServerNow = myClass.GetServerDateTime();

                // This normalises both rate boxes first, so text that is not a number is saved as
                // 0 instead of failing Convert.ToDecimal.
                MakeTrueValue(); 

				// The wait cursor is reset at the end of the method on both the success path and
				// the failure path.
				Cursor = System.Windows.Forms.Cursors.WaitCursor;

				conn.Open();
                transaction = conn.BeginTransaction();
                cmd.Transaction = transaction;

				// The ID is taken again here as MAX(ID)+1, on a separate connection, so the number
				// shown at load can change at save time. For example, if the table's highest ID is
				// 7, the new row gets 8.
				lbID.Text = GetThisID().ToString();
                try
                {
                    // The ID and the officer number are placed into the SQL text, while the name
                    // and the rates go in as parameters. GetDate() makes the server stamp both
                    // CTime and UTime.
                    cmd.CommandText =   "INSERT INTO Currency(" +
                                        "ID,Name,ExchangeRate,ExchangeRateSell,CONumber,UONumber,CTime,UTime) Values("+
                                        lbID.Text+",@Name,@ExchangeRate"+
                                        ",@ExchangeRateSell"+
                                        ","+lLoginONumber.ToString()+","+lLoginONumber.ToString()+",GetDate(),GetDate() )";
                    cmd.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd());
                    cmd.Parameters.AddWithValue("@ExchangeRate", System.Convert.ToDecimal(tbExchangeRate.Text));
                    cmd.Parameters.AddWithValue("@ExchangeRateSell", System.Convert.ToDecimal(tbExchangeRateSell.Text));
                    // Any exception, such as a duplicate ID or a rejected value, is caught and
                    // kept as text. The decision to commit waits until after the try block.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception err1)
                {
                    bCompleteOK = false;
                    strErrorMessage = err1.Message;
                }
                if (bCompleteOK )
                {
                    transaction.Commit();
                    transaction = null;
                    
                    // The new grid row is built from the form values instead of being read back
                    // from the database. It must carry the same column names as the parent's
                    // Currency table, including the officer-name columns.
                    drN = fParent.CurrencyDataSet.Tables["Currency"].NewRow();
                    drN["ID"] = System.Convert.ToInt32(lbID.Text);
                    drN["Name"] = tbName.Text;
                    drN["ExchangeRate"] = System.Convert.ToDecimal(tbExchangeRate.Text);
                    drN["ExchangeRateSell"] = System.Convert.ToDecimal(tbExchangeRateSell.Text);
                    drN["CONumber"] = lLoginONumber;
                    drN["Create Officer"] = strLoginOName;
                    drN["UONumber"] = lLoginONumber;
                    drN["Update Officer"] = strLoginOName;
                    // Both grid times use the server time read before the INSERT, so Create Time
                    // and Update Time in the new row are equal.
                    drN["Create Time"] = dtServerNow;
                    drN["Update Time"] = dtServerNow;

                    fParent.CurrencyDataSet.Tables["Currency"].Rows.Add(drN);
                    // Column widths are recalculated so the new name and rates fit in the grid.
                    fParent.dtGCurrency.AutoSizeColumns();

                    // The count label is rebuilt from the grid after the row is added.
                    fParent.lbNumberItems.Text = fParent.dtGCurrency.RowCount.ToString() + " รายการ";

                    // After a successful insert the dialog stays open for the next entry. The ID
                    // shown is refreshed and the name is cleared.
                    lbID.Text = GetThisID().ToString();
                    // The rate boxes keep their values, so the next currency starts from the last
                    // rates typed.
                    tbName.Text = "";
                    tbName.Focus();
                }
                else
                {
                    // If Commit never ran, disposing the transaction rolls back the INSERT.
                    // Nothing is added to the grid.
                    if (transaction != null)
                    {
                        transaction.Dispose();
                        transaction = null;
                    }
                    System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
				// The connection is closed after a commit and after a rollback alike.
				conn.Close();
				
			}
			else
			{
				// A blank name leaves the database untouched and returns focus to the name box.
				MessageBox.Show("กรุณาป้อนชื่อเงินตราก่อนกดปุ่ม OK!","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				tbName.Focus();
			}	
            Cursor = Cursors.Default;
		}
        /// <summary>
        /// Follows the same pattern as InsertData, but issues an UPDATE keyed by lbID.Text and
        /// afterwards changes the grid's current row in place.
        /// </summary>
        private void EditData()
        {
			if (tbName.Text!="" )
			{
				SqlConnection conn = new SqlConnection(myClass.ConnectionString);
				SqlCommand cmd = conn.CreateCommand();
				SqlTransaction transaction= null;
                DataRow drT;
                bool bCompleteOK = true; // ถ้า error จะเป็น false
                // The server time is read before the UPDATE and becomes the grid row's Update
                // Time, just as InsertData uses it.
                DateTime dtServerNow = myClass.GetServerDateTime();
                string strErrorMessage = "";

				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				conn.Open();
                transaction = conn.BeginTransaction();
                cmd.Transaction = transaction;
                try
                {
                    // The text ends with a comma on purpose. Status, UONumber and UTime are added
                    // next so that every comma separates two assignments. For example, with a
                    // checked box, officer 5 and ID 3, the final statement reads
                    // "...ExchangeRateSell = @ExchangeRateSell,Status=1,UONumber=5,UTime=GetDate()
                    // WHERE ID=3".
                    cmd.CommandText = "UPDATE Currency SET " +
                                        "Name=@Name," +
                                        "ExchangeRate = @ExchangeRate," +
                                        "ExchangeRateSell = @ExchangeRateSell," ;
                    cmd.Parameters.AddWithValue("@Name", tbName.Text.TrimEnd());
                    cmd.Parameters.AddWithValue("@ExchangeRate", System.Convert.ToDecimal(tbExchangeRate.Text));
                    cmd.Parameters.AddWithValue("@ExchangeRateSell", System.Convert.ToDecimal(tbExchangeRateSell.Text));
                    // A checked "Not use" box stores 1. An unchecked box stores NULL, not 0, in
                    // both the database and the grid row.
                    if (cbStatus.Checked == true)
                    {
                        cmd.CommandText += "Status=1,";
                    }
                    else
                    {
                        cmd.CommandText += "Status=NULL,";
                    }
                    cmd.CommandText += "UONumber=" + lLoginONumber.ToString() + ",";
                    cmd.CommandText += "UTime=GetDate()";
                    cmd.CommandText += " WHERE ID=" + lbID.Text;
                    cmd.ExecuteNonQuery();
                }
                catch( Exception err1)
                {
                    bCompleteOK = false;
                    strErrorMessage = err1.Message;
                }
                if (bCompleteOK)
                {
                    transaction.Commit();
                    transaction = null;

                    // The row to refresh is found through the parent grid's current row, so the
                    // grid must still be on the currency this dialog was opened for. Otherwise a
                    // different DataRow gets the new values.
                    drT = fParent.CurrencyDataSet.Tables["Currency"].Rows[fParent.dtGCurrency.GetRow(fParent.dtGCurrency.Row).RowIndex];
                    // Only the update columns change. Create Officer, Create Time and CONumber
                    // keep the values already in the grid row.
                    drT["Name"] = tbName.Text;
                    drT["ExchangeRate"] = System.Convert.ToDecimal(tbExchangeRate.Text);
                    drT["ExchangeRateSell"] = System.Convert.ToDecimal(tbExchangeRateSell.Text);
                    drT["UONumber"] = lLoginONumber;
                    drT["Update Officer"] = strLoginOName;
                    drT["Update Time"] = dtServerNow;
                    if (cbStatus.Checked == true)
                    {
                        drT["Status"] = 1;
                    }
                    else
                    {
                        drT["Status"] = System.DBNull.Value;
                    }
                    // Column widths are recalculated in case the new name or rates are wider than
                    // before.
                    fParent.dtGCurrency.AutoSizeColumns();
                    System.Windows.Forms.MessageBox.Show("แก้ไขรายการเสร็จเรียบร้อยแล้ว", "Done", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                }
                else
                {
                    if (transaction != null)
                    {
                        transaction.Dispose();
                        transaction = null;
                    }
                    System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
				conn.Close();
                
                Cursor = Cursors.Default;
                // A caller that used ShowDialog receives OK as the result.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();

            }
            else
            {
                MessageBox.Show("กรุณาป้อนชื่อเงินตราก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
            }
        }

        private void tbExchangeRateSell_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text on entry means the first typed digit replaces the old rate.
            tbExchangeRateSell.SelectAll();
        }

        private void tbExchangeRateSell_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckExchangeRateMoney(e.KeyChar, tbExchangeRateSell.Text, tbExchangeRateSell.SelectionStart, tbExchangeRateSell.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter in the selling-rate box saves straight away in add mode. In edit mode it
                // only moves focus back to the name.
                if (iMode == 0)
                {
                    // This calls InsertData directly, without Leave firing on this box.
                    // MakeTrueValue inside InsertData normalises both boxes anyway.
                    InsertData();
                }
                else
                {
                    // Edit mode never saves on Enter, so focus loops from the last rate box back
                    // to the name box.
                    tbName.Focus();
                }
            }
        }

        private void tbExchangeRateSell_Leave(object sender, EventArgs e)
        {
            tbExchangeRateSellLeave();
        }
        /// <summary>
        /// Works like tbExchangeRateLeave, but for the selling box: text that cannot be parsed,
        /// including empty text, becomes 0 in the rate format.
        /// </summary>
        private void tbExchangeRateSellLeave()
        {
            decimal dToday;
            dToday = new decimal();
            try
            {
                dToday = System.Convert.ToDecimal(tbExchangeRateSell.Text);
            }
            catch
            {
                dToday = new decimal();
            }
            tbExchangeRateSell.Text = dToday.ToString(myClass.m_strExchangeRateFormatString);
        }
		/// <summary>
		/// The designer code never assigns components, so the null check lets Dispose skip it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Builds a fixed-size layout, with equal minimum and maximum sizes. It wires every event
		/// handler used above and limits the name to 99 characters and each rate to 12. The tab
		/// order runs ID, name, first rate, second rate, status, OK, Cancel. The label beside
		/// tbExchangeRate reads Selling Rates and the one beside tbExchangeRateSell reads Buying
		/// Rates, so their mnemonics reach those boxes through the tab order. Because btCancel has
		/// DialogResult Cancel, it closes the dialog without saving.
		/// </summary>
		private void InitializeComponent() {

            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.lbID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.tbExchangeRate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbExchangeRateSell = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbEditHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(13, 138);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(265, 23);
            this.lbStatus.TabIndex = 8;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(284, 134);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(167, 32);
            this.cbStatus.TabIndex = 9;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            // 
            // lbID
            // 
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(284, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(65, 23);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "1";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(13, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "* Currency &Name (ชื่อเงินตรา)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(284, 38);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(464, 26);
            this.tbName.TabIndex = 3;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(265, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Currenc&y ID (รหัสเงินตรา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(645, 181);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(103, 32);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(530, 181);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(109, 32);
            this.btOK.TabIndex = 10;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // tbExchangeRate
            // 
            this.tbExchangeRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbExchangeRate.ForeColor = System.Drawing.Color.Red;
            this.tbExchangeRate.Location = new System.Drawing.Point(284, 70);
            this.tbExchangeRate.MaxLength = 12;
            this.tbExchangeRate.Name = "tbExchangeRate";
            this.tbExchangeRate.Size = new System.Drawing.Size(167, 26);
            this.tbExchangeRate.TabIndex = 5;
            this.tbExchangeRate.Text = "0";
            this.tbExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbExchangeRate.Leave += new System.EventHandler(this.tbExchangeRate_Leave);
            this.tbExchangeRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbExchangeRate_KeyPress);
            this.tbExchangeRate.Enter += new System.EventHandler(this.tbExchangeRate_Enter);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(16, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(262, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "&Selling Rates (ใช้ตอนจ่ายเงินจากการซื้อสินค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbExchangeRateSell
            // 
            this.tbExchangeRateSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbExchangeRateSell.ForeColor = System.Drawing.Color.Red;
            this.tbExchangeRateSell.Location = new System.Drawing.Point(284, 102);
            this.tbExchangeRateSell.MaxLength = 12;
            this.tbExchangeRateSell.Name = "tbExchangeRateSell";
            this.tbExchangeRateSell.Size = new System.Drawing.Size(167, 26);
            this.tbExchangeRateSell.TabIndex = 7;
            this.tbExchangeRateSell.Text = "0";
            this.tbExchangeRateSell.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbExchangeRateSell.Leave += new System.EventHandler(this.tbExchangeRateSell_Leave);
            this.tbExchangeRateSell.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbExchangeRateSell_KeyPress);
            this.tbExchangeRateSell.Enter += new System.EventHandler(this.tbExchangeRateSell_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(16, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(262, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "&Buying Rates (ใช้ตอนรับเงินจากการขายสินค้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbEditHint
            // 
            this.lbEditHint.BackColor = System.Drawing.Color.Khaki;
            this.lbEditHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbEditHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEditHint.ForeColor = System.Drawing.Color.Black;
            this.lbEditHint.Location = new System.Drawing.Point(12, 169);
            this.lbEditHint.Name = "lbEditHint";
            this.lbEditHint.Size = new System.Drawing.Size(512, 44);
            this.lbEditHint.TabIndex = 12;
            this.lbEditHint.Text = "ถ้าหากมีการใช้งานเงินตรานี้ไปบ้างแล้ว ไม่ควรเปลี่ยนชื่อเงินตรา เพราะจะทำให้ข้อมูลที่เ" +
                "คยใช้เงินตรานี้ถูกเปลี่ยนชื่อตาม และอาจทำให้สับสนได้";
            this.lbEditHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEditHint.Visible = false;
            // 
            // fCurrencyAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Wheat;
            this.ClientSize = new System.Drawing.Size(760, 225);
            this.Controls.Add(this.lbEditHint);
            this.Controls.Add(this.tbExchangeRateSell);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbExchangeRate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(776, 263);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(776, 263);
            this.Name = "fCurrencyAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Currency Edit ( แก้ไขรายการเงินตราและอัตรแลกเปลี่ยน )";
            this.Load += new System.EventHandler(this.fCurrencyAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
