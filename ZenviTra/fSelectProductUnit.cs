/*
 * Lists the units a product can be sold in, each with its count of small units and its first sale
 * price, and hands back the unit the user confirms. Load fills a "Unit" table from ProductUnit
 * through a data adapter, then runs a Product query on the same command and inserts the small unit
 * at the top with a count of 1 when the table lacks it. After binding, the grid columns get their
 * formats and captions and the current row moves to sLUnitNow. The OK button, Enter on the grid
 * and a double-click all end in OKClick, which copies the row's unit into sLUnit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Picks one of a product's units: its small unit (Product.SUnit) and the larger units of
    /// ProductUnit, listed as MyClass.LoadProductUnitToComboBox lists them. Set myClass, sPN,
    /// sLUnitNow and lbProductName.Text before ShowDialog; on OK sLUnit holds the chosen unit.
    /// </summary>
    public partial class fSelectProductUnit : Form
    {
        /// <summary>
        /// Read at the start of Load for the connection string and in ChangeGridFormat for the
        /// number format.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public string sPN = "";
        /// <summary>
        /// Shown in lbUnitNow and matched exactly against the trimmed units to choose the starting
        /// row, so trailing spaces or different case here give no match.
        /// </summary>
        public string sLUnitNow = "";
        /// <summary>
        /// Set only by OKClick, with trailing spaces removed.
        /// </summary>
        public string sLUnit = "";

        public DataSet UnitDataSet = new DataSet();

        public fSelectProductUnit()
        {
            InitializeComponent();
        }

        private void fSelectProductUnit_Load(object sender, EventArgs e)
        {
            SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand SqlCmd1 = sqlConnection1.CreateCommand();
            SqlDataAdapter SqlAdap1;
            SqlDataReader SqlReader1;
            bool bDataComplete = true;
            string strMessage = "";
            int iPN = Convert.ToInt32(sPN);

            lbUnitNow.Text = sLUnitNow;

            Cursor = Cursors.WaitCursor;
            try
            {
                sqlConnection1.Open();

                // RTRIM strips trailing spaces so the units compare equal to the trimmed small
                // unit and to sLUnitNow; rows come sorted by unit, before the small unit goes on
                // top.
                SqlCmd1.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1 FROM ProductUnit WHERE ProductUnit.PN = @PN ORDER BY ProductUnit.LUnit ASC";
                SqlCmd1.Parameters.AddWithValue("@PN", iPN);
                SqlAdap1 = new SqlDataAdapter();
                SqlAdap1.SelectCommand = SqlCmd1;
                UnitDataSet.Clear();
                // Fill names the new table "Unit" with this query's three columns, and the
                // small-unit row below must use these same names.
                SqlAdap1.Fill(UnitDataSet, "Unit");
                SqlAdap1.Dispose();

                // The small unit comes first, unless ProductUnit already lists it.
                SqlCmd1.CommandText = "SELECT RTRIM(Product.SUnit) AS 'SUnit',Product.Price1 FROM Product WHERE Product.PN = @PN";
                // Fill leaves an already open connection open, so this reader can run on the same
                // command and @PN.
                SqlReader1 = SqlCmd1.ExecuteReader();
                if (SqlReader1.Read())
                {
                    string strSUnit = SqlReader1.GetString(0);
                    // Single quotes are doubled for the filter literal, so a unit such as O'Ring
                    // becomes 'O''Ring'; a result of length 0 means ProductUnit does not list it.
                    if (UnitDataSet.Tables["Unit"].Select("LUnit = '" + strSUnit.Replace("'", "''") + "'").Length == 0)
                    {
                        DataRow drSUnit = UnitDataSet.Tables["Unit"].NewRow();
                        drSUnit["LUnit"] = strSUnit;
                        // The small unit holds exactly one small unit, so its count is 1.
                        drSUnit["NumSPerLUnit"] = 1M;
                        drSUnit["Price1"] = SqlReader1.GetDecimal(1);
                        // Index 0 puts the small unit first in both the table and the grid.
                        UnitDataSet.Tables["Unit"].Rows.InsertAt(drSUnit, 0);
                    }
                }
                SqlReader1.Close();

                dtG01.SetDataBinding(UnitDataSet, "Unit");
                dtG01.RetrieveStructure();
                ChangeGridFormat();
                ChangeColumnCaption();
                dtG01.AutoSizeColumns();

                // The unit in use is the current row, so Enter alone keeps it.
                for (int i = 0; i < dtG01.RowCount; i++)
                {
                    // When no unit matches, the grid keeps its default current row.
                    if (Convert.ToString(dtG01.GetRow(i).Cells["LUnit"].Value) == sLUnitNow)
                    {
                        dtG01.Row = i;
                        break;
                    }
                }
            }
            catch (Exception err1)
            {
                bDataComplete = false;
                strMessage = err1.Message;
            }
            sqlConnection1.Close();
            Cursor = Cursors.Default;

            if (bDataComplete == false)
            {
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Compares the key code in WParam rather than keyData, so modifiers are ignored; Enter
        /// picks a unit only when the grid has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                if (dtG01.Focused == true)
                {
                    OKClick();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Needs RetrieveStructure to have run, since the columns are found by the names the query
        /// gave them.
        /// </summary>
        private void ChangeGridFormat()
        {
            dtG01.RootTable.Columns["NumSPerLUnit"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
            dtG01.RootTable.Columns["NumSPerLUnit"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            dtG01.RootTable.Columns["Price1"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
            dtG01.RootTable.Columns["Price1"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
        }

        /// <summary>
        /// Same column-name dependency as ChangeGridFormat.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtG01.RootTable.Columns["NumSPerLUnit"].Caption = "จน.หน่วยเล็ก/หน่วยใหญ่";
            dtG01.RootTable.Columns["Price1"].Caption = "ราคาขาย 1";
        }

        /// <summary>
        /// Takes the LUnit cell of the current row; an empty grid only shows the message and leaves
        /// the form open.
        /// </summary>
        private void OKClick()
        {
            if (dtG01.RowCount > 0)
            {
                sLUnit = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["LUnit"].Value).TrimEnd();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ ก่อนกดปุ่ม OK !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Close on this modal form returns Cancel from ShowDialog and leaves sLUnit unchanged.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Uses the grid's current row, just as OK does.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            OKClick();
        }
    }
}
