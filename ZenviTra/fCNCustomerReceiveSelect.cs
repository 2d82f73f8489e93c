/*
 * Shows one customer's credit notes in one branch that can still be used to offset a sale, and
 * returns the chosen note to the caller through public fields. Before the form loads, the caller
 * must set myClass, lBranchNumber and lCustomerNumber, because Load formats the grid with myClass
 * and then queries by those numbers. The constructor builds an empty CreditNote table so the grid
 * can bind and be formatted before any rows exist. SearchCreditNote then refills that same table
 * and applies the formatting again. The OK button, Enter on the grid and a row double-click all go
 * through OKClick, which copies the current row into the m_ fields and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using System.Data.SqlClient;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for fCNCustomerReceiveSelect.
    /// </summary>
    public partial class fCNCustomerReceiveSelect : System.Windows.Forms.Form
    {
        public long lLoginONumber = 0;
        public long lCustomerNumber = 0;
        public long lBranchNumber = 0;
        /// <summary>
        /// OKClick fills these output fields from the selected row. Until it succeeds they keep
        /// their defaults, so read them only after ShowDialog returns OK.
        /// </summary>
        public long m_lID = 0;
        public string m_strBillNumber = "";
        public DateTime m_dtDocDate = DateTime.Now;
        public decimal m_dTotalPrice = 0.00M;
        public decimal m_dReturnMoney = 0.00M;
        public decimal m_dRemainMoney = 0.00M;
        /// <summary>
        /// Holds a single table named "CreditNote". InitDataSet creates its schema, and the grid
        /// binds to it by that name.
        /// </summary>
        public System.Data.DataSet CreditNoteDataSet = new System.Data.DataSet();
        /// <summary>
        /// Must be assigned before the form loads, because ChangeGridFormat and SearchCreditNote
        /// both use it.
        /// </summary>
        public MyClass myClass;

        public fCNCustomerReceiveSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs here so the table and its columns exist before Load binds the grid and formats
            // columns by name.
            InitDataSet();
        }

        private void fCNCustomerReceiveSelect_Load(object sender, System.EventArgs e)
        {
            // Binding the still-empty table lets RetrieveStructure create the grid columns that
            // the formatting steps look up by name.
            dtG01.SetDataBinding(CreditNoteDataSet, "CreditNote");
            dtG01.RetrieveStructure();
            ChangeGridFormat();
            HideGrid();
            SetColumnColor();
            ChangeGridColumnName();
            dtG01.AutoSizeColumns();
            SearchCreditNote();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Checks the raw key code in WParam rather than keyData, so modifier keys do not
            // change the result.
            if (((int)msg.WParam) == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (((int)msg.WParam) == (int)Keys.Enter)
            {
                // Enter confirms the selection only while the grid has focus; anywhere else the
                // key gets its default handling.
                if (dtG01.Focused == true)
                {
                    OKClick();
                    return true;
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void InitDataSet()
        {
            //============== CreditNote ==============
            DataTable m_Table = new DataTable("CreditNote");
            CreditNoteDataSet.Tables.Add(m_Table);

            DataColumn m_Column;
            m_Column = new DataColumn();
            m_Column.DataType = System.Type.GetType("System.Int32");
            m_Column.ColumnName = "ID";
            m_Table.Columns.Add(m_Column);

            m_Column = new DataColumn();
            m_Column.DataType = System.Type.GetType("System.String");
            m_Column.ColumnName = "BillNumber";
            m_Table.Columns.Add(m_Column);

            // DocDate is declared as String, so the DateTime branch of ChangeGridFormat does not
            // match it and Fill stores the date as text. OKClick turns it back into a date with
            // Convert.ToDateTime.
            m_Column = new DataColumn();
            m_Column.DataType = System.Type.GetType("System.String");
            m_Column.ColumnName = "DocDate";
            m_Table.Columns.Add(m_Column);

            m_Column = new DataColumn();
            m_Column.DataType = System.Type.GetType("System.Decimal");
            m_Column.ColumnName = "TotalPrice";
            m_Table.Columns.Add(m_Column);

            m_Column = new DataColumn();
            m_Column.DataType = System.Type.GetType("System.Decimal");
            m_Column.ColumnName = "ReturnMoney";
            m_Table.Columns.Add(m_Column);

            m_Column = new DataColumn();
            m_Column.DataType = System.Type.GetType("System.Decimal");
            m_Column.ColumnName = "RemainMoney";
            m_Table.Columns.Add(m_Column);
        }

        private void ChangeGridFormat()
        {
            Type mType;
            // Picks a display format from each column's type. Integers use "N0" and are
            // right-aligned, so 1234 shows as "1,234". Decimals take their format string from
            // myClass. DateTime columns show day, full month name and year, centred.
            foreach (DataColumn col in CreditNoteDataSet.Tables["CreditNote"].Columns)
            {
                mType = col.DataType;
                if ((mType == System.Type.GetType("System.Int16")) || (mType == System.Type.GetType("System.Int32")) || (mType == System.Type.GetType("System.Int64")))
                {
                    dtG01.RootTable.Columns[col.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[col.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (mType == System.Type.GetType("System.Decimal"))
                {
                    dtG01.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[col.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (mType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy";//แสดงวันที่อย่างเดียว
                    dtG01.RootTable.Columns[col.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGrid()
        {
        }

        private void ChangeGridColumnName()
        {
            dtG01.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับ";
            dtG01.RootTable.Columns["DocDate"].Caption = "วันที่เอกสาร";
            dtG01.RootTable.Columns["TotalPrice"].Caption = "จำนวนเงินที่ระบุในใบลดหนี้";
            dtG01.RootTable.Columns["ReturnMoney"].Caption = "จำนวนเงินที่ใช้หักหนี้ไปแล้ว";
            dtG01.RootTable.Columns["RemainMoney"].Caption = "จำนวนเงินที่สามารถใช้หักหนี้ได้";
        }

        private void SetColumnColor()
        {
            GridEXFormatStyle mStyle = new GridEXFormatStyle();

            mStyle.BackColor = Color.Pink;
            // Shades the remaining-amount column so the usable balance stands out.
            dtG01.RootTable.Columns["RemainMoney"].CellStyle = mStyle;
        }

        private void SearchCreditNote()
        {
            SqlConnection cnConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdSelect = cnConnection.CreateCommand();

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The query keeps only this branch and customer's notes with ReturnFinish 0,
                // ReturnType 1 and a null Status. It computes RemainMoney as TotalPrice minus
                // ReturnMoney, so a note of 1,000 with 400 already used shows 600. Rows come
                // oldest first, with ID breaking ties on the same date.
                cnConnection.Open();
                //Command Select   
                cmdSelect.CommandText = "SELECT CNCustomer.ID,RTRIM(CNCustomer.BillNumber) AS 'BillNumber',"
                    + "CNCustomer.DateTime AS 'DocDate',CNCustomer.TotalPrice,CNCustomer.ReturnMoney,"
                    + "CNCustomer.TotalPrice - CNCustomer.ReturnMoney AS 'RemainMoney' "
                    + "FROM CNCustomer WHERE CNCustomer.BranchNumber = @BranchNumber"
                    + " AND CNCustomer.CustomerNumber = @CustomerNumber"
                    + " AND CNCustomer.ReturnFinish = 0 "
                    + " AND CNCustomer.ReturnType = 1 "
                    + " AND CNCustomer.Status IS NULL ORDER BY CNCustomer.DateTime ASC, CNCustomer.ID ASC";
                cmdSelect.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmdSelect.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmdSelect;
                // Clear drops old rows but keeps the columns, so a second search replaces the rows
                // instead of adding to them.
                CreditNoteDataSet.Clear();
                da.Fill(CreditNoteDataSet, "CreditNote");
                da.Dispose();
                // Binding and formatting are repeated after the fill, so the grid picks up the
                // filled table and its columns get the same formats and captions as at load.
                dtG01.SetDataBinding(CreditNoteDataSet, "CreditNote");
                dtG01.RetrieveStructure();
                ChangeGridFormat();
                HideGrid();
                SetColumnColor();
                ChangeGridColumnName();
                dtG01.AutoSizeColumns();
                // Shows the row count followed by the Thai word for items, for example "3 รายการ".
                lbNumberItems.Text = CreditNoteDataSet.Tables["CreditNote"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // The error text goes to a message box, and the method goes on below to close the
                // connection and restore the cursor.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cnConnection.Close();
            this.Cursor = Cursors.Default;
        }

        private void OKClick()
        {
            // With no rows the user gets an error message and the form stays open.
            if (dtG01.RowCount > 0)
            {
                // dtG01.Row is the current row position. Each cell is read from that row and
                // converted to the type of its output field.
                m_lID = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
                m_strBillNumber = Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["BillNumber"].Value).TrimEnd();
                m_dtDocDate = Convert.ToDateTime(dtG01.GetRow(dtG01.Row).Cells["DocDate"].Value);
                m_dTotalPrice = Convert.ToDecimal(dtG01.GetRow(dtG01.Row).Cells["TotalPrice"].Value);
                m_dReturnMoney = Convert.ToDecimal(dtG01.GetRow(dtG01.Row).Cells["ReturnMoney"].Value);
                m_dRemainMoney = Convert.ToDecimal(dtG01.GetRow(dtG01.Row).Cells["RemainMoney"].Value);

                // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการลดหนี้ที่ต้องการ ก่อนกดปุ่ม OK!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// A double-click follows the same path as the OK button, so both confirm the current row
        /// in the same way.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            OKClick();
        }
    }
}
