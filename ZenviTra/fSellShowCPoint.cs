/*
 * Shows two read-only grids bound to data sets that the caller fills before the form is shown: the
 * collect-point rows of the current bill and the rules available now. On load, each grid is bound
 * and its columns are built from the table. ChangeGridFormat then formats the columns by data
 * type, Thai captions are applied, and the row count goes under each grid. The three point labels
 * are filled by the caller, not computed here. Escape and OK both simply close the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// The points a sale earns (fSell, clicking the total points): the collect-point rules used in
    /// this bill (SellCPointDataSet "SellCPoint") and those the branch can use now
    /// (CPointCanUseDataSet "CPoint"), with the points from products, from the rules and in total
    /// as the caller puts them into lbProductPoint, lbCPoint and lbTotalPoint. Read only, as
    /// fSellShowPMT shows the promotions.
    /// </summary>
    public partial class fSellShowCPoint : Form
    {
        /// <summary>
        /// Must be set before Load whenever a table has a decimal column, since ChangeGridFormat
        /// asks it for the decimal format string.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Load reads the tables "CPoint" and "SellCPoint" by name and expects each column it
        /// captions to exist, so both data sets must be assigned before the form is shown.
        /// </summary>
        public DataSet CPointCanUseDataSet;
        public DataSet SellCPointDataSet;

        public fSellShowCPoint()
        {
            InitializeComponent();
        }

        private void fSellShowCPoint_Load(object sender, EventArgs e)
        {
            dtGSellCPoint.SetDataBinding(SellCPointDataSet, "SellCPoint");
            // RetrieveStructure creates the grid columns from the bound table, so formatting and
            // captions have to come after it.
            dtGSellCPoint.RetrieveStructure();
            ChangeGridFormat(dtGSellCPoint, SellCPointDataSet.Tables["SellCPoint"]);
            dtGSellCPoint.RootTable.Columns["CPointID"].Caption = "ID";
            dtGSellCPoint.RootTable.Columns["Priority"].Caption = "ความสำคัญ";
            dtGSellCPoint.RootTable.Columns["CPointName"].Caption = "ชื่อวิธีการสะสมแต้ม";
            dtGSellCPoint.RootTable.Columns["CPointCount"].Caption = "จำนวนครั้งที่ใช้";
            dtGSellCPoint.RootTable.Columns["InputPrice"].Caption = "ยอดซื้อ";
            dtGSellCPoint.RootTable.Columns["PointReceive"].Caption = "แต้มที่ได้รับ";
            dtGSellCPoint.RootTable.Columns["Detail"].Caption = "Detail";
            dtGSellCPoint.AutoSizeColumns();
            // The count is the table's row count, so 3 rows show as "3 รายการ".
            lbNumberItems.Text = SellCPointDataSet.Tables["SellCPoint"].Rows.Count + " รายการ";

            dtGCPoint.SetDataBinding(CPointCanUseDataSet, "CPoint");
            dtGCPoint.RetrieveStructure();
            ChangeGridFormat(dtGCPoint, CPointCanUseDataSet.Tables["CPoint"]);
            // The ID column stays in the binding but is hidden from the user.
            dtGCPoint.RootTable.Columns["ID"].Visible = false;
            dtGCPoint.RootTable.Columns["Type"].Caption = "ประเภท";
            dtGCPoint.RootTable.Columns["Priority"].Caption = "ความสำคัญ";
            dtGCPoint.RootTable.Columns["CPointName"].Caption = "ชื่อวิธีการสะสมแต้ม";
            dtGCPoint.RootTable.Columns["SDate"].Caption = "วันที่เริ่ม";
            dtGCPoint.RootTable.Columns["EDate"].Caption = "ถึงวันที่";
            dtGCPoint.RootTable.Columns["Price"].Caption = "ยอดซื้อ";
            dtGCPoint.RootTable.Columns["Point"].Caption = "แต้ม";
            dtGCPoint.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
            dtGCPoint.RootTable.Columns["Detail"].Caption = "Detail";
            dtGCPoint.AutoSizeColumns();
            lbNumberItems2.Text = CPointCanUseDataSet.Tables["CPoint"].Rows.Count + " รายการ";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tests the message's key code rather than keyData; returning true marks Escape as
            // handled.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ChangeGridFormat(GridEX dtGIn, DataTable dtIn)
        {
            Type dType;
            // Walks the table's columns and finds each grid column by the same name; columns of
            // other types, such as text, keep the grid defaults.
            foreach (DataColumn myColumn in dtIn.Columns)
            {
                dType = myColumn.DataType;
                if (dType == Type.GetType("System.Int16") || dType == Type.GetType("System.Int32") || dType == Type.GetType("System.Int64"))
                {
                    // N0 gives whole numbers with group separators, so 12345 shows as 12,345 under
                    // a comma-grouping culture; Far aligns right.
                    dtGIn.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtGIn.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.Decimal"))
                {
                    dtGIn.RootTable.Columns[myColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGIn.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dType == Type.GetType("System.DateTime"))
                {
                    // Shows the day, the full month name in the current culture, and the year,
                    // centred.
                    dtGIn.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGIn.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
