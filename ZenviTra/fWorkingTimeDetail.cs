/*
 * Shows the cashier shifts of the current branch whose start falls inside a date range. Load sets
 * both pickers to today and runs SearchClick, and the Search button reruns it. SearchClick fills
 * WorkingTimeDataSet, rebinds the grid, and formats the money columns. It then renames the headers
 * and shows the row count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The cashier shifts of this branch (menu Sell > Working Time View): the WorkingTime rows that fWorkingTimeOpen
    /// writes and fWorkingTimeClose finishes, started between the two dates, newest first.
    /// </summary>
    public partial class fWorkingTimeDetail : Form
    {
        /// <summary>
        /// Must be set before the form loads; it supplies the connection string, the branch number
        /// and the decimal format.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds the single WorkingTime table that the grid is bound to; each search replaces its
        /// contents.
        /// </summary>
        public DataSet WorkingTimeDataSet = new DataSet();

        public fWorkingTimeDetail()
        {
            InitializeComponent();
        }

        private void fWorkingTimeDetail_Load(object sender, EventArgs e)
        {
            // The form opens on today's shifts.
            dpStartDate.Value = DateTime.Today;
            dpEndDate.Value = DateTime.Today;
            SearchClick();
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

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }

        private void SearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The two outer joins on Officer keep shifts whose creator or updater has no
                // Officer row; those names come back NULL.
                cmd.CommandText = "SELECT WorkingTime.ClientNumber,WorkingTime.ID,WorkingTime.StartTime,WorkingTime.EndTime," +
                    "WorkingTime.StartCashShouldHave,WorkingTime.StartCash,WorkingTime.StartDifference," +
                    "WorkingTime.SumSell,WorkingTime.SellCash,WorkingTime.CreditCard,WorkingTime.Loan,WorkingTime.Cheque,WorkingTime.Transfer," +
                    "WorkingTime.SumCashIn,WorkingTime.SumCashOut,WorkingTime.SendCash,WorkingTime.EndCashShouldHave,WorkingTime.EndCash,WorkingTime.EndDifference," +
                    "WorkingTime.Finish,RTRIM(COff.Name) AS 'COName',RTRIM(UOff.Name) AS 'UOName'" +
                    " FROM WorkingTime LEFT OUTER JOIN Officer COff ON WorkingTime.CONumber = COff.OfficerNumber" +
                    " LEFT OUTER JOIN Officer UOff ON WorkingTime.UONumber = UOff.OfficerNumber" +
                    " WHERE WorkingTime.BranchNumber = @BranchNumber AND WorkingTime.StartTime >= @StartDate AND WorkingTime.StartTime < @EndDate" +
                    " ORDER BY WorkingTime.StartTime DESC";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
                // The end is exclusive and one day past the chosen date, so the whole end day is
                // included: 5 to 5 March searches from 5 March 00:00 up to, but not including, 6
                // March 00:00.
                cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing the table first stops a new search from adding its rows after the
                // previous results.
                WorkingTimeDataSet.Clear();
                da.Fill(WorkingTimeDataSet, "WorkingTime");
                da.Dispose();
                dtG01.SetDataBinding(WorkingTimeDataSet, "WorkingTime");
                // RetrieveStructure rebuilds the columns from the data, so the formats and
                // captions below must be applied again after every search.
                dtG01.RetrieveStructure();
                foreach (Janus.Windows.GridEX.GridEXColumn col in dtG01.RootTable.Columns)
                {
                    // Only decimal columns get the thousands-separated number format and right
                    // alignment; all other columns keep the grid defaults.
                    if (WorkingTimeDataSet.Tables["WorkingTime"].Columns[col.Key].DataType == typeof(decimal))
                    {
                        col.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                        col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    }
                }
                dtG01.RootTable.Columns["ClientNumber"].Caption = "เครื่องที่";
                dtG01.RootTable.Columns["ID"].Caption = "กะที่";
                dtG01.RootTable.Columns["StartTime"].Caption = "Start Time";
                dtG01.RootTable.Columns["EndTime"].Caption = "End Time";
                dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
                dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
                dtG01.AutoSizeColumns();
                // The count shows the grid's rows after binding.
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // A failed search shows the error, and the form stays open for another try.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
