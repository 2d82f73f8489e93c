/*
 * Load reads the trimmed unit names from the Unit table into UnitDataSet, binds that to dtGUnit
 * and shows the row count. Because Load reads myClass.ConnectionString, the caller must set
 * myClass before showing the form. Add opens fUnitAddEdit in mode 0 and passes this form as its
 * parent, and Esc or Close shuts the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The unit names (table Unit) that product and set forms pick from. Add opens fUnitAddEdit,
    /// which puts each new unit into this list (UnitDataSet, dtGUnit, lbNumberItems).
    /// </summary>
    public partial class fUnit : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet UnitDataSet = new DataSet();

        public fUnit()
        {
            InitializeComponent();
        }

        private void fUnit_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataAdapter da;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT RTRIM(Unit.UnitName) AS 'UnitName' FROM Unit ORDER BY Unit.UnitName ASC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing first keeps a second load from adding the same names twice.
                UnitDataSet.Clear();
                da.Fill(UnitDataSet, "Unit");
                da.Dispose();
                dtGUnit.SetDataBinding(UnitDataSet, "Unit");
                // The grid's columns are built from the bound table here, so the UnitName column
                // below exists only after this call.
                dtGUnit.RetrieveStructure();
                dtGUnit.RootTable.Columns["UnitName"].Caption = "หน่วย";
                dtGUnit.AutoSizeColumns();
                // Five loaded units show as "5 รายการ".
                lbNumberItems.Text = dtGUnit.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The connection is closed and the cursor is restored on both success and error, since
            // the catch does not return.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is read from the message's WParam rather than from keyData.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            fUnitAddEdit fAdd = new fUnitAddEdit();
            fAdd.fParent = this;
            fAdd.iMode = 0;
            fAdd.lLoginONumber = lLoginONumber;
            fAdd.myClass = myClass;
            fAdd.ShowDialog();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
