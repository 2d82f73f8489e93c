/*
 * Dialog with two drop-down lists, product groups and brands, each filled from the rows of its
 * table with a null Status and headed by an "all" entry whose ID is 0. OK sets DialogResult to OK
 * and closes; Close and Escape close without setting it, and the caller reads the choices from the
 * public combos. myClass must be set before the dialog is shown, because Load queries through its
 * connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock adjustment, load from the inventory count: which product group and brand to load
    /// (SelectedValue 0 = all).
    /// </summary>
    public partial class fStockAdjustmentLoadFromIC : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ProductGroupDataSet = new DataSet();
        public DataSet BrandDataSet = new DataSet();

        public fStockAdjustmentLoadFromIC()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoadCombo(ComboBox cb, DataSet ds, string strTable, string strAll)
        {
            // The table name becomes part of the query text, so the table must have ID and Name
            // columns.
            SqlDataAdapter da = new SqlDataAdapter("SELECT ID,RTRIM(Name) AS 'Name' FROM " + strTable + " WHERE Status IS NULL ORDER BY Name ASC", myClass.ConnectionString);
            da.Fill(ds, strTable);
            DataRow r = ds.Tables[strTable].NewRow();
            r["ID"] = 0;
            r["Name"] = strAll;
            // The extra row is inserted at index 0 after filling, so it stays first despite ORDER
            // BY. Selecting index 0 makes "all" (value 0) the default.
            ds.Tables[strTable].Rows.InsertAt(r, 0);
            cb.DataSource = ds.Tables[strTable];
            cb.DisplayMember = "Name";
            cb.ValueMember = "ID";
            cb.SelectedIndex = 0;
        }

        private void fStockAdjustmentLoadFromIC_Load(object sender, EventArgs e)
        {
            try
            {
                LoadCombo(cbProductGroup, ProductGroupDataSet, "ProductGroup", "- ทั้งหมด -");
                LoadCombo(cbBrand, BrandDataSet, "Brand", "- ทั้งหมด -");
            }
            catch (Exception ex)
            {
                // If either query fails, the dialog closes after the message; a failure on the
                // first also leaves the brand list unfilled.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled, so no other control receives it.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
