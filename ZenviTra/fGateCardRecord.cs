/*
 * Load sets both date pickers to the server's current date and runs a first search. Enter in the
 * card-code box and the Search button run that same search, which queries whole days in the chosen
 * range for card codes containing the typed text. Each search refills the shared data set, rebinds
 * and relabels the grid, and shows the row count; Escape or Close shuts the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Data > Smart Gate Extended > Gate Card Record: the history of gate cards in a period (table GateCardRecord:
    /// passes in and out, the balance left, and the sale that issued or cancelled the card), found by card code.
    /// </summary>
    public partial class fGateCardRecord : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Load and every search call into it
        /// for the server time and connection string.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Reused by every search; SearchClick clears its rows before filling, so results from an
        /// earlier search are not appended to.
        /// </summary>
        public DataSet GateCardDataSet = new DataSet();

        public fGateCardRecord()
        {
            InitializeComponent();
        }

        private void fGateCardRecord_Load(object sender, EventArgs e)
        {
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = dt.Date;
            dpEndDate.Value = dt.Date;
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form and returns true so the key is consumed; other keys go to the
            // base handling.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbCardCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SearchClick();
            }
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
                cmd.CommandText = "SELECT GateCardRecord.CTime,RTRIM(GateCardRecord.CardCode) AS 'CardCode',RTRIM(Gate.Name) AS 'GateName',GateCardRecord.RecordType,GateCardRecord.NumIn,GateCardRecord.NumOut,GateCardRecord.Balance,GateCardRecord.SellBranchNumber,GateCardRecord.SellID,GateCardRecord.Status,RTRIM(COff.Name) AS 'COName' " +
                    "FROM GateCardRecord LEFT OUTER JOIN Gate ON GateCardRecord.GateID = Gate.ID LEFT OUTER JOIN Officer COff ON GateCardRecord.CONumber = COff.OfficerNumber " +
                    "WHERE GateCardRecord.CTime >= @StartDate AND GateCardRecord.CTime < @EndDate AND GateCardRecord.CardCode LIKE @CardCode ORDER BY GateCardRecord.CTime ASC";
                cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
                // Adding a day and using < makes the end date inclusive: start 5th and end 7th
                // query CTime from the 5th 00:00 up to, but not including, the 8th 00:00.
                cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
                // The % on both sides gives a contains-match; an empty box becomes %%, which
                // matches every non-null card code in the date range.
                cmd.Parameters.AddWithValue("@CardCode", "%" + tbCardCode.Text.Trim() + "%");
                GateCardDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(GateCardDataSet, "GateCardRecord");
                dtG01.SetDataBinding(GateCardDataSet, "GateCardRecord");
                // RetrieveStructure rebuilds the columns from the bound table, so the hidden
                // Status column and the captions below are set again on every search.
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["Status"].Visible = false;
                dtG01.RootTable.Columns["CTime"].Caption = "วันที่ เวลา";
                dtG01.RootTable.Columns["CardCode"].Caption = "รหัสบัตร";
                dtG01.RootTable.Columns["GateName"].Caption = "ประตู";
                dtG01.RootTable.Columns["RecordType"].Caption = "ประเภท";
                dtG01.RootTable.Columns["NumIn"].Caption = "เข้า";
                dtG01.RootTable.Columns["NumOut"].Caption = "ออก";
                dtG01.RootTable.Columns["Balance"].Caption = "คงเหลือ";
                dtG01.RootTable.Columns["SellBranchNumber"].Caption = "สาขาที่ขาย";
                dtG01.RootTable.Columns["SellID"].Caption = "เลขที่บิลขาย";
                dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These steps run after the catch, so the connection closes and the cursor resets both
            // after success and after an error has been shown.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
