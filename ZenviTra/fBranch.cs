/*
 * Lists, searches, adds, edits and deletes rows of the SQL Server Branch table, and also lets a
 * caller pick branches when iMode is above zero. On load it reads permission flags through
 * myClass, shows or hides buttons to match, binds an empty Branch table to the grid to get its
 * columns, then runs btSearchClick to fill BranchDataSet and reformat the grid. iMode 0 manages
 * branches, 1 returns one chosen branch through m_lSelectBranchNumber and m_strSelectBranchName,
 * and 2 appends the chosen branches as connection rows on the fLogIn form in fPLogIn. Adding and
 * editing are handed to fBranchEdit dialogs, and deleting runs in a transaction before the local
 * row is dropped. Callers must set myClass, plus fParent or fPLogIn where the mode uses them,
 * before showing the form, because Load uses myClass at once.
 */
namespace ZenviTra
{
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class fBranch : Form
    {
        private Button btAdd;
        private Button btCancel;
        private Button btDelete;
        private Button btEdit;
        private Button btEditClientInBranch;
        private Button btOK;
        private Button btPrint;
        private Button btSearch;
        private Button bSetProperty;
        /// <summary>
        /// Holds the single table "Branch" that the grid is bound to; each search clears and
        /// refills it, so the grid always shows the latest query result.
        /// </summary>
        public DataSet BranchDataSet = new DataSet();
        private bool bCanManageBranch = false;
        private IContainer components;
        private ToolStripMenuItem ctCopy;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctSelectAllRows;
        public Janus.Windows.GridEX.GridEX dtGBranch;
        /// <summary>
        /// Used only in mode 2, where SelectFromLogIn writes new rows into this form's Connection
        /// table and saves them; it must be set before OK is pressed in that mode.
        /// </summary>
        public fLogIn fPLogIn = null;
        /// <summary>
        /// Read by bSetProperty_Click when the edited branch is the one logged in, so it must be
        /// set whenever that button can be used.
        /// </summary>
        public fMain fParent = null;
        /// <summary>
        /// 0 means manage branches, 1 means pick one branch, 2 means pick branches for the login
        /// list; any value above 0 also changes the layout and buttons in Load.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Officer number of the current login; the value 1 lets EditBranch open any branch, not
        /// only the logged-in one.
        /// </summary>
        public long lLoginONumber = 0L;
        private Label label2;
        private Label label4;
        public Label lbDetail;
        public Label lbNumberItems;
        /// <summary>
        /// Set by the caller before the form is shown; in Load it forces editing on, turns the
        /// default-property button off and shows Add and Delete, and it is passed to fBranchEdit to
        /// widen what that dialog may change.
        /// </summary>
        public bool m_bCanAddEditDeleteBranch = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanEditBranch = false;
        private bool m_bCanEditBranchDefaultProperty = false;
        /// <summary>
        /// Stays false until ProcessCmdKey sets it; btAdd_Click forwards it to the new fBranchEdit
        /// dialog.
        /// </summary>
        private bool m_bCheckAddBranchRemain = false;
        /// <summary>
        /// Result of mode 1, filled by SelectNormal from the current grid row together with
        /// m_strSelectBranchName before the dialog returns OK.
        /// </summary>
        public long m_lSelectBranchNumber = 0L;
        /// <summary>
        /// Filled from the Name column, not BranchName.
        /// </summary>
        public string m_strSelectBranchName = "";
        public MyClass myClass;
        private TextBox tbBranchName;
        private TextBox tbCopy;

        public fBranch()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens fBranchEdit in mode 0 with blank fields and this form as its parent; this method
        /// does not re-run the search after the dialog closes.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            fBranchEdit edit = new fBranchEdit
            {
                iMode = 0,
                fParent = this,
                lLoginONumber = this.lLoginONumber,
                myClass = this.myClass,
                m_bCanEditMoreThan10NumClient = this.m_bCanAddEditDeleteBranch,
                m_bCheckAddBranchRemain = this.m_bCheckAddBranchRemain,
                m_bCanEditWebsite = this.m_bCanAddEditDeleteBranch
            };
            edit.ShowDialog();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Deletes the single selected branch after a Yes/No prompt whose default answer is No. It
        /// reads BranchNumber from the grid's current row, refuses branch 1, opens a connection and
        /// transaction, and then runs both DELETE statements. Each step runs only while bComplete
        /// is still true, so the first failure skips the rest and its message is shown at the end.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (this.dtGBranch.SelectedItems.Count == 1)
            {
                if (MessageBox.Show("คุณต้องการลบรายการ สาขา ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                    SqlCommand command = connection.CreateCommand();
                    SqlTransaction transaction = null;
                    bool bComplete = true;
                    long lBranchNumber = 0L;
                    DataRow[] foundRows = null;
                    string error = "";
                    base.Cursor = Cursors.WaitCursor;
                    // Convert.ToInt32 is widened to long here; the value is then used directly in
                    // the SQL text and in the DataTable filter.
                    lBranchNumber = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchNumber"].Value);
                    // Branch 1 is never deleted; the check comes before any database work, so no
                    // connection is opened for it.
                    if (bComplete && (lBranchNumber == 1L))
                    {
                        bComplete = false;
                        error = "สาขา 1 เป็นสาขาที่โปรแกรมได้สร้างขึ้น\nไม่สามารถลบออกได้ !";
                    }
                    if (bComplete)
                    {
                        try
                        {
                            connection.Open();
                            transaction = connection.BeginTransaction();
                            command.Transaction = transaction;
                        }
                        catch (Exception ex)
                        {
                            bComplete = false;
                            error = ex.Message;
                        }
                    }
                    if (bComplete)
                    {
                        try
                        {
                            // BillNumberRun rows for the branch are removed before the Branch row
                            // itself, and both statements share the one transaction.
                            command.CommandText = "DELETE FROM BillNumberRun  WHERE BranchNumber = " + lBranchNumber;
                            command.ExecuteNonQuery();
                            command.CommandText = "DELETE FROM Branch  WHERE BranchNumber = " + lBranchNumber;
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            bComplete = false;
                            error = ex.Message;
                        }
                    }
                    if (bComplete)
                    {
                        // Only after the commit is the row removed from the local table;
                        // AcceptChanges drops it for good, so the grid updates without another
                        // query and the count label reads the new grid RowCount.
                        transaction.Commit();
                        transaction = null;
                        foundRows = this.BranchDataSet.Tables["Branch"].Select("BranchNumber = " + lBranchNumber);
                        foundRows[0].Delete();
                        this.BranchDataSet.Tables["Branch"].AcceptChanges();
                        this.lbNumberItems.Text = this.dtGBranch.RowCount + " รายการ";
                    }
                    connection.Close();
                    base.Cursor = Cursors.Default;
                    if (bComplete)
                    {
                        MessageBox.Show("โปรแกรมได้ทำการ ลบข้อมูลสาขาเสร็จเรียบร้อยแล้ว.", "Delete message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการลบเพียง 1 รายการ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            this.EditBranch();
        }

        /// <summary>
        /// Needs exactly one selected row, then passes that branch's number and trimmed name to the
        /// fBranchClient dialog.
        /// </summary>
        private void btEditClientInBranch_Click(object sender, EventArgs e)
        {
            if (this.dtGBranch.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fBranchClient client = new fBranchClient
            {
                myClass = this.myClass,
                lLoginONumber = this.lLoginONumber,
                m_lBranchNumber = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchNumber"].Value),
                m_strBranchName = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchName"].Value).TrimEnd()
            };
            client.ShowDialog();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.OKClick();
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            MessageBox.Show("UNDER CONSTRUCTION!");
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            this.btSearchClick();
        }

        /// <summary>
        /// Runs the branch query and rebinds the grid. A non-empty name box adds a parameterised
        /// LIKE that wraps the text in %, so typing "Ban" matches any BranchName containing "Ban".
        /// strWhere is built so that further conditions can be joined with AND. After Fill,
        /// RetrieveStructure rebuilds the grid columns, so formats and captions must be applied
        /// again after every fill, and in this order. Errors are shown in a message box, and the
        /// connection is closed on both paths.
        /// </summary>
        private void btSearchClick()
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            string strWhere = "";
            base.Cursor = Cursors.WaitCursor;
            strWhere = "";
            if (this.tbBranchName.Text != "")
            {
                if (strWhere != "")
                {
                    strWhere = strWhere + " AND ";
                }
                strWhere = strWhere + "BranchName LIKE N'%' + @BranchName + N'%'";
                command.Parameters.AddWithValue("@BranchName", this.tbBranchName.Text);
            }
            // RTRIM removes trailing padding from the text columns; the two LEFT OUTER JOINs to
            // Officer turn the creator and updater numbers into names, so a branch with no
            // matching officer still appears with an empty name.
            command.CommandText = @"SELECT Branch.BranchNumber,RTRIM(Branch.BranchCode) AS 'BranchCode',RTRIM(Branch.Name) AS 'Name',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Branch.RDBranchName) AS 'RDBranchName',Branch.DiscountP,Branch.ChargePercent,Branch.NumClient,RTRIM(Branch.Tel) AS 'Tel',RTRIM(Branch.Fax) AS 'Fax',RTRIM(Branch.TaxCode) AS 'TaxCode',RTRIM(Branch.Address) AS 'Address',RTRIM(Branch.CountryOfOrigin) AS 'CountryOfOrigin',RTRIM(Branch.Website) AS 'Website',RTRIM(COff.Name) AS 'COName',Branch.Status,Branch.CTime,RTRIM(UOff.Name) AS 'UOName',Branch.UTime FROM Branch LEFT OUTER JOIN Officer COff ON Branch.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Branch.UONumber = UOff.OfficerNumber ";
            if (strWhere != "")
            {
                command.CommandText = command.CommandText + " WHERE " + strWhere;
            }
            // Rows come back in BranchNumber order, which is the order the grid shows them in.
            command.CommandText = command.CommandText + " ORDER BY Branch.BranchNumber ASC";
            try
            {
                connection.Open();
                SqlDataAdapter adapter = new SqlDataAdapter
                {
                    SelectCommand = command
                };
                this.BranchDataSet.Clear();
                adapter.Fill(this.BranchDataSet, "Branch");
                adapter.Dispose();
                this.dtGBranch.SetDataBinding(this.BranchDataSet, "Branch");
                this.dtGBranch.RetrieveStructure();
                this.ChangeGridFormatBranch();
                this.SetColumnColorBranch();
                this.HideGridColumnBranch();
                this.ChangeColumnCaptionBranch();
                this.dtGBranch.AutoSizeColumns();
                this.lbNumberItems.Text = this.BranchDataSet.Tables["Branch"].Rows.Count + " รายการ";
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            connection.Close();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens fBranchProperty for the one selected branch. When it returns Yes and that branch
        /// is the logged-in branch in myClass.BranchNumber, its m_iAlwaysUseSmartMenu value is
        /// copied to the main form, so the running session uses the new setting.
        /// </summary>
        private void bSetProperty_Click(object sender, EventArgs e)
        {
            if (this.dtGBranch.SelectedItems.Count == 1)
            {
                fBranchProperty property = new fBranchProperty
                {
                    lLoginONumber = this.lLoginONumber,
                    myClass = this.myClass,
                    lbBranchNumber = { Text = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchNumber"].Value).ToString() },
                    lbBranchName = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchName"].Value).TrimEnd() }
                };
                if (property.ShowDialog() == DialogResult.Yes)
                {
                    if (Convert.ToInt32(property.lbBranchNumber.Text) == this.myClass.BranchNumber)
                    {
                        this.fParent.m_iAlwaysUseSmartMenu = property.m_iAlwaysUseSmartMenu;
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The column keys must match the aliases in the SELECT statements; Website and Status get
        /// no caption here and keep their column names as headers.
        /// </summary>
        private void ChangeColumnCaptionBranch()
        {
            this.dtGBranch.RootTable.Columns["BranchNumber"].Caption = "ID";
            this.dtGBranch.RootTable.Columns["BranchCode"].Caption = "รหัสสาขา";
            this.dtGBranch.RootTable.Columns["Name"].Caption = "ชื่อกิจการ";
            this.dtGBranch.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา";
            this.dtGBranch.RootTable.Columns["RDBranchName"].Caption = "ชื่อสาขาตามกรมสรรพากร";
            this.dtGBranch.RootTable.Columns["DiscountP"].Caption = "ส่วนลด %";
            this.dtGBranch.RootTable.Columns["ChargePercent"].Caption = "% Service Charge";
            this.dtGBranch.RootTable.Columns["NumClient"].Caption = "จำนวนเครื่อง";
            this.dtGBranch.RootTable.Columns["Address"].Caption = "ที่อยู่";
            this.dtGBranch.RootTable.Columns["Tel"].Caption = "เบอร์โทรศัพท์";
            this.dtGBranch.RootTable.Columns["Fax"].Caption = "เบอร์โทรสาร";
            this.dtGBranch.RootTable.Columns["TaxCode"].Caption = "เลขผู้เสียภาษี";
            this.dtGBranch.RootTable.Columns["CountryOfOrigin"].Caption = "Country of Origin (แหล่งกำเนิดสินค้า)";
            this.dtGBranch.RootTable.Columns["COName"].Caption = "Create Officer";
            this.dtGBranch.RootTable.Columns["CTime"].Caption = "Create Time";
            this.dtGBranch.RootTable.Columns["UOName"].Caption = "Update Officer";
            this.dtGBranch.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>
        /// Walks the DataTable columns, not the grid columns, and formats the matching grid column
        /// by data type. Int16, Int32 and Int64 use "N0" aligned right, so 1234 shows as "1,234"
        /// under a comma-grouping culture. Decimals take their format from myClass and are aligned
        /// right. DateTime shows the full month name and time and is centred. Every other type
        /// keeps the grid default.
        /// </summary>
        private void ChangeGridFormatBranch()
        {
            foreach (DataColumn column in this.BranchDataSet.Tables["Branch"].Columns)
            {
                Type dataType = column.DataType;
                if (((dataType == Type.GetType("System.Int16")) || (dataType == Type.GetType("System.Int32"))) || (dataType == Type.GetType("System.Int64")))
                {
                    this.dtGBranch.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtGBranch.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    continue;
                }
                if (dataType == Type.GetType("System.Decimal"))
                {
                    this.dtGBranch.RootTable.Columns[column.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGBranch.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    continue;
                }
                if (dataType == Type.GetType("System.DateTime"))
                {
                    this.dtGBranch.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    this.dtGBranch.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Copies through the hidden tbCopy box: the grid's clip text goes into the box, is
        /// selected, and TextBox.Copy places it on the clipboard. Load disables this menu item when
        /// the CopyGridDataToClipboard access level is not allowed.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            this.tbCopy.Text = this.dtGBranch.GetClipString();
            this.tbCopy.SelectAll();
            this.tbCopy.Copy();
        }

        /// <summary>
        /// Clears the selection, then adds every position from 0 to RowCount-1, so every row shown
        /// ends up selected.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            this.dtGBranch.SelectedItems.Clear();
            for (int i = 0; i < this.dtGBranch.RowCount; i++)
            {
                this.dtGBranch.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Only record rows are coloured, not group or header rows. A DiscountP or ChargePercent of
        /// exactly 0 is drawn in myClass.ColorZeroFore and any other value in black, so a discount
        /// of 0.00 stands out from 5.00.
        /// </summary>
        private void dtGBranch_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                if (Convert.ToDecimal(e.Row.Cells["DiscountP"].Value) == 0M)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle style1 = new Janus.Windows.GridEX.GridEXFormatStyle
                    {
                        ForeColor = this.myClass.ColorZeroFore
                    };
                    e.Row.Cells["DiscountP"].FormatStyle = style1;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle style2 = new Janus.Windows.GridEX.GridEXFormatStyle
                    {
                        ForeColor = Color.Black
                    };
                    e.Row.Cells["DiscountP"].FormatStyle = style2;
                }
                if (Convert.ToDecimal(e.Row.Cells["ChargePercent"].Value) == 0M)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle style3 = new Janus.Windows.GridEX.GridEXFormatStyle
                    {
                        ForeColor = this.myClass.ColorZeroFore
                    };
                    e.Row.Cells["ChargePercent"].FormatStyle = style3;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle style4 = new Janus.Windows.GridEX.GridEXFormatStyle
                    {
                        ForeColor = Color.Black
                    };
                    e.Row.Cells["ChargePercent"].FormatStyle = style4;
                }
            }
        }

        /// <summary>
        /// In mode 0 a double-click edits, but only when m_bCanEditBranch is true. In the selection
        /// modes it confirms the choice through OKClick, which is the same rule ProcessCmdKey
        /// applies to its grid key.
        /// </summary>
        private void dtGBranch_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (this.iMode == 0L)
            {
                if (this.m_bCanEditBranch)
                {
                    this.EditBranch();
                }
            }
            else
            {
                this.OKClick();
            }
        }

        /// <summary>
        /// Opens fBranchEdit in mode 1, filled from the grid's current row. Editing is allowed when
        /// that row is the logged-in branch, when m_bCanAddEditDeleteBranch is set, or when the
        /// login officer is 1; otherwise a guide message is shown. Percentages are written with
        /// "#0.00", so 7.5 becomes "7.50" and 0 becomes "0.00". Text fields are trimmed of trailing
        /// spaces before they are shown.
        /// </summary>
        private void EditBranch()
        {
            if (this.dtGBranch.SelectedItems.Count == 1)
            {
                if ((Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchNumber"].Value) == this.myClass.BranchNumber) || this.m_bCanAddEditDeleteBranch || (this.lLoginONumber == 1L))
                {
                    fBranchEdit edit = new fBranchEdit
                    {
                        fParent = this,
                        lLoginONumber = this.lLoginONumber,
                        myClass = this.myClass,
                        lbBranchNumber = { Text = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchNumber"].Value).ToString() },
                        tbName = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["Name"].Value).TrimEnd() },
                        tbBranchCode = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchCode"].Value).TrimEnd() },
                        tbBranchName = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchName"].Value).TrimEnd() },
                        tbRDBranchName = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["RDBranchName"].Value).TrimEnd() },
                        tbAddress = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["Address"].Value).TrimEnd() },
                        tbTel = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["Tel"].Value).TrimEnd() },
                        tbFax = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["Fax"].Value).TrimEnd() },
                        tbTaxCode = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["TaxCode"].Value).TrimEnd() },
                        tbCountryOfOrigin = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["CountryOfOrigin"].Value).TrimEnd() },
                        tbDiscountP = { Text = Convert.ToDecimal(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["DiscountP"].Value).ToString("#0.00") },
                        tbChargePercent = { Text = Convert.ToDecimal(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["ChargePercent"].Value).ToString("#0.00") },
                        tbNumClient = { Text = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["NumClient"].Value).ToString() },
                        tbWebsite = { Text = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["Website"].Value).TrimEnd() },
                        m_bCanEditMoreThan10NumClient = this.m_bCanAddEditDeleteBranch,
                        m_bCanEditWebsite = this.m_bCanAddEditDeleteBranch,
                        iMode = 1
                    };
                    edit.ShowDialog();
                }
                else
                {
                    MessageBox.Show("สาขาที่จะแก้ไขต้องเป็นสาขานี้เท่านั้น ไม่สามารถแก้ไขข้อมูลสาขาอื่นได้ !\n(ยกเว้น Admin ที่สามารถแก้ไขข้อมูลสาขาอื่นได้)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Gets the permission flags from myClass first, then lets m_bCanAddEditDeleteBranch
        /// override them, and sets button visibility from the result.
        /// </summary>
        private void fBranch_Load(object sender, EventArgs e)
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            bool bComplete = true;
            string error = "";
            base.Cursor = Cursors.WaitCursor;
            connection.Open();
            this.m_bCanEditBranch = this.myClass.GetAccessLevelAllow("EditBranch");
            this.m_bCanEditBranchDefaultProperty = this.myClass.GetAccessLevelAllow("EditBranchDefaultProperty");
            this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!this.m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled = false;
            }
            // This override runs after the access-level reads, so an admin always gets Edit and
            // never gets the default-property button, whatever the access levels say.
            if (this.m_bCanAddEditDeleteBranch)
            {
                this.m_bCanEditBranch = true;
                this.m_bCanEditBranchDefaultProperty = false;
            }
            if (this.m_bCanEditBranch)
            {
                this.btEdit.Enabled = true;
                this.btEdit.Visible = true;
            }
            else
            {
                this.btEdit.Enabled = false;
                this.btEdit.Visible = false;
            }
            if (this.m_bCanEditBranchDefaultProperty)
            {
                this.bSetProperty.Enabled = true;
                this.bSetProperty.Visible = true;
            }
            else
            {
                this.bSetProperty.Enabled = false;
                this.bSetProperty.Visible = false;
            }
            if (this.m_bCanAddEditDeleteBranch)
            {
                this.btAdd.Enabled = true;
                this.btAdd.Visible = true;
                this.btDelete.Enabled = true;
                this.btDelete.Visible = true;
            }
            else
            {
                this.btAdd.Enabled = false;
                this.btAdd.Visible = false;
                this.btDelete.Enabled = false;
                this.btDelete.Visible = false;
            }
            if (bComplete)
            {
                // TOP 1 is used only to learn the column layout: the fetched rows are cleared
                // straight after Fill, so the grid is bound and formatted with columns but no data
                // until the search below runs.
                command.CommandText = "SELECT TOP 1 Branch.BranchNumber,RTRIM(Branch.BranchCode) AS 'BranchCode',RTRIM(Branch.Name) AS 'Name',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Branch.RDBranchName) AS 'RDBranchName',Branch.DiscountP,Branch.ChargePercent,Branch.NumClient,RTRIM(Branch.Tel) AS 'Tel',RTRIM(Branch.Fax) AS 'Fax',RTRIM(Branch.TaxCode) AS 'TaxCode',RTRIM(Branch.Address) AS 'Address',RTRIM(Branch.CountryOfOrigin) AS 'CountryOfOrigin',RTRIM(Branch.Website) AS 'Website',Branch.Status,RTRIM(COff.Name) AS 'COName',Branch.CTime,RTRIM(UOff.Name) AS 'UOName',Branch.UTime FROM Branch LEFT OUTER JOIN Officer COff ON Branch.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Branch.UONumber = UOff.OfficerNumber ";
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter
                    {
                        SelectCommand = command
                    };
                    this.BranchDataSet.Clear();
                    adapter.Fill(this.BranchDataSet, "Branch");
                    adapter.Dispose();
                    this.BranchDataSet.Tables["Branch"].Rows.Clear();
                    this.dtGBranch.SetDataBinding(this.BranchDataSet, "Branch");
                    this.dtGBranch.RetrieveStructure();
                    this.ChangeGridFormatBranch();
                    this.SetColumnColorBranch();
                    this.HideGridColumnBranch();
                    this.ChangeColumnCaptionBranch();
                    this.dtGBranch.AutoSizeColumns();
                    this.lbNumberItems.Text = this.BranchDataSet.Tables["Branch"].Rows.Count + " รายการ";
                }
                catch (Exception exception)
                {
                    bComplete = false;
                    error = exception.Message;
                }
            }
            connection.Close();
            base.Cursor = Cursors.Default;
            // Selection modes hide Edit, Set Property and Print, show OK, and place the form on
            // the right 60% of the primary screen's working area. For example, a width of 1920
            // gives left 768 and width 1152, at full working height.
            if (this.iMode > 0L)
            {
                this.btEdit.Enabled = false;
                this.btEdit.Visible = false;
                this.bSetProperty.Enabled = false;
                this.bSetProperty.Visible = false;
                this.btPrint.Enabled = false;
                this.btPrint.Visible = false;
                this.btOK.Enabled = true;
                this.btOK.Visible = true;
                int width = Screen.PrimaryScreen.WorkingArea.Width;
                int height = Screen.PrimaryScreen.WorkingArea.Height;
                this.Text = "Select Branch ( เลือกสาขา )";
                this.SetBounds((int)(width * 0.4), 1, width - ((int)(width * 0.4)), height);
                this.btSearch_Click(sender, e);
            }
            // The search runs in every mode, so the form opens with all branches listed, or only
            // those matching a name already in the box.
            this.btSearchClick();
            // Only management mode stays maximized; the selection modes keep the bounds set above.
            if (this.iMode == 0L)
            {
                base.WindowState = FormWindowState.Maximized;
            }
        }

        private void HideGridColumnBranch()
        {
        }

        /// <summary>
        /// Builds the controls. btOK, btAdd, btDelete and btPrint start hidden, and Load or
        /// ProcessCmdKey decide when they appear. The grid is read-only and allows multiple
        /// selection, which the select-all menu and the multi-branch login choice depend on.
        /// btCancel is the form's CancelButton, and Load is wired to fBranch_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label4 = new Label();
            this.tbBranchName = new TextBox();
            this.btOK = new Button();
            this.label2 = new Label();
            this.btPrint = new Button();
            this.btCancel = new Button();
            this.lbNumberItems = new Label();
            this.btEdit = new Button();
            this.btSearch = new Button();
            this.bSetProperty = new Button();
            this.btAdd = new Button();
            this.lbDetail = new Label();
            this.btDelete = new Button();
            this.dtGBranch = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new ContextMenuStrip(this.components);
            this.ctCopy = new ToolStripMenuItem();
            this.ctSelectAllRows = new ToolStripMenuItem();
            this.tbCopy = new TextBox();
            this.btEditClientInBranch = new Button();
            ((ISupportInitialize) this.dtGBranch).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            base.SuspendLayout();
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(8, 0x48);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xbc, 0x17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Branch De&tail (รายการสาขา)";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            this.tbBranchName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tbBranchName.ForeColor = Color.Blue;
            this.tbBranchName.Location = new Point(8, 0x20);
            this.tbBranchName.MaxLength = 0x63;
            this.tbBranchName.Name = "tbBranchName";
            this.tbBranchName.Size = new Size(0x158, 0x16);
            this.tbBranchName.TabIndex = 1;
            this.tbBranchName.TextChanged += new EventHandler(this.tbBranchName_TextChanged);
            this.tbBranchName.KeyPress += new KeyPressEventHandler(this.tbBranchName_KeyPress);
            this.btOK.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btOK.BackColor = Color.Yellow;
            this.btOK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new Point(8, 0x1df);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(0x70, 0x20);
            this.btOK.TabIndex = 13;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x158, 0x17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Branch &Name (ชื่อสาขา)";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            this.btPrint.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btPrint.BackColor = Color.Ivory;
            this.btPrint.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btPrint.Image = ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new Point(0x322, 0x1b1);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new Size(0x75, 0x21);
            this.btPrint.TabIndex = 9;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.btPrint.Click += new EventHandler(this.btPrint_Click);
            this.btCancel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btCancel.BackColor = Color.Salmon;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new Point(0x79, 0x1df);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x70, 0x20);
            this.btCancel.TabIndex = 14;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.lbNumberItems.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumberItems.BackColor = Color.Transparent;
            this.lbNumberItems.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbNumberItems.ForeColor = Color.Black;
            this.lbNumberItems.Location = new Point(0x342, 0x48);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new Size(0x58, 0x17);
            this.lbNumberItems.TabIndex = 3;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = ContentAlignment.BottomRight;
            this.btEdit.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btEdit.BackColor = Color.Pink;
            this.btEdit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btEdit.Image = ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new Point(8, 0x18f);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new Size(0x70, 0x21);
            this.btEdit.TabIndex = 6;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new EventHandler(this.btEdit_Click);
            this.btSearch.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btSearch.BackColor = Color.Ivory;
            this.btSearch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btSearch.Image = ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new Point(0x30c, 0x18f);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new Size(0x8b, 0x20);
            this.btSearch.TabIndex = 10;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            this.bSetProperty.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.bSetProperty.BackColor = Color.SpringGreen;
            this.bSetProperty.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.bSetProperty.Location = new Point(0x79, 0x18f);
            this.bSetProperty.Name = "bSetProperty";
            this.bSetProperty.Size = new Size(0x180, 0x21);
            this.bSetProperty.TabIndex = 7;
            this.bSetProperty.Text = "Set Default Propert&y (กำหนดค่าเริมต้นในการใช้โปรแกรมของสาขา)";
            this.bSetProperty.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bSetProperty.UseVisualStyleBackColor = false;
            this.bSetProperty.Click += new EventHandler(this.bSetProperty_Click);
            this.btAdd.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btAdd.BackColor = Color.SkyBlue;
            this.btAdd.Enabled = false;
            this.btAdd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btAdd.Image = ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new Point(8, 0x1b1);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(0x70, 0x20);
            this.btAdd.TabIndex = 11;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Visible = false;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.lbDetail.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            this.lbDetail.BackColor = Color.Transparent;
            this.lbDetail.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbDetail.ForeColor = Color.White;
            this.lbDetail.Location = new Point(0xca, 0x48);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new Size(0x253, 0x17);
            this.lbDetail.TabIndex = 2;
            this.lbDetail.TextAlign = ContentAlignment.BottomCenter;
            this.btDelete.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btDelete.BackColor = Color.Khaki;
            this.btDelete.Enabled = false;
            this.btDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btDelete.Image = ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new Point(0x79, 0x1b1);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(0x70, 0x20);
            this.btDelete.TabIndex = 12;
            this.btDelete.Text = "&Delete (ลบ)";
            this.btDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Visible = false;
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            this.dtGBranch.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGBranch.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtGBranch.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dtGBranch.AutoEdit = true;
            this.dtGBranch.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtGBranch.ContextMenuStrip = this.ctMenuStrip;
            this.dtGBranch.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGBranch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtGBranch.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtGBranch.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtGBranch.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtGBranch.GroupByBoxVisible = false;
            this.dtGBranch.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGBranch.GroupRowFormatStyle.BackColor = Color.White;
            this.dtGBranch.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGBranch.Location = new Point(8, 0x62);
            this.dtGBranch.Name = "dtGBranch";
            this.dtGBranch.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGBranch.Size = new Size(0x38f, 300);
            this.dtGBranch.TabIndex = 5;
            this.dtGBranch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGBranch.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGBranch_RowDoubleClick);
            this.dtGBranch.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGBranch_FormattingRow);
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
            this.tbCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new Point(0x371, 8);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new Size(0x26, 20);
            this.tbCopy.TabIndex = 15;
            this.tbCopy.Visible = false;
            this.btEditClientInBranch.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btEditClientInBranch.BackColor = Color.LightSteelBlue;
            this.btEditClientInBranch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btEditClientInBranch.Location = new Point(0x1fa, 0x18f);
            this.btEditClientInBranch.Name = "btEditClientInBranch";
            this.btEditClientInBranch.Size = new Size(0xf4, 0x21);
            this.btEditClientInBranch.TabIndex = 8;
            this.btEditClientInBranch.Text = "Edit C&lient (แก้ไขข้อมูลเครื่องในแต่ละสาขา)";
            this.btEditClientInBranch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEditClientInBranch.UseVisualStyleBackColor = false;
            this.btEditClientInBranch.Click += new EventHandler(this.btEditClientInBranch_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Tan;
            base.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x3a3, 0x20b);
            base.Controls.Add(this.btEditClientInBranch);
            base.Controls.Add(this.tbCopy);
            base.Controls.Add(this.dtGBranch);
            base.Controls.Add(this.btDelete);
            base.Controls.Add(this.lbDetail);
            base.Controls.Add(this.btAdd);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.bSetProperty);
            base.Controls.Add(this.tbBranchName);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.lbNumberItems);
            base.Controls.Add(this.btPrint);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btEdit);
            base.Controls.Add(this.btSearch);
            base.Name = "fBranch";
            base.ShowInTaskbar = false;
            this.Text = "Branch ( สาขา )";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.fBranch_Load);
            ((ISupportInitialize) this.dtGBranch).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Sends a double-click down the same path as the Edit button, but only when
        /// bCanManageBranch is true.
        /// </summary>
        private void lvBranch_DoubleClick(object sender, EventArgs e)
        {
            if (this.bCanManageBranch)
            {
                this.btEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// Sends a key press of the '\r' character to the Edit path, but only when bCanManageBranch
        /// is true.
        /// </summary>
        private void lvBranch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r') && this.bCanManageBranch)
            {
                this.btEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// Picks the selection handler by mode: 1 returns one branch and 2 fills the login list. In
        /// mode 0 nothing happens.
        /// </summary>
        private void OKClick()
        {
            if (this.iMode == 1L)
            {
                this.SelectNormal();
            }
            else if (this.iMode == 2L)
            {
                this.SelectFromLogIn();
            }
        }

        /// <summary>
        /// Checks the message's WParam before normal key handling, and returning true stops the key
        /// from going any further. The first code closes the form. The second shows Add even if
        /// Load hid it and sets m_bCheckAddBranchRemain. The third acts only while the grid has
        /// focus and behaves like a row double-click. Every other key falls through to the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                return true;
            }
            if (msg.WParam.ToInt32() == 0x79)
            {
                this.btAdd.Enabled = true;
                this.btAdd.Visible = true;
                this.m_bCheckAddBranchRemain = true;
                return true;
            }
            if ((msg.WParam.ToInt32() == 13) && this.dtGBranch.Focused)
            {
                if (this.iMode == 0L)
                {
                    if (this.m_bCanEditBranch)
                    {
                        this.EditBranch();
                    }
                }
                else
                {
                    this.OKClick();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handles each selected grid item by its own Position, not by the current row. For each
        /// one it adds a Connection row on the login form, using the original online and offline
        /// data sources and database names from myClass, the branch number as text, client number
        /// "1", and the branch name as the comment. Item is the login grid's RowCount plus 1 at the
        /// moment of adding. So if the grid shows 3 rows and updates after each add, two branches
        /// get items 4 and 5. The connection file is saved after every row, and setting
        /// DialogResult to OK then ends the dialog.
        /// </summary>
        private void SelectFromLogIn()
        {
            if (this.dtGBranch.SelectedItems.Count > 0)
            {
                long lBranchNumber = 0L;
                string strBranchName = "";
                long lNumClient = 0L;
                for (int i = 0; i < this.dtGBranch.SelectedItems.Count; i++)
                {
                    lBranchNumber = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.SelectedItems[i].Position).Cells["BranchNumber"].Value);
                    strBranchName = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.SelectedItems[i].Position).Cells["BranchName"].Value).TrimEnd();
                    lNumClient = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.SelectedItems[i].Position).Cells["NumClient"].Value);
                    DataRow row = null;
                    row = this.fPLogIn.ConnectionDataSet.Tables["Connection"].NewRow();
                    row["Item"] = this.fPLogIn.dtGConnection.RowCount + 1;
                    row["DataSource"] = this.myClass.m_strDataSourceOriginal;
                    row["DatabaseName"] = this.myClass.m_strDatabaseName;
                    row["DataSourceOffLine"] = this.myClass.m_strDataSourceOfflineOriginal;
                    row["DatabaseNameOffLine"] = this.myClass.m_strDatabaseNameOffline;
                    row["BranchNumber"] = lBranchNumber.ToString();
                    row["ClientNumber"] = "1";
                    row["Comment"] = strBranchName;
                    this.fPLogIn.ConnectionDataSet.Tables["Connection"].Rows.Add(row);
                    this.fPLogIn.dtGConnection.AutoSizeColumns();
                    this.fPLogIn.lbNumberItems.Text = this.fPLogIn.dtGConnection.RowCount + " รายการ";
                    this.fPLogIn.SaveConnectionToFile();
                }
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการเพียง ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Needs exactly one selected row. It stores the current row's number and Name for the
        /// caller, then closes with OK; any other selection count shows a guide message and leaves
        /// the form open.
        /// </summary>
        private void SelectNormal()
        {
            if (this.dtGBranch.SelectedItems.Count == 1)
            {
                this.m_lSelectBranchNumber = Convert.ToInt32(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["BranchNumber"].Value);
                this.m_strSelectBranchName = Convert.ToString(this.dtGBranch.GetRow(this.dtGBranch.Row).Cells["Name"].Value).TrimEnd();
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการเพียง 1 รายการ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void SetColumnColorBranch()
        {
        }

        /// <summary>
        /// Characters that myClass.CheckString rejects are marked handled, so they never reach the
        /// box. In the selection modes the '\r' character moves focus to the grid when it has rows,
        /// so the next such key reaches ProcessCmdKey and confirms the choice. In mode 0 it does
        /// nothing further.
        /// </summary>
        private void tbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                if (this.iMode <= 0L)
                {
                    return;
                }
                if (this.dtGBranch.RowCount > 0)
                {
                    this.dtGBranch.Focus();
                }
            }
        }

        /// <summary>
        /// Searches by itself once the box holds 3 or more characters, and again on each change
        /// after that; for example "Ba" does nothing and "Ban" searches. Cutting the text back
        /// below 3 characters does not search, so the grid keeps its last result.
        /// </summary>
        private void tbBranchName_TextChanged(object sender, EventArgs e)
        {
            if (this.tbBranchName.Text.Length >= 3)
            {
                this.btSearch_Click(sender, e);
            }
        }
    }
}
