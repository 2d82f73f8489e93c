using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// What the plain report forms (fReportSellBySale, fReportVatBuy, fReportStockLeft ...) share: one query with
    /// its values as parameters into a table of the form's data set, bound to its grid with the captions given
    /// (other columns hidden) and a total row for the summed columns.
    /// </summary>
    internal static class ReportQuery
    {
        /// <summary>Runs strSql (values as @p0, @p1 ...) into ds's table strTable; false after showing the error.</summary>
        public static bool Fill(MyClass myClass, DataSet ds, string strTable, string strSql, params object[] aValues)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            for (int i = 0; i < aValues.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, aValues[i]);
            }
            try
            {
                if (ds.Tables.Contains(strTable))
                {
                    ds.Tables[strTable].Clear();
                }
                new SqlDataAdapter(cmd).Fill(ds, strTable);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Binds the table to the grid: astrCaptions are column / caption pairs (the other columns are hidden), astrSums the columns totalled.</summary>
        public static void Bind(MyClass myClass, GridEX grid, Label lbNumberItems, DataTable table, string[] astrCaptions, params string[] astrSums)
        {
            grid.SetDataBinding(table.DataSet, table.TableName);
            grid.RetrieveStructure();
            foreach (GridEXColumn col in grid.RootTable.Columns)
            {
                col.Visible = false;
            }
            for (int i = 0; i + 1 < astrCaptions.Length; i += 2)
            {
                GridEXColumn col = grid.RootTable.Columns[astrCaptions[i]];
                col.Visible = true;
                col.Caption = astrCaptions[i + 1];
                if (table.Columns[astrCaptions[i]].DataType == typeof(decimal))
                {
                    col.FormatString = myClass.GetDecimalPlacesFormatString();
                    col.TextAlignment = TextAlignment.Far;
                }
            }
            foreach (string strSum in astrSums)
            {
                grid.RootTable.Columns[strSum].AggregateFunction = AggregateFunction.Sum;
            }
            grid.TotalRow = astrSums.Length > 0 ? InheritableBoolean.True : InheritableBoolean.False;
            grid.AutoSizeColumns();
            lbNumberItems.Text = table.Rows.Count.ToString() + " รายการ";
        }
    }
}
