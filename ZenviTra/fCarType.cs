/*
 * Loads all car types, with the names of the officers who created and last updated them, into a
 * grid once when the form opens. The public CarTypeDataSet holds the single "CarType" table. The
 * list is read only in Load, because this form has no search. The Edit button and a double-click
 * both call EditRow, which copies the current row's ID, name and status into fCarTypeAddEdit
 * before showing it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The car types (table CarType): add and edit (rename, not used any more) through fCarTypeAddEdit, which writes each change back into this list.
    /// </summary>
    public partial class fCarType : Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load takes the connection string from it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Filled in Load; cleared before each fill, so loading again does not add duplicate rows.
        /// </summary>
        public DataSet CarTypeDataSet = new DataSet();

        public fCarType()
        {
            InitializeComponent();
        }

        private void fCarType_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataAdapter da;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The outer joins keep types whose officer rows are missing, with null officer
                // names. The list is sorted by name.
                cmd.CommandText = "SELECT CarType.ID,RTRIM(CarType.Name) AS 'Name',CarType.Status,RTRIM(COff.Name) AS 'COName',CarType.CTime,RTRIM(UOff.Name) AS 'UOName',CarType.UTime FROM CarType LEFT OUTER JOIN Officer COff ON CarType.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CarType.UONumber = UOff.OfficerNumber ORDER BY CarType.Name ASC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                CarTypeDataSet.Clear();
                da.Fill(CarTypeDataSet, "CarType");
                // The adapter is disposed once Fill is done; the grid binds to the filled DataSet,
                // not to the adapter.
                da.Dispose();
                // Captions are set after RetrieveStructure, because it rebuilds the columns; ID
                // and Status keep their field names as captions.
                dtG01.SetDataBinding(CarTypeDataSet, "CarType");
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["Name"].Caption = "ประเภทรถ";
                dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
                dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
                dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
                dtG01.RootTable.Columns["UTime"].Caption = "Update Time";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Closed after the catch, so the connection is closed on success and after a reported
            // error.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            fCarTypeAddEdit fAdd = new fCarTypeAddEdit();
            fAdd.fParent = this;
            fAdd.iMode = 0;
            fAdd.lLoginONumber = lLoginONumber;
            fAdd.myClass = myClass;
            fAdd.ShowDialog();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            EditRow();
        }

        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // The double-click and the Edit button share EditRow, so both check the row count and
            // fill the dialog the same way.
            EditRow();
        }

        /// <summary>Opens the current row in fCarTypeAddEdit (mode 1), which writes the changes back into this grid.</summary>
        private void EditRow()
        {
            if (dtG01.RowCount > 0)
            {
                fCarTypeAddEdit fEdit = new fCarTypeAddEdit();
                fEdit.fParent = this;
                fEdit.iMode = 1;
                fEdit.lLoginONumber = lLoginONumber;
                fEdit.myClass = myClass;
                // Converts the ID to an integer and back to text before filling the dialog's
                // label. The Name cell is trimmed again, although the query already applies RTRIM.
                fEdit.lbID.Text = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value).ToString();
                fEdit.tbName.Text = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["Name"].Value).TrimEnd();
                // Status is read from the DataSet row by RowIndex rather than from the grid cell.
                // The box is ticked for any non-null value.
                fEdit.cbStatus.Checked = (CarTypeDataSet.Tables["CarType"].Rows[dtG01.GetRow(dtG01.Row).RowIndex].IsNull("Status") == false);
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
