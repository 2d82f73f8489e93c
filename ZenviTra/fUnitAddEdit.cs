/*
 * Adds a new unit name to the Unit table and mirrors it into the parent form's grid. Each key
 * typed in the name box is filtered through myClass.CheckString, and both Enter and the OK button
 * run InsertData. InsertData trims the name, checks it is not empty, opens a transaction, looks
 * for a duplicate and then inserts. A single boolResult flag skips every later stage once one
 * fails, and errMsg keeps that stage's message. The row is added to fParent's dataset only after
 * commit, so the grid never shows a unit that was not saved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public class fUnitAddEdit : System.Windows.Forms.Form
	{
        public int iMode;
        /// <summary>
        /// Owner form whose UnitDataSet, dtGUnit grid and lbNumberItems label are updated after
        /// each successful insert; it must be set before InsertData runs.
        /// </summary>
        public fUnit fParent;
        /// <summary>
        /// Supplies the connection string and the per-character filter; it must be set before the
        /// form takes input, since KeyPress dereferences it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;

        public fUnitAddEdit()
        {
            InitializeComponent();
        }

        private void fUnitAddEdit_Load(object sender, System.EventArgs e)
        {
        }

        // Capture Esc-Key to avoid beep
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam holds the virtual-key code, so Esc closes the form, and returning true stops
            // the key from being passed on.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void tbName_Enter(object sender, System.EventArgs e)
        {
            // Selects the whole name on entry, so typing replaces it instead of appending.
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A character that CheckString rejects is swallowed by marking the event handled.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // Checked separately from the filter above, so Enter (char 13) starts the insert even
            // when CheckString rejects it.
            if (e.KeyChar == 13)
            {                
                InsertData();
            }
        }

        private void MakeTrueValue()
        {
            // Only trailing whitespace is removed; leading spaces stay part of the stored name.
            tbName.Text = tbName.Text.TrimEnd();
        }

        #region InsertData Function
        
        /// <summary>
        /// Each stage runs only while boolResult is true; for example an empty name fails the first
        /// check, so no connection is opened and only the prompt is shown.
        /// </summary>
        private void InsertData()
        {
            SqlConnection cnInsertUpdate = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdInsertUpdate = cnInsertUpdate.CreateCommand();
            SqlTransaction trSQL = null;
            SqlDataReader dr = null;
            DataRow newUnitRow = null;

            bool boolResult = true;
            string errMsg = "";

            Cursor = Cursors.WaitCursor;

            #region Make True Value

            MakeTrueValue();

            #endregion

            #region Check Value

            if (boolResult == true)
            {
                // Tested after trimming, so a name made only of spaces counts as empty.
                if ((tbName.Text == ""))
                {
                    boolResult = false;
                    errMsg = "กรุณาป้อน ชื่อหน่วย ก่อนกดปุ่ม OK !";
                }
            }

            #endregion

            #region Open Connection And Begin Transaction

            if (boolResult == true)
            {

                try
                {
                    cnInsertUpdate.Open();
                    // The duplicate check and the insert both run inside this transaction through
                    // cmdInsertUpdate.
                    trSQL = cnInsertUpdate.BeginTransaction();
                    cmdInsertUpdate.Transaction = trSQL;
                }
                catch (Exception ex)
                {
                    boolResult = false;
                    errMsg = ex.Message;
                }

            }
            #endregion

            #region Check ซ้ำ

            if (boolResult == true)
            {
                try
                {
                    cmdInsertUpdate.CommandText = "SELECT RTRIM(Unit.UnitName) AS 'UnitName' " +
                                                  "FROM Unit " +
                                                  "WHERE Unit.UnitName = @UnitName";
                    // Parameters are cleared before each reuse of the command so @UnitName is not
                    // added twice.
                    cmdInsertUpdate.Parameters.Clear();
                    cmdInsertUpdate.Parameters.AddWithValue("@UnitName", tbName.Text);

                    dr = cmdInsertUpdate.ExecuteReader();
                    // Any matching row means the name already exists; the reader is closed before
                    // the command is reused, since an open reader blocks further commands on the
                    // connection.
                    if (dr.HasRows)
                    {
                        boolResult = false;
                        errMsg = "หน่วย : " + tbName.Text + " ซ้ำกับที่เคยมีอยู่แล้ว !";
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    boolResult = false;
                    errMsg = ex.Message;
                }
            }
            #endregion

            #region Insert หรือ Update ลงฐานข้อมูล

            if (boolResult == true)
            {
                try
                {
                    #region Insert

                    cmdInsertUpdate.CommandText = "INSERT INTO Unit(UnitName) " +
                                                    "Values(@UnitName)";
                    cmdInsertUpdate.Parameters.Clear();
                    cmdInsertUpdate.Parameters.AddWithValue("@UnitName", tbName.Text);

                    cmdInsertUpdate.ExecuteNonQuery();

                    #endregion
                }
                catch (Exception ex)
                {
                    boolResult = false;
                    errMsg = ex.Message;
                }
            }
            #endregion

            #region Commit or Rollback

            if (boolResult == true)
            {
                trSQL.Commit();
                trSQL = null;

                #region Add ลง Grid Data

                // Only UnitName is filled; other columns of this local row keep their defaults and
                // are not read back from the database.
                newUnitRow = fParent.UnitDataSet.Tables["Unit"].NewRow();

                newUnitRow["UnitName"] = tbName.Text;

                fParent.UnitDataSet.Tables["Unit"].Rows.Add(newUnitRow);
                fParent.dtGUnit.AutoSizeColumns();

                // The count comes from the grid after the new row is added, e.g. 4 existing rows
                // give "5 รายการ".
                fParent.lbNumberItems.Text = fParent.dtGUnit.RowCount.ToString() + " รายการ";

                fParent.dtGUnit.AutoSizeColumns();

                // Active ไปแถวสุดท้าย
                fParent.dtGUnit.Row = fParent.dtGUnit.RowCount - 1;

                #endregion

                #region Clear, Enable and Set Focus

                // Clearing and refocusing leaves the dialog open for the next unit.
                tbName.Text = "";

                tbName.Focus();

                #endregion
            }
            else
            {
                #region Rollback Transaction

                // Disposing an uncommitted SqlTransaction rolls it back; trSQL is still null when
                // the connection never opened.
                if (trSQL != null)
                {
                    trSQL.Dispose();
                    trSQL = null;
                }

                #endregion
            }

            #endregion

            #region Close Connection

            // Reached on both the commit and the rollback path.
            cnInsertUpdate.Close();

            #endregion

            Cursor = Cursors.Default;

            #region Alert แจ้งเตือน Error

            // The message appears only after the cursor is restored and the connection closed.
            if (boolResult == false)
            {
                MessageBox.Show(errMsg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        #endregion

        private void btOK_Click(object sender, System.EventArgs e)
        {            
            InsertData();            
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// tbName.MaxLength is 10, so names longer than ten characters cannot be typed; btCancel
        /// has DialogResult.Cancel, so it closes the form when shown as a dialog without needing a
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(10, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "*Unit &Name (ชื่อหน่วย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(186, 12);
            this.tbName.MaxLength = 10;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(196, 22);
            this.tbName.TabIndex = 1;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(270, 63);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 3;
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
            this.btOK.Location = new System.Drawing.Point(150, 63);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(114, 32);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fUnitAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Bisque;
            this.ClientSize = new System.Drawing.Size(394, 107);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(410, 145);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(410, 145);
            this.Name = "fUnitAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unit Add (เพิ่ม หน่วย)";
            this.Load += new System.EventHandler(this.fUnitAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
