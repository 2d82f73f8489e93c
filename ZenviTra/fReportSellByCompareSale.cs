/*
 * Builds a year's sales summary with one row per salesperson and one column per month. Load
 * switches the picker to show only the year and runs SearchClick. SearchClick totals the year's
 * bills that are not cancelled, per salesperson and month, into the "Month" table. It then pivots
 * those rows into a new "Report" table and hands that table to ReportQuery.Bind with captions and
 * column lists.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Sell By Compare Sale: the salespeople side by side: each one's sales (bills not cancelled) month by month over the year chosen.
    /// </summary>
    public partial class fReportSellByCompareSale : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportSellByCompareSale()
        {
            InitializeComponent();
        }

        private void fReportSellByCompareSale_Load(object sender, EventArgs e)
        {
            dpYear.CustomFormat = "yyyy";
            // With the Custom format and "yyyy", the picker shows only the year; only Value.Year
            // is used.
            dpYear.Format = DateTimePickerFormat.Custom;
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
            int iYear = dpYear.Value.Year;
            // The year runs from 1 January up to, but not including, the next 1 January, so
            // late-evening sales on 31 December are still counted.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Month", "SELECT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',MONTH(Sell.DateTime) AS 'Month',SUM(Sell.TotalPrice) AS 'TotalPrice' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber WHERE " + "Sell.Status IS NULL AND Sell.DateTime >= @p0 AND Sell.DateTime < @p1" + " GROUP BY Sell.OfficerNumber,Officer.Name,MONTH(Sell.DateTime)", new DateTime(iYear, 1, 1), new DateTime(iYear + 1, 1, 1)))
            {
                // one row a salesperson, one column a month
                DataTable table = new DataTable("Report");
                table.Columns.Add("OfficerNumber", typeof(int));
                table.Columns.Add("OfficerName", typeof(string));
                // Holds 14 column-and-caption pairs: the name, twelve months and Total.
                // OfficerNumber gets no pair.
                string[] astrCaptions = new string[2 * 14];
                astrCaptions[0] = "OfficerName"; astrCaptions[1] = "พนักงานขาย";
                string[] astrSums = new string[13];
                for (int m = 1; m <= 12; m++)
                {
                    // The default of 0 means months with no sales show 0 and not null.
                    table.Columns.Add("M" + m, typeof(decimal)).DefaultValue = 0M;
                    // Month captions come from "MMM", formatted with the current culture.
                    astrCaptions[2 * m] = "M" + m; astrCaptions[2 * m + 1] = new DateTime(iYear, m, 1).ToString("MMM");
                    astrSums[m - 1] = "M" + m;
                }
                table.Columns.Add("Total", typeof(decimal)).DefaultValue = 0M;
                astrCaptions[26] = "Total"; astrCaptions[27] = "รวม";
                astrSums[12] = "Total";
                foreach (DataRow dr in ReportDataSet.Tables["Month"].Rows)
                {
                    // Reuses the salesperson's row if an earlier month already created it. For
                    // example, rows (5, Jan, 1000) and (5, Mar, 500) give one row with M1 = 1000,
                    // M3 = 500 and Total = 1500.
                    DataRow[] rows = table.Select("OfficerNumber = " + Convert.ToInt32(dr["OfficerNumber"]));
                    DataRow row = rows.Length > 0 ? rows[0] : table.Rows.Add(Convert.ToInt32(dr["OfficerNumber"]), dr["OfficerName"]);
                    row["M" + Convert.ToInt32(dr["Month"])] = Convert.ToDecimal(dr["TotalPrice"]);
                    row["Total"] = Convert.ToDecimal(row["Total"]) + Convert.ToDecimal(dr["TotalPrice"]);
                }
                // Each search builds a new table, and a DataSet cannot hold two tables with the
                // same name, so the old "Report" is removed first.
                if (ReportDataSet.Tables.Contains("Report")) ReportDataSet.Tables.Remove("Report");
                ReportDataSet.Tables.Add(table);
                // astrSums names the twelve month columns and Total for Bind.
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, table, astrCaptions, astrSums);
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
