/*
 * Loads this branch's dining tables into TableFoodDataSet, binds them to the grid and shows the
 * row count. The Add and Edit buttons, and a double-click on a row, open fTableFoodAddEdit as a
 * modal dialog with this form as its parent, passing along myClass and the login officer number.
 * In edit mode the current row's ID, name, status and zone ID are copied into the dialog before it
 * opens. The dataset and grid stay public so the dialog can change their rows directly. myClass
 * must be set before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The dining tables of this branch (table TableFood) with their zone: add and edit (rename, move to another zone, not used any more) through fTableFoodAddEdit, which writes each change back into this list.
    /// </summary>
    public partial class fTableFood : Form
    {
        /// <summary>
        /// Gives the connection string and branch number, which fTableFood_Load reads as soon as
        /// the form opens.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Filled under the table name "TableFood". The query's column aliases, such as 'Create
        /// Officer', become the DataTable column names, so any code that writes rows into it must
        /// use those names.
        /// </summary>
        public DataSet TableFoodDataSet = new DataSet();

        public fTableFood()
        {
            InitializeComponent();
        }

        private void fTableFood_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataAdapter da;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The LEFT OUTER JOINs keep a table row even when its branch, zone or officer row
                // is missing; those names are then NULL. Only the rows of myClass.BranchNumber are
                // loaded, ordered by ID.
                cmd.CommandText = "SELECT TableFood.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',TableFood.ID,RTRIM(TableFood.Name) AS 'Name',TableFood.ZoneID,RTRIM(TableFoodZone.Name) AS 'ZoneName',TableFood.Status,TableFood.CTime AS 'Create Time',TableFood.CONumber,RTRIM(Off1.Name) AS 'Create Officer',TableFood.UTime AS 'Update Time',TableFood.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM TableFood LEFT OUTER JOIN Branch ON TableFood.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN TableFoodZone ON TableFood.ZoneID = TableFoodZone.ID LEFT OUTER JOIN Officer Off1 ON TableFood.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON TableFood.UONumber = Off2.OfficerNumber WHERE TableFood.BranchNumber = " + myClass.BranchNumber.ToString() + " ORDER BY TableFood.ID ASC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Fill adds to the rows already there, so the dataset is emptied first.
                TableFoodDataSet.Clear();
                da.Fill(TableFoodDataSet, "TableFood");
                da.Dispose();
                dtGTableFood.SetDataBinding(TableFoodDataSet, "TableFood");
                // Builds the grid columns from the DataTable, so the captions below can only be
                // set after this call.
                dtGTableFood.RetrieveStructure();
                dtGTableFood.RootTable.Columns["BranchName"].Caption = "สาขา";
                dtGTableFood.RootTable.Columns["ID"].Caption = "เลขที่โต๊ะ";
                dtGTableFood.RootTable.Columns["Name"].Caption = "ชื่อโต๊ะ";
                dtGTableFood.RootTable.Columns["ZoneName"].Caption = "โซน";
                dtGTableFood.AutoSizeColumns();
                lbNumberItems.Text = dtGTableFood.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // Any failure, including a missing caption column, shows a message and leaves the
                // form open with whatever was bound.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the message's key code with Escape. Returning true stops the key from being
            // handled any further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            fTableFoodAddEdit fAdd = new fTableFoodAddEdit();
            fAdd.fParent = this;
            fAdd.iMode = 0;
            fAdd.lLoginONumber = lLoginONumber;
            fAdd.myClass = myClass;
            // Blocks until the dialog closes. No reload follows because the dialog writes into
            // TableFoodDataSet itself.
            fAdd.ShowDialog();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            EditRow();
        }

        private void dtGTableFood_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditRow();
        }

        /// <summary>Opens the current row in fTableFoodAddEdit (mode 1), which writes the changes back into this grid.</summary>
        private void EditRow()
        {
            // With an empty grid there is no current row to read, so only a guide message is
            // shown.
            if (dtGTableFood.RowCount > 0)
            {
                fTableFoodAddEdit fEdit = new fTableFoodAddEdit();
                fEdit.fParent = this;
                fEdit.iMode = 1;
                fEdit.lLoginONumber = lLoginONumber;
                fEdit.myClass = myClass;
                fEdit.lbID.Text = Convert.ToInt32(dtGTableFood.GetRow(dtGTableFood.Row).Cells["ID"].Value).ToString();
                fEdit.tbName.Text = Convert.ToString(dtGTableFood.GetRow(dtGTableFood.Row).Cells["Name"].Value).TrimEnd();
                // Reads the DataTable row at the grid row's RowIndex: a non-NULL Status ticks the
                // "not used" box.
                fEdit.cbStatus.Checked = (TableFoodDataSet.Tables["TableFood"].Rows[dtGTableFood.GetRow(dtGTableFood.Row).RowIndex].IsNull("Status") == false);
                fEdit.m_lEditZoneID = Convert.ToInt32(dtGTableFood.GetRow(dtGTableFood.Row).Cells["ZoneID"].Value);
                fEdit.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
