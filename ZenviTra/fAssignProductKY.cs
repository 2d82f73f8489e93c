/*
 * Loads the PNs of one register table, joined to Product details, into a grid, and deletes the
 * selected PNs from both the database and the bound DataSet. The constructor fixes the table name,
 * the product-list mode and the caption number, so each subclass differs only in those values and
 * in its DataSet accessor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The products that a drug register shows (fReportKY9 / 10 / 11's Assign Product: tables
    /// KY9, KY10, KY11, one PN a row). Add opens the product list (fProduct, which inserts the
    /// picked products and adds them here), Delete takes the selected products off the register.
    /// fAssignProductKY9, fAssignProductKY10 and fAssignProductKY11 are this form for each table.
    /// </summary>
    public partial class fAssignProductKY : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        protected DataSet KYDataSet = new DataSet();
        private readonly string m_strTable;
        private readonly int m_iProductMode;

        /// <summary>
        /// Uses KY9's values but is not an fAssignProductKY9, so the casts in AddFromProduct all
        /// give null.
        /// </summary>
        public fAssignProductKY() : this("KY9", 28, "9")
        {
        }

        protected fAssignProductKY(string TableIn, int ProductModeIn, string NumberIn)
        {
            InitializeComponent();
            m_strTable = TableIn;
            m_iProductMode = ProductModeIn;
            this.Text = "Assign Product (กำหนดสินค้าที่ให้แสดงใน ข.ย. " + NumberIn + ")";
        }

        private void fAssignProductKY_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The LEFT OUTER JOIN keeps PNs that have no Product row; their code, barcode and name
            // come back null and sort first in ascending order.
            cmd.CommandText = "SELECT " + m_strTable + ".PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName' FROM " + m_strTable + " LEFT OUTER JOIN Product ON " + m_strTable + ".PN = Product.PN ORDER BY Product.Name ASC";
            try
            {
                conn.Open();
                // Clearing first lets a reload run without duplicating rows in the DataSet.
                KYDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(KYDataSet, m_strTable);
                dtG01.SetDataBinding(KYDataSet, m_strTable);
                // RetrieveStructure rebuilds the columns from the table, so the captions must be
                // set after it. Barcode keeps its column name.
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["PN"].Caption = "Product ID";
                dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
                dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control, and returning true ends the key
            // handling.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            AddFromProduct(m_iProductMode);
            // ShowDialog blocks inside AddFromProduct, so the resize runs only after the product
            // list closes.
            dtG01.AutoSizeColumns();
        }

        /// <summary>fProduct in iMode 28 (KY9), 26 (KY10) or 27 (KY11): fAssignProductKY.ProductPicker.cs.</summary>
        partial void AddFromProduct(int ProductModeIn);

        private void btDelete_Click(object sender, EventArgs e)
        {
            btDeleteClick();
        }

        public void btDeleteClick()
        {
            List<DataRow> rows = new List<DataRow>();
            if (dtG01.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการสินค้าที่ต้องการลบ ก่อนกดปุ่ม Delete !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int i = 0; i < dtG01.SelectedItems.Count; i++)
            {
                // Each selected grid position is mapped through GetRow(...).RowIndex to its
                // DataTable row, and all rows are gathered before any deletion starts.
                rows.Add(KYDataSet.Tables[m_strTable].Rows[dtG01.GetRow(dtG01.SelectedItems[i].Position).RowIndex]);
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The single parameterized command is reused for every row; only the @PN value
            // changes.
            cmd.CommandText = "DELETE FROM " + m_strTable + " WHERE PN = @PN";
            cmd.Parameters.Add("@PN", SqlDbType.Int);
            try
            {
                conn.Open();
                foreach (DataRow row in rows)
                {
                    cmd.Parameters["@PN"].Value = row["PN"];
                    cmd.ExecuteNonQuery();
                    // A row leaves the DataSet only after its DELETE succeeds. On an error the
                    // loop stops: earlier rows stay deleted in both places, and the rest stay in
                    // both.
                    KYDataSet.Tables[m_strTable].Rows.Remove(row);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            // The recount runs even after an error, so the label matches the rows actually
            // removed.
            lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }

    public class fAssignProductKY9 : fAssignProductKY
    {
        public fAssignProductKY9() : base("KY9", 28, "9") { }
        /// <summary>
        /// Exposes the shared KYDataSet, filled by the Load handler, to code that holds this
        /// subclass.
        /// </summary>
        public DataSet KY9DataSet { get { return KYDataSet; } }
    }

    public class fAssignProductKY10 : fAssignProductKY
    {
        public fAssignProductKY10() : base("KY10", 26, "10") { }
        public DataSet KY10DataSet { get { return KYDataSet; } }
    }

    public class fAssignProductKY11 : fAssignProductKY
    {
        public fAssignProductKY11() : base("KY11", 27, "11") { }
        public DataSet KY11DataSet { get { return KYDataSet; } }
    }
}
