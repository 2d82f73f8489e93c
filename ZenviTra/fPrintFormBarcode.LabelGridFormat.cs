/*
 * Sets up how the label grid dtGLabel shows the columns of the "Label" table in LabelDataSet:
 * number and date formats and alignment picked from each column's data type, a hidden ID column,
 * new captions for six layout columns, and a read-only Name column. Each method finds grid columns
 * by name, so the grid must already hold those columns before any of them runs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
    public partial class fPrintFormBarcode : System.Windows.Forms.Form
    {
        private void ChangeGridFormatLabel()
        {
            Type formats;
            // Each dataset column is looked up in the grid by the same name; columns of other
            // types keep the grid's default format.
            foreach (DataColumn Col in LabelDataSet.Tables["Label"].Columns)
            {

                formats = Col.DataType;

                if (formats == System.Type.GetType("System.Int16") || formats == System.Type.GetType("System.Int32") || formats == System.Type.GetType("System.Int64"))
                {
                    // N0 shows whole numbers with group separators and no decimals, right-aligned.
                    this.dtGLabel.RootTable.Columns[Col.ColumnName].FormatString = "N0";
                    this.dtGLabel.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (formats == System.Type.GetType("System.Decimal"))
                {
                    // Always two decimals, so 3.456 shows as 3.46 and 7 as 7.00.
                    this.dtGLabel.RootTable.Columns[Col.ColumnName].FormatString = "#0.00";
                    this.dtGLabel.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (formats == System.Type.GetType("System.DateTime"))
                {
                    // Day, full month name and four-digit year, centred.
                    this.dtGLabel.RootTable.Columns[Col.ColumnName].FormatString = "dd MMMM yyyy";
                    this.dtGLabel.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }

            }
        }

        private void HideGridColumnLabel()
        {
            dtGLabel.RootTable.Columns["ID"].Visible = false;
        }

        private void ChangeCaptionLabel()
        { dtGLabel.RootTable.Columns["PosX"].Caption = "ตำแหน่ง X"; dtGLabel.RootTable.Columns["PosY"].Caption = "ตำแหน่ง Y"; dtGLabel.RootTable.Columns["Width"].Caption = "กว้าง"; dtGLabel.RootTable.Columns["Height"].Caption = "สูง"; dtGLabel.RootTable.Columns["FontsSize"].Caption = "ขนาดตัวอักษร"; dtGLabel.RootTable.Columns["Alignment"].Caption = "การจัดแนว"; }

        private void SetEditColumnLabel()
        {
            // Name stays visible but cannot be edited in the grid.
            dtGLabel.RootTable.Columns["Name"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
        }
    }
}
