/*
 * Loads the five sale prices of one product in one unit into an in-memory table, shows them in the
 * grid and hands back the price of the row the user confirms. Load asks Product for a row whose
 * small unit equals sLUnit, and asks ProductUnit only when that finds nothing; both queries run on
 * one command and share its @PN and @Unit parameters. The fetched prices then pass through the
 * bCanUse mask before becoming grid rows. The OK button, Enter on the grid and a row double-click
 * all go through OKClick, the only code here that sets m_dSelectPrice and DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Picks one of the five sale prices of a product in the line's unit: the Product row's
    /// prices when the unit is the small unit (SUnit), else the ProductUnit row's, read as the
    /// sell forms' GetProductData reads them. Prices 2 to 5 are listed only where the caller's
    /// m_bCanUseProductPrice2..5 allow them. Set myClass, sPN, sLUnit and lbProductName.Text
    /// before ShowDialog; on OK m_dSelectPrice holds the chosen price.
    /// </summary>
    public partial class fSelectProductPriceType : Form
    {
        /// <summary>
        /// Read at the very start of Load, before the try block, for the connection string, and
        /// again for the price format, so it must be assigned before ShowDialog.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Converted with Convert.ToInt32 inside the try, so a value that is not a whole number
        /// ends in the error box and the form closing.
        /// </summary>
        public string sPN = "";
        /// <summary>
        /// Compared against Product.SUnit first and ProductUnit.LUnit second, and shown as-is in
        /// lbUnit.
        /// </summary>
        public string sLUnit = "";

        /// <summary>
        /// Price 1 has no flag and is always listed; for example flags false, true, false, false
        /// give the rows for price 1 and price 3 only.
        /// </summary>
        public bool m_bCanUseProductPrice2 = false;
        public bool m_bCanUseProductPrice3 = false;
        public bool m_bCanUseProductPrice4 = false;
        public bool m_bCanUseProductPrice5 = false;

        /// <summary>
        /// Changed only by OKClick, so read it only when ShowDialog returns OK.
        /// </summary>
        public decimal m_dSelectPrice = 0;

        /// <summary>
        /// Load adds a table named "Price" here, and the grid binds to it by that name.
        /// </summary>
        public DataSet PriceDataSet = new DataSet();

        public fSelectProductPriceType()
        {
            InitializeComponent();
        }

        private void fSelectProductPriceType_Load(object sender, EventArgs e)
        {
            SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand SqlCmd1 = sqlConnection1.CreateCommand();
            SqlDataReader SqlReader1;
            bool bDataComplete = true;
            string strMessage = "";
            // When neither table has a matching row, these stay 0 and the listed prices all show
            // as 0.
            decimal[] dPrice = new decimal[5];
            // Index i stands for price i+1; the leading true is what keeps price 1 in the list.
            bool[] bCanUse = new bool[] { true, m_bCanUseProductPrice2, m_bCanUseProductPrice3, m_bCanUseProductPrice4, m_bCanUseProductPrice5 };
            bool bFound = false;

            lbUnit.Text = sLUnit;

            DataTable dtPrice = new DataTable("Price");
            dtPrice.Columns.Add("PriceType", typeof(string));
            dtPrice.Columns.Add("Price", typeof(decimal));
            PriceDataSet.Tables.Add(dtPrice);

            Cursor = Cursors.WaitCursor;
            try
            {
                sqlConnection1.Open();
                // Added once and reused by the second query, which only swaps CommandText.
                SqlCmd1.Parameters.AddWithValue("@PN", Convert.ToInt32(sPN));
                SqlCmd1.Parameters.AddWithValue("@Unit", sLUnit);

                // GetDecimal(i) reads by position, so the column order here must stay Price1 to
                // Price5; a NULL price throws and lands in the catch.
                SqlCmd1.CommandText = "SELECT Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5 FROM Product WHERE Product.PN = @PN AND Product.SUnit = @Unit";
                SqlReader1 = SqlCmd1.ExecuteReader();
                if (SqlReader1.Read())
                {
                    bFound = true;
                    for (int i = 0; i < 5; i++)
                    {
                        dPrice[i] = SqlReader1.GetDecimal(i);
                    }
                }
                // The reader has to be closed before the next ExecuteReader on this connection can
                // run.
                SqlReader1.Close();

                if (bFound == false)
                {
                    SqlCmd1.CommandText = "SELECT ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5 FROM ProductUnit WHERE ProductUnit.PN = @PN AND ProductUnit.LUnit = @Unit";
                    SqlReader1 = SqlCmd1.ExecuteReader();
                    if (SqlReader1.Read())
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            dPrice[i] = SqlReader1.GetDecimal(i);
                        }
                    }
                    SqlReader1.Close();
                }

                // With all flags set this adds five rows, labelled with the numbers 1 to 5 after
                // the Thai text.
                for (int i = 0; i < 5; i++)
                {
                    if (bCanUse[i] == true)
                    {
                        dtPrice.Rows.Add("ราคาขาย " + (i + 1).ToString(), dPrice[i]);
                    }
                }

                // RetrieveStructure builds the grid columns from the bound table, so the column
                // lookups below must come after it.
                dtG01.SetDataBinding(PriceDataSet, "Price");
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["Price"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns["Price"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                dtG01.RootTable.Columns["PriceType"].Caption = "ประเภทราคา";
                dtG01.RootTable.Columns["Price"].Caption = "ราคา";
                dtG01.AutoSizeColumns();
            }
            catch (Exception err1)
            {
                bDataComplete = false;
                strMessage = err1.Message;
            }
            // Reached on success and after a caught error alike, so the connection and the cursor
            // are reset either way.
            sqlConnection1.Close();
            Cursor = Cursors.Default;

            if (bDataComplete == false)
            {
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing during Load ends ShowDialog without DialogResult.OK, so m_dSelectPrice
                // keeps its value.
                this.Close();
            }
        }

        /// <summary>
        /// Compares the key code in WParam rather than keyData, so modifier keys are ignored.
        /// Escape closes from any control, while Enter picks a price only when the grid has focus
        /// and otherwise goes on to the base handling.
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
        /// Reads the Price cell value of the grid's current row, that is the decimal from the table
        /// rather than the formatted text; an empty grid only shows the message and leaves the form
        /// open.
        /// </summary>
        private void OKClick()
        {
            if (dtG01.RowCount > 0)
            {
                m_dSelectPrice = Convert.ToDecimal(dtG01.GetRow(dtG01.Row).Cells["Price"].Value);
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
        /// Close on this modal form returns Cancel from ShowDialog.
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
