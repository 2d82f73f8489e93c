/*
 * Lists the delivery methods stored in the Delivery table, with the names of the officers who
 * created and last updated each one, and lets the user filter them, add or edit one through the
 * fDeliveryAddEdit dialog, or retire selected rows. fDelivery_Load reads the user's rights and
 * builds the grid's columns from a one-row schema query. btSearch_Click then refills the shared
 * DeliveryDataSet and applies the same formatting steps again. dtGDelivery_FormattingRow colours
 * retired rows as the grid draws them. The caller must set myClass before the form loads, because
 * Load uses it for the connection string and the access checks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Data;
using System.Resources;
using Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
    /// <summary>
    /// Grid form whose data lives in DeliveryDataSet; add and edit are delegated to a modal
    /// fDeliveryAddEdit that is handed this form as fParent.
    /// </summary>
    public class fDelivery : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the connection string, the access-right checks, the key filter, the decimal
        /// format string and the retired-row colours; every database handler dereferences it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Officer number of the logged-in user; it is passed to the add/edit dialog and written
        /// into UONumber when rows are retired, and it stays 0 unless the caller sets it.
        /// </summary>
        public long lLoginONumber = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        /// <summary>
        /// Holds the single table "Delivery", which the grid is bound to; the row formatter,
        /// EditDelivery and btDelete_Click all index its rows by the grid's RowIndex.
        /// </summary>
        public DataSet DeliveryDataSet = new DataSet();

        private System.Windows.Forms.TextBox tbCopy;
        public Janus.Windows.GridEX.GridEX dtGDelivery;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btEdit;
        /// <summary>
        /// Shows the row count of the Delivery table followed by a unit word, refreshed after each
        /// fill.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btSearch;
        /// <summary>
        /// The rights flags stay false until Load reads them, so no add, edit or copy is allowed
        /// before then.
        /// </summary>
        bool m_bCanAddDelivery = false;
        bool m_bCanEditCancelDelivery = false;
        bool m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; data, rights and combo items are set in fDelivery_Load.
        /// </summary>
        public fDelivery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads: it fills the status combo, applies the rights, and
        /// prepares an empty grid whose column layout matches what btSearch_Click later fills.
        /// </summary>
        private void fDelivery_Load(object sender, System.EventArgs e)
        {
            SqlConnection ConnectionSql = new SqlConnection(myClass.ConnectionString);
            SqlCommand CommandSql = ConnectionSql.CreateCommand();
            SqlDataAdapter SqlDA;
            // Tracks whether the schema query succeeded, so the error can be shown after cleanup
            // instead of inside the catch.
            bool CompleteStatus = true;
            string sSQLException = "";

            this.Cursor = Cursors.WaitCursor;
            ConnectionSql.Open();

            // The positions 0, 1 and 2 matter, because btSearch_Click maps SelectedIndex 1 and 2
            // to status conditions and treats 0 as no filter.
            cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            // Defaults the filter to in-use entries only, which is what the first Search will
            // show.
            cbStatus.SelectedIndex = 1;

            // Add has its own right, while Edit and Cancel share one; buttons without the right
            // are hidden as well as disabled.
            m_bCanAddDelivery = myClass.GetAccessLevelAllow("AddDelivery");
            m_bCanEditCancelDelivery = myClass.GetAccessLevelAllow("EditCancelDelivery");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");

            // Only the copy item is gated; Select All Rows stays available.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            if (m_bCanAddDelivery)
            {
                btAdd.Enabled = true;
                btAdd.Visible = true;
            }
            else
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
            }

            if (m_bCanEditCancelDelivery)
            {
                btEdit.Enabled = true;
                btEdit.Visible = true;
                btDelete.Enabled = true;
                btDelete.Visible = true;
            }
            else
            {
                btEdit.Enabled = false;
                btEdit.Visible = false;
                btDelete.Enabled = false;
                btDelete.Visible = false;
            }

            // CompleteStatus has not changed since it was set to true, so the schema query always
            // runs here.
            if (CompleteStatus)
            {
                // Fetches a single row only to learn the column schema; the row is cleared below,
                // so the grid opens empty with its columns, formats and captions ready, and data
                // appears only after Search.
                CommandSql.CommandText = "SELECT TOP 1 Delivery.ID,RTRIM(Delivery.Name) AS 'Name',RTRIM(Delivery.Comment) AS 'Comment',Delivery.Status,RTRIM(COff.Name) AS 'COName',Delivery.CTime,RTRIM(UOff.Name) AS 'UOName',Delivery.UTime FROM Delivery LEFT OUTER JOIN Officer COff ON Delivery.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Delivery.UONumber = UOff.OfficerNumber ";

                try
                {
                    SqlDA = new SqlDataAdapter();
                    SqlDA.SelectCommand = CommandSql;

                    // Clear empties the rows of any existing tables in the DataSet before Fill
                    // adds the fetched row, so repeated fills do not pile up rows.
                    DeliveryDataSet.Clear();
                    SqlDA.Fill(DeliveryDataSet, "Delivery");
                    SqlDA.Dispose();

                    // Without this the one sample row would show and be counted in lbNumberItems.
                    DeliveryDataSet.Tables["Delivery"].Rows.Clear();
                    // Binding happens after the sample row is removed, so the grid never shows it.
                    dtGDelivery.SetDataBinding(DeliveryDataSet, "Delivery");

                    // RetrieveStructure creates the grid columns from the bound table, and the
                    // four formatting calls that follow look those columns up by name, so they
                    // must come after it.
                    dtGDelivery.RetrieveStructure();

                    ChangeGridFormatDelivery();
                    SetColumnColorDelivery();
                    HideGridColumnDelivery();
                    ChangeColumnCaptionDelivery();
                    dtGDelivery.AutoSizeColumns();

                    // The table was just emptied, so this always shows a count of 0 at load time.
                    lbNumberItems.Text = DeliveryDataSet.Tables["Delivery"].Rows.Count.ToString() + " รายการ";

                }
                catch (Exception exp)
                {
                    CompleteStatus = false;
                    sSQLException = exp.Message;
                }
            }
            // The connection is closed whether or not the query succeeded, since the catch only
            // records the message.
            ConnectionSql.Close();

            this.Cursor = Cursors.Default;
            
            // Maximizes the form even when it is about to close on error, because this line runs
            // before the failure check.
            WindowState = FormWindowState.Maximized;

            // The error is shown only after the connection is closed and the cursor restored, and
            // the form then closes because its grid has no structure.
            if (!CompleteStatus)
            {
                MessageBox.Show(sSQLException, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Close();
                return;
            }

        }

        /// <summary>
        /// Intercepts keys before the focused control sees them, so Escape and Return behave the
        /// same from any control on the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                // Return on the focused grid opens the edit dialog and is consumed when the user
                // holds the edit/cancel right; otherwise it goes through normal key handling.
                if (msg.WParam.ToInt32() == (int)Keys.Return)
                {
                    if (dtGDelivery.Focused && m_bCanEditCancelDelivery)
                    {
                        EditDelivery();
                        return true;
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Integer columns get thousands separators and right alignment, e.g. 1234567 shows as
        /// "1,234,567"; decimals use the shared format from myClass, and DateTime columns show day,
        /// month name, year and time.
        /// </summary>
        private void ChangeGridFormatDelivery()
        {
            Type dataType;

            // Walks the DataTable's columns rather than the grid's, so each column's CLR type
            // decides its format; a column with any other type, such as string, keeps the grid
            // default.
            foreach (DataColumn col in DeliveryDataSet.Tables["Delivery"].Columns)
            {
                dataType = col.DataType;

                // Types are compared by Type object, so only exactly Int16, Int32 or Int64 columns
                // match; a byte or unsigned column falls through to the next branches.
                if (dataType == System.Type.GetType("System.Int16") || dataType == System.Type.GetType("System.Int32") || dataType == System.Type.GetType("System.Int64"))
                {
                    // Columns are looked up by DataTable name, so this must run after
                    // RetrieveStructure has created them.
                    dtGDelivery.RootTable.Columns[col.ColumnName].FormatString = "N0";
                    dtGDelivery.RootTable.Columns[col.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal format comes from myClass, so all forms using that helper show
                    // the same number of decimal places.
                    dtGDelivery.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGDelivery.RootTable.Columns[col.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    dtGDelivery.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGDelivery.RootTable.Columns[col.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }

        }

        private void SetColumnColorDelivery()
        {

        }

        private void HideGridColumnDelivery()
        {

        }

        /// <summary>
        /// Looks columns up by the SQL aliases in the SELECT, so renaming an alias there means
        /// changing it here too; ID and Status keep their raw column names as captions.
        /// </summary>
        private void ChangeColumnCaptionDelivery()
        {
            dtGDelivery.RootTable.Columns["Name"].Caption = "ชื่อการขนส่ง";
            dtGDelivery.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
            dtGDelivery.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGDelivery.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGDelivery.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGDelivery.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>
        /// Selecting all on entry lets a new search term replace the old one without clearing it
        /// first.
        /// </summary>
        private void tbName_Enter(object sender, System.EventArgs e)
        {
            tbName.SelectAll();
        }
        /// <summary>
        /// Characters rejected by CheckString are dropped; Enter moves focus to the status box,
        /// whose Enter moves back here.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            // This check is independent of the filter above, so Return also moves focus when
            // CheckString returns true for it.
            if (e.KeyChar == (char)Keys.Return)
            {
                cbStatus.Focus();
            }
        }

        /// <summary>
        /// Return here sends focus back to the name box; together with tbName_KeyPress this toggles
        /// focus between the two filter fields.
        /// </summary>
        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                tbName.Focus();
            }
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel; Close is called directly as
        /// well.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void MakeTrueValue()
        {
            // Only trailing spaces are removed; leading spaces stay.
            tbName.Text = tbName.Text.TrimEnd();
        }

        /// <summary>
        /// Opens the add dialog modally; fParent gives the dialog a reference back to this form,
        /// and this handler does not touch the grid afterwards.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            fDeliveryAddEdit fDelivery = new fDeliveryAddEdit();

            fDelivery.fParent = this;
            // Mode 0 opens the dialog for adding; EditDelivery uses mode 1.
            fDelivery.iMode = 0;
            fDelivery.lLoginONumber = lLoginONumber;
            fDelivery.myClass = myClass;
            fDelivery.ShowDialog();
        }

        /// <summary>
        /// Builds the WHERE clause from the filters, runs the full query, and rebuilds and
        /// reformats the grid from the result.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            SqlConnection ConnectionSql = new SqlConnection(myClass.ConnectionString);
            SqlCommand CommandSql = ConnectionSql.CreateCommand();
            SqlDataAdapter SqlDA;
            string sCondition = "";


            this.Cursor = Cursors.WaitCursor;

            sCondition = "";

            // An empty name box adds no name condition, so all names match.
            if (tbName.Text != "")
            {
                // Clauses are joined with AND; this check keeps the pattern uniform for each added
                // filter.
                if (sCondition != "")
                {
                    sCondition = sCondition + " AND ";
                }
                sCondition = sCondition + "Delivery.Name LIKE @Name";
                // Wraps the typed text in % so the search matches names containing it anywhere,
                // e.g. "Post" becomes "%Post%".
                CommandSql.Parameters.AddWithValue("@Name", "%" + tbName.Text + "%");
            }

            // Index 1 lists only in-use rows (Status IS NULL), index 2 only retired ones (Status =
            // 1); index 0 adds no status filter.
            if (cbStatus.SelectedIndex == 1)
            {
                if (sCondition != "")
                {
                    sCondition = sCondition + " AND ";
                }
                sCondition = sCondition + "Delivery.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                if (sCondition != "")
                {
                    sCondition = sCondition + " AND ";
                }
                sCondition = sCondition + "Delivery.Status = 1";
            }

            // LEFT OUTER JOINs keep deliveries whose creator or updater has no Officer match;
            // those name columns come back NULL. The aliases must match the names used in
            // ChangeColumnCaptionDelivery.
            CommandSql.CommandText = "SELECT Delivery.ID,RTRIM(Delivery.Name) AS 'Name',RTRIM(Delivery.Comment) AS 'Comment',Delivery.Status,RTRIM(COff.Name) AS 'COName',Delivery.CTime,RTRIM(UOff.Name) AS 'UOName',Delivery.UTime FROM Delivery LEFT OUTER JOIN Officer COff ON Delivery.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Delivery.UONumber = UOff.OfficerNumber ";

            // With an empty name and the combo at index 0 there is no condition, and the query
            // returns every row.
            if (sCondition != "")
            {
                CommandSql.CommandText = CommandSql.CommandText + " WHERE " + sCondition;
            }

            // Rows come back sorted by name, so the grid order is alphabetical until the user
            // re-sorts it.
            CommandSql.CommandText = CommandSql.CommandText + " ORDER BY Delivery.Name ASC";

            try
            {
                // Open is inside the try here, so a connection failure is reported in the message
                // box instead of escaping the handler.
                ConnectionSql.Open();
                SqlDA = new SqlDataAdapter();
                SqlDA.SelectCommand = CommandSql;

                // Clear drops the previous result's rows, so the table holds only this search's
                // rows and the count label matches the grid.
                DeliveryDataSet.Clear();
                SqlDA.Fill(DeliveryDataSet, "Delivery");
                SqlDA.Dispose();

                dtGDelivery.SetDataBinding(DeliveryDataSet, "Delivery");
                // RetrieveStructure rebuilds the grid columns, so formats, captions and
                // auto-sizing must be applied again after it every time.
                dtGDelivery.RetrieveStructure();

                ChangeGridFormatDelivery();
                SetColumnColorDelivery();
                HideGridColumnDelivery();
                ChangeColumnCaptionDelivery();
                dtGDelivery.AutoSizeColumns();

                lbNumberItems.Text = DeliveryDataSet.Tables["Delivery"].Rows.Count.ToString() + " รายการ";

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Close runs after the catch, so the connection is released on failure too; closing a
            // connection that never opened has no effect.
            ConnectionSql.Close();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Retires the selected delivery methods after a confirmation that defaults to No; with
        /// nothing selected it only shows a guide message.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            bool bCloseSummaryOfWithdrawThai = false;
            int i = 0;
            if (dtGDelivery.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("คุณต้องการยกเลิกรายการ การขนส่ง ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bool CompleteStatus;
                    // One connection and one command object are reused for every selected row;
                    // only CommandText changes on each pass.
                    SqlConnection Sqlconn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Sqlcomm = Sqlconn.CreateCommand();
                    long lID = 0;
                    string strName = "";

                    this.Cursor = Cursors.WaitCursor;
                    Sqlconn.Open();
                    // Walks the selection from last to first; each row is retired on its own, and
                    // a failure only reports that row's name before moving on.
                    for (i = dtGDelivery.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        // Each selected item's Position is resolved to a grid row, and the row's
                        // ID and trimmed Name are read for the update and the error message.
                        lID = Convert.ToInt32(dtGDelivery.GetRow(dtGDelivery.SelectedItems[i].Position).Cells["ID"].Value);
                        strName = Convert.ToString(dtGDelivery.GetRow(dtGDelivery.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                        // Retiring is a soft change: the row stays in the table with Status = 1
                        // and the current officer and server time stamped as the last update.
                        Sqlcomm.CommandText = "UPDATE Delivery SET Status = 1,UONumber = " + lLoginONumber +
                             ",UTime = GetDate() WHERE ID = " + lID;

                        // Reset for each row, so one failure does not mark later rows as failed.
                        CompleteStatus = true;
                        try
                        {
                            // Any exception from the update is swallowed here and reported through
                            // the per-row message below.
                            Sqlcomm.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            CompleteStatus = false;
                        }

                        if (!CompleteStatus)
                        {
                            MessageBox.Show("ไม่สามารถยกเลิกรายการ การขนส่ง ชื่อ " + strName +
                                " เป็นการขนส่งที่ไม่ได้ใช้แล้ว!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // Mirrors the server change in the local DataTable so the row turns to
                            // the retired colours without a new query; it stays listed even under
                            // the in-use filter until the next Search.
                            DeliveryDataSet.Tables["Delivery"].Rows[dtGDelivery.GetRow(dtGDelivery.SelectedItems[i].Position).RowIndex]["Status"] = 1;
                            DeliveryDataSet.Tables["Delivery"].Rows[dtGDelivery.GetRow(dtGDelivery.SelectedItems[i].Position).RowIndex]["UOName"] = lLoginONumber.ToString();
                            DeliveryDataSet.Tables["Delivery"].Rows[dtGDelivery.GetRow(dtGDelivery.SelectedItems[i].Position).RowIndex]["UTime"] = DateTime.Now;
                            // Set when at least one row was retired, so the completion message is
                            // skipped when every update failed.
                            bCloseSummaryOfWithdrawThai = true;
                        }
                    }
                    // Closed after the loop, once every selected row has been attempted.
                    Sqlconn.Close();

                    this.Cursor = Cursors.Default;

                    if (bCloseSummaryOfWithdrawThai)
                    {
                        // Refits the column widths, since the retired rows now show longer status
                        // text and new update values.
                        dtGDelivery.AutoSizeColumns();
                        MessageBox.Show("โปรแกรมได้ทำการ ยกเลิก การขนส่ง เสร็จเรียบร้อยแล้ว.", "Delete message",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ การขนส่ง ที่ต้องการยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shares EditDelivery with the Return key in ProcessCmdKey and with the grid's
        /// double-click.
        /// </summary>
        private void btEdit_Click(object sender, System.EventArgs e)
        {
            EditDelivery();
        }

        /// <summary>
        /// Opens the dialog in mode 1, pre-filled with the current row's ID, name, comment and
        /// status; the ID is handed over as label text.
        /// </summary>
        private void EditDelivery()
        {
            // Editing needs exactly one selected row; the values are then read from the grid's
            // current row.
            if (dtGDelivery.SelectedItems.Count == 1)
            {
                fDeliveryAddEdit fDelivery = new fDeliveryAddEdit();

                fDelivery.lLoginONumber = lLoginONumber;
                fDelivery.myClass = myClass;
                fDelivery.fParent = this;
                fDelivery.iMode = 1;
                // Values are taken from dtGDelivery.Row, the current row, not from
                // SelectedItems[0]; the single-selection check above is what ties the two together
                // in the usual case.
                fDelivery.lbID.Text = Convert.ToInt32(dtGDelivery.GetRow(dtGDelivery.Row).Cells["ID"].Value).ToString();
                fDelivery.tbName.Text = Convert.ToString(dtGDelivery.GetRow(dtGDelivery.Row).Cells["Name"].Value).TrimEnd();

                // A NULL comment leaves the dialog's comment box as it was built.
                if (!DeliveryDataSet.Tables["Delivery"].Rows[dtGDelivery.GetRow(dtGDelivery.Row).RowIndex].IsNull("Comment"))
                {
                    fDelivery.tbComment.Text = Convert.ToString(dtGDelivery.GetRow(dtGDelivery.Row).Cells["Comment"].Value).TrimEnd();
                }

                // A non-null Status opens the dialog with its status box checked, i.e. already
                // retired.
                if (!DeliveryDataSet.Tables["Delivery"].Rows[dtGDelivery.GetRow(dtGDelivery.Row).RowIndex].IsNull("Status"))
                {
                    fDelivery.cbStatus.Checked = true;
                }

                fDelivery.ShowDialog();
            }
            else
            {
                // Shown when zero rows or more than one row are selected.
                MessageBox.Show("กรุณาเลือกรายการ การขนส่ง ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes back to the grid only when it has rows to pick from.
                if (dtGDelivery.RowCount > 0)
                {
                    dtGDelivery.Focus();
                }
            }
        }

        /// <summary>
        /// Called by the grid for each row it formats; it reads Status from DeliveryDataSet by the
        /// row's RowIndex, so the bound table and the grid rows must stay in step.
        /// </summary>
        private void dtGDelivery_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only data records are styled; group and other row types are left unchanged.
            if (e.Row.RowType == RowType.Record)
            {
                // Used as a 0/1 flag: 1 means the row is retired and gets the cancel colours
                // below.
                long lID = 0;
                // Status NULL means the delivery method is in use; any non-null value marks it
                // retired, matching the Status = 1 written by btDelete_Click.
                if (DeliveryDataSet.Tables["Delivery"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    lID = 0;
                }
                else
                {
                    lID = 1;
                    // Replaces the raw status value with the retired label in the displayed cell
                    // only; the DataTable keeps its value.
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                }

                if (lID == 1)	//ถ้ารายการที่เลือกเป็น Status//
                {
                    // A new style object is built for each retired row from the colours held by
                    // myClass; in-use rows keep the grid's normal and alternating styles.
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = myClass.ColorCancelFore;
                    style.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = style;
                }

            }
        }

        private void dtGDelivery_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Double-click opens editing only for users holding the edit/cancel right.
            if (m_bCanEditCancelDelivery)
            {
                btEdit_Click(sender, e);
            }
        }

        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // The grid's clip text is routed through the hidden tbCopy so TextBox.Copy places it
            // on the clipboard.
            tbCopy.Text = dtGDelivery.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Clears first, then selects every row index from 0 to RowCount - 1.
            dtGDelivery.SelectedItems.Clear();
            for (int i = 0; i < dtGDelivery.RowCount; i++)
            {
                dtGDelivery.SelectedItems.Add(i);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, and then lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.dtGDelivery = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGDelivery)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(726, 7);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 13;
            this.tbCopy.Visible = false;
            // 
            // dtGDelivery
            // 
            this.dtGDelivery.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGDelivery.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGDelivery.AutoEdit = true;
            this.dtGDelivery.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGDelivery.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGDelivery.ContextMenuStrip = this.ctMenuStrip;
            this.dtGDelivery.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGDelivery.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGDelivery.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGDelivery.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGDelivery.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGDelivery.GroupByBoxVisible = false;
            this.dtGDelivery.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGDelivery.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGDelivery.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGDelivery.Location = new System.Drawing.Point(8, 90);
            this.dtGDelivery.Name = "dtGDelivery";
            this.dtGDelivery.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGDelivery.Size = new System.Drawing.Size(757, 336);
            this.dtGDelivery.TabIndex = 6;
            this.dtGDelivery.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGDelivery.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGDelivery_RowDoubleClick);
            this.dtGDelivery.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGDelivery_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(262, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(242, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(262, 31);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(242, 24);
            this.cbStatus.TabIndex = 3;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(192, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Delivery De&tail (รายการ การขนส่ง)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(8, 32);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(248, 22);
            this.tbName.TabIndex = 1;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Delivery &Name (ชื่อการขนส่ง)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(680, 64);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems.TabIndex = 4;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Lavender;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 427);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(160, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มการขนส่ง)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(341, 427);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(184, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกการขนส่ง)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(662, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Lavender;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(174, 427);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(161, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขการขนส่ง)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(621, 427);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 10;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGDelivery);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btSearch);
            this.Name = "fDelivery";
            this.ShowInTaskbar = false;
            this.Text = "Domestic Delivery (การขนส่งในประเทศ)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fDelivery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGDelivery)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
