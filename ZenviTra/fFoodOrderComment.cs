/*
 * The form lists every FoodOrderComment row with the Officer names of its creator and last
 * updater, and writes each change through Save. Save runs one parameterized statement and then
 * reloads the whole list. Choosing a grid row copies its Name into the text box, so Add and Edit
 * use the box text while Edit and Not use act on the current grid row. myClass has to be set
 * before the form loads, because LoadComment reads its connection string then.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Data > Restaurant Extended > Food Order Comment: the preset remarks (table FoodOrderComment) that fFoodOrder
    /// offers for an order line. Add takes the text in the box, Edit renames the current remark to it, Not use
    /// takes the current remark out of fFoodOrder's list (Status 1) or puts it back.
    /// </summary>
    public partial class fFoodOrderComment : Form
    {
        public MyClass myClass;
        /// <summary>
        /// Officer number stamped into CONumber and UONumber on every change; it stays 0 unless set
        /// from outside.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Reused across reloads; the grid stays bound to its FoodOrderComment table.
        /// </summary>
        public DataSet FoodOrderCommentDataSet = new DataSet();

        public fFoodOrderComment()
        {
            InitializeComponent();
        }

        private void fFoodOrderComment_Load(object sender, EventArgs e)
        {
            LoadComment();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form no matter which control has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LoadComment()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // Left joins keep remarks whose officer number matches no Officer row; their
                // officer names come back null.
                cmd.CommandText = "SELECT FoodOrderComment.ID,RTRIM(FoodOrderComment.Name) AS 'Name',FoodOrderComment.Status,RTRIM(COff.Name) AS 'COName',FoodOrderComment.CTime,RTRIM(UOff.Name) AS 'UOName',FoodOrderComment.UTime FROM FoodOrderComment LEFT OUTER JOIN Officer COff ON FoodOrderComment.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON FoodOrderComment.UONumber = UOff.OfficerNumber ORDER BY FoodOrderComment.Name ASC";
                // Clearing first stops each reload from appending a second copy of every row.
                FoodOrderCommentDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(FoodOrderCommentDataSet, "FoodOrderComment");
                dtG01.SetDataBinding(FoodOrderCommentDataSet, "FoodOrderComment");
                // RetrieveStructure rebuilds the columns, so the hidden Status column and the
                // captions below are set again after every reload.
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["Status"].Visible = false;
                dtG01.RootTable.Columns["Name"].Caption = "หมายเหตุ";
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
            // Runs after the catch too, so a failed query still closes the connection and restores
            // the cursor.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private DataRow CurrentRow()
        {
            // Maps the grid's current row to its DataTable row through RowIndex; with an empty
            // grid it returns null.
            return dtG01.RowCount == 0 ? null : FoodOrderCommentDataSet.Tables["FoodOrderComment"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
        }

        private void dtG01_SelectionChanged(object sender, EventArgs e)
        {
            DataRow dr = CurrentRow();
            if (dr != null)
            {
                // With no current row the box keeps its old text.
                tbName.Text = dr["Name"].ToString();
            }
        }

        /// <summary>Runs one change (its values as parameters, the name as @Name, the officer as @LoginONumber), then lists again.</summary>
        private void Save(string strSql, int lID)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = strSql;
                cmd.Parameters.AddWithValue("@ID", lID);
                cmd.Parameters.AddWithValue("@Name", tbName.Text.Trim());
                cmd.Parameters.AddWithValue("@LoginONumber", lLoginONumber);
                // Each statement uses only the parameters it names.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // Reloads even after an error, so the grid shows what the database now holds.
            LoadComment();
        }

        private bool NameIsGiven()
        {
            if (tbName.Text.Trim() == "")
            {
                MessageBox.Show("กรุณาป้อน หมายเหตุ ก่อนกดปุ่ม !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
                return false;
            }
            return true;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (NameIsGiven())
            {
                // The new ID is the largest ID plus one, so IDs 1, 2 and 5 give 6, and an empty
                // table gives 1 through COALESCE. The login officer is both creator and updater,
                // and Status is not set here.
                Save("INSERT INTO FoodOrderComment(ID,Name,CTime,CONumber,UONumber,UTime) SELECT COALESCE(MAX(ID),0) + 1,@Name,GetDate(),@LoginONumber,@LoginONumber,GetDate() FROM FoodOrderComment", 0);
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            DataRow dr = CurrentRow();
            if (dr == null)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (NameIsGiven())
            {
                // Only the name and update fields change; Status and the creator fields stay as
                // they are.
                Save("UPDATE FoodOrderComment SET Name = @Name,UONumber = @LoginONumber,UTime = GetDate() WHERE ID = @ID", Convert.ToInt32(dr["ID"]));
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DataRow dr = CurrentRow();
            if (dr != null)
            {
                // Toggles on the Status value as last loaded: null becomes 1, and any other value
                // becomes NULL. The value is one of two fixed literals, while the ID goes in as a
                // parameter.
                Save("UPDATE FoodOrderComment SET Status = " + (dr.IsNull("Status") ? "1" : "NULL") + ",UONumber = @LoginONumber,UTime = GetDate() WHERE ID = @ID", Convert.ToInt32(dr["ID"]));
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
