/*
 * Fills a per-salesperson sales summary for a date range. On load it sets the range from the first
 * of the server's current month through the server's current date and searches at once; the Search
 * button repeats the search with the picked dates. Each search queries the Sell rows whose Status
 * is null, grouped by officer, into the shared data set, then binds the result to the grid and
 * count label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Sell Product > By Sale: the sales of a period (bills not cancelled) totalled per salesperson, with their profit.
    /// </summary>
    public partial class fReportSellBySale : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load calls it for the server date.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportSellBySale()
        {
            InitializeComponent();
        }

        private void fReportSellBySale_Load(object sender, EventArgs e)
        {
            DateTime dt = myClass.GetServerDateTime();
            // A server date on the 17th gives a range of the 1st to the 17th.
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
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
            this.Cursor = Cursors.WaitCursor;
            // The end bound is the day after the end date, exclusive, so sales at any time on the
            // end day count; the left join keeps sales whose officer has no Officer row.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',COUNT(*) AS 'NumBill',SUM(Sell.TotalPrice) AS 'TotalPrice',SUM(Sell.Profit) AS 'Profit' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber WHERE Sell.Status IS NULL AND Sell.DateTime >= @p0 AND Sell.DateTime < @p1 GROUP BY Sell.OfficerNumber,Officer.Name ORDER BY Officer.Name ASC", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1)))
            {
                // Runs only when Fill returns true; otherwise the grid keeps its previous rows.
                // The array alternates field name and header text.
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "OfficerNumber", "รหัสพนักงาน", "OfficerName", "พนักงานขาย", "NumBill", "จำนวนบิล", "TotalPrice", "ยอดขาย", "Profit", "กำไร" }, "NumBill", "TotalPrice", "Profit");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
