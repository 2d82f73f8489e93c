/*
 * Configures the Janus GridEX grids this form shows and builds the empty schemas used for
 * reporting. The five grids are package promotions, collected points, coupons, receipt details and
 * gate card codes. Each grid has a format method and a caption method. The format method walks the
 * columns of the grid's DataTable and gives the same-named grid column a number, decimal or date
 * format and an alignment. The caption method sets the header text. The color and hide methods are
 * empty hooks, and the control event handlers move focus forward on Enter, close the form, or hand
 * searching to SearchClick.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO.Ports;
using Janus.Data;
using Janus.Windows.GridEX;
using System.Security.Cryptography;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.DirectX.AudioVideoPlayback;

namespace ZenviTra
{
    public partial class fSellDetail : System.Windows.Forms.Form
    {
        #region " Change Grid Format Method "

        //SellPMTMPackage
        private void ChangeGridFormatSellPMTMPackage()
        {
            // Iterates the DataTable's columns, not the grid's, so the grid must already be bound
            // and hold a column with every data column's name. Columns added to the table after
            // binding are not formatted until this runs again.
            foreach (System.Data.DataColumn dc in SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Columns)
            {
                // Only the CLR type of the column drives the choice. Strings, booleans, bytes,
                // unsigned integers, Double and Single match no branch and keep the grid's default
                // format and alignment.
                System.Type fieldType = dc.DataType;
                // The non-short-circuit | evaluates all three comparisons, but the result is the
                // same as with ||. Type.GetType with these names returns the same Type objects as
                // typeof(short), typeof(int) and typeof(long), so reference equality works.
                if (fieldType == System.Type.GetType("System.Int16") | fieldType == System.Type.GetType("System.Int32") | fieldType == System.Type.GetType("System.Int64"))
                {
                    // N0 gives a group separator and no decimals, so 1234567 displays as 1,234,567
                    // in a culture that uses commas.
                    dtGSellPMTMPackage.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGSellPMTMPackage.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal places and separator come from myClass, so every decimal column
                    // in every grid shares one precision setting.
                    dtGSellPMTMPackage.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSellPMTMPackage.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.DateTime"))
                {
                    // In a .NET custom format the '/' is the current culture's date separator, so
                    // the shown separator may differ from a slash. The spaces around it are
                    // literal.
                    dtGSellPMTMPackage.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSellPMTMPackage.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        //SellPMTMPackage
        private void SetColumnColorSellPMTMPackage()
        {
        }

        //SellPMTMPackage
        private void HideGridColumnSellPMTMPackage()
        {
        }

        //SellPMTMPackage
        private void ChangeColumnCaptionSellPMTMPackage()
        {
            // Captions are looked up by the bound column name. A renamed or missing column in the
            // query feeding this grid breaks this line, so names here must track the data source.
            dtGSellPMTMPackage.RootTable.Columns["PMTMPackageID"].Caption = "Package ID";
            dtGSellPMTMPackage.RootTable.Columns["PMTMPackageName"].Caption = "ชื่อแพ็กเกจ";
            dtGSellPMTMPackage.RootTable.Columns["PMTMPackageMSPName"].Caption = "ผู้ให้บริการเครื่อข่าย";
            dtGSellPMTMPackage.RootTable.Columns["PN"].Caption = "ID สินค้า";
            dtGSellPMTMPackage.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtGSellPMTMPackage.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSellPMTMPackage.RootTable.Columns["Discount"].Caption = "ส่วนลด";
        }

        //SellCPoint
        private void ChangeGridFormatSellCPoint()
        {
            // Same type-driven formatting as the package grid, applied to the point-collection
            // table and its grid.
            foreach (System.Data.DataColumn dc in SellCPointDataSet.Tables["SellCPoint"].Columns)
            {
                System.Type fieldType = dc.DataType;
                // Int16, Int32 and Int64 are grouped together so counts such as CPointCount
                // display without decimals.
                if (fieldType == System.Type.GetType("System.Int16") | fieldType == System.Type.GetType("System.Int32") | fieldType == System.Type.GetType("System.Int64"))
                {
                    dtGSellCPoint.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGSellCPoint.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.Decimal"))
                {
                    // Money columns such as InputPrice, if they are Decimal, get the shared
                    // decimal format and right alignment.
                    dtGSellCPoint.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSellCPoint.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.DateTime"))
                {
                    // Date columns in this grid use the same day/month/year pattern as the package
                    // grid.
                    dtGSellCPoint.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSellCPoint.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        //SellCPoint
        private void SetColumnColorSellCPoint()
        {
        }

        //SellCPoint
        private void HideGridColumnSellCPoint()
        {
        }

        //SellCPoint
        private void ChangeColumnCaptionSellCPoint()
        {
            // Header labels for the point grid, several in Thai. Every name listed must exist in
            // the bound data.
            dtGSellCPoint.RootTable.Columns["CPointID"].Caption = "ID";
            dtGSellCPoint.RootTable.Columns["CPointCount"].Caption = "จำนวนครั้งที่ใช้";
            dtGSellCPoint.RootTable.Columns["CPointName"].Caption = "ชื่อวิธีสะสมแต้ม";
            dtGSellCPoint.RootTable.Columns["InputPrice"].Caption = "ราคารวมของสินค้า";
            dtGSellCPoint.RootTable.Columns["PointReceive"].Caption = "แต้มที่ได้รับ";
        }

        //SellCoupon
        private void ChangeGridFormatSellCoupon()
        {
            // Coupon table formatting follows the same rules, so changing a column's SQL type
            // changes how it is displayed here.
            foreach (System.Data.DataColumn dc in SellCouponDataSet.Tables["SellCoupon"].Columns)
            {
                System.Type fieldType = dc.DataType;
                // The integer check must cover all three widths because the database may return
                // smallint, int or bigint depending on the column.
                if (fieldType == System.Type.GetType("System.Int16") | fieldType == System.Type.GetType("System.Int32") | fieldType == System.Type.GetType("System.Int64"))
                {
                    dtGSellCoupon.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGSellCoupon.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.Decimal"))
                {
                    // DiscountM and SumDiscountM, when Decimal, pick up the shared decimal format.
                    dtGSellCoupon.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSellCoupon.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.DateTime"))
                {
                    // Coupon dates show day, month and year only, with no time part.
                    dtGSellCoupon.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGSellCoupon.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        //SellCoupon
        private void SetColumnColorSellCoupon()
        {
        }

        //SellCoupon
        private void HideGridColumnSellCoupon()
        {
        }

        //SellCoupon
        private void ChangeColumnCaptionSellCoupon()
        {
            // Coupon grid captions. Each key must match a column in SellCouponDataSet's SellCoupon
            // table as bound to the grid.
            dtGSellCoupon.RootTable.Columns["CouponID"].Caption = "ID";
            dtGSellCoupon.RootTable.Columns["NumUse"].Caption = "จำนวนครั้งที่ใช้";
            dtGSellCoupon.RootTable.Columns["CouponName"].Caption = "ชื่อคูปอง";
            dtGSellCoupon.RootTable.Columns["Price"].Caption = "ยอดเงินที่มีสิทธิ์ใช้คูปองได้";
            dtGSellCoupon.RootTable.Columns["DiscountM"].Caption = "ส่วนลด/คูปอง";
            dtGSellCoupon.RootTable.Columns["SumDiscountM"].Caption = "รวมส่วนลด";
        }

        //ReceiveDetail
        private void ChangeGridFormatReceiveDetail()
        {
            // Receipt detail formatting. It differs from the other grids only in the DateTime
            // pattern below.
            foreach (System.Data.DataColumn dc in ReceiveDetailDataSet.Tables["ReceiveDetail"].Columns)
            {
                System.Type fieldType = dc.DataType;
                // Integer columns are right-aligned like the money columns, so figures line up in
                // the grid.
                if (fieldType == System.Type.GetType("System.Int16") | fieldType == System.Type.GetType("System.Int32") | fieldType == System.Type.GetType("System.Int64"))
                {
                    dtGReceiveDetail.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGReceiveDetail.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.Decimal"))
                {
                    // ReceiveMoney, when Decimal, uses the shared decimal format so it matches the
                    // other money grids.
                    dtGReceiveDetail.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGReceiveDetail.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.DateTime"))
                {
                    // Unlike the other grids, receipt dates keep the time of day. MMMM writes the
                    // month name in the current culture's language, and HH is a 24-hour clock, so
                    // a payment at 3 pm shows 15 as the hour.
                    dtGReceiveDetail.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGReceiveDetail.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        //ReceiveDetail
        private void SetColumnColorReceiveDetail()
        {
        }

        //ReceiveDetail
        private void HideGridColumnReceiveDetail()
        {
        }

        //ReceiveDetail
        private void ChangeColumnCaptionReceiveDetail()
        {
            // Receipt grid captions. CTime is shown in English while the other headers are mostly
            // Thai.
            dtGReceiveDetail.RootTable.Columns["ReceiveType"].Caption = "วิธีการรับเงิน";
            dtGReceiveDetail.RootTable.Columns["ReceiveDate"].Caption = "วันที่รับเงิน";
            dtGReceiveDetail.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGReceiveDetail.RootTable.Columns["ReceiveMoney"].Caption = "จำนวนเงินที่รับในบิลนี้";
            dtGReceiveDetail.RootTable.Columns["Detail"].Caption = "Detail (ข้อมูลการรับเงิน)";
        }

        //GateCardCode
        private void ChangeGridFormatGateCardCode()
        {
            // Gate card table formatting, identical in rule to the package grid.
            foreach (System.Data.DataColumn dc in GateCardCodeDataSet.Tables["GateCardCode"].Columns)
            {
                System.Type fieldType = dc.DataType;
                // Numeric columns such as GateID, when integer-typed, display with grouping and no
                // decimals.
                if (fieldType == System.Type.GetType("System.Int16") | fieldType == System.Type.GetType("System.Int32") | fieldType == System.Type.GetType("System.Int64"))
                {
                    dtGGateCardCode.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGGateCardCode.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns use the shared precision from myClass.
                    dtGGateCardCode.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGGateCardCode.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (fieldType == System.Type.GetType("System.DateTime"))
                {
                    // Date columns display day, month and year only.
                    dtGGateCardCode.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGGateCardCode.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        //GateCardCode
        private void SetColumnColorGateCardCode()
        {
        }

        //GateCardCode
        private void HideGridColumnGateCardCode()
        {
        }

        //GateCardCode
        private void ChangeColumnCaptionGateCardCode()
        {
            // Only these three columns are relabelled. Any other column in the gate card data
            // keeps its raw name as header.
            dtGGateCardCode.RootTable.Columns["CardCode"].Caption = "Card Code";
            dtGGateCardCode.RootTable.Columns["GateID"].Caption = "Gate ID";
            dtGGateCardCode.RootTable.Columns["GateName"].Caption = "Gate Name";
        }

        #endregion

        #region " InitReportDataSet Method "

        /// <summary>
        /// Builds two empty, schema-only tables: a 24-column Report table in ReportDataSet and a
        /// 3-column ReportTotalPriceByOfficer table in ReportTotalPriceByOfficerDataSet. It must
        /// run once per DataSet instance, because adding a second table with the same name to a
        /// DataSet throws DuplicateNameException.
        /// </summary>
        private void InitReportDataSet()
        {
            //dataset table for Report
            System.Data.DataTable tbReport = new System.Data.DataTable("Report");
            // The table is attached to its DataSet before any columns exist, and columns added
            // afterwards still belong to it. Code that fills rows must reference the table by the
            // name Report.
            ReportDataSet.Tables.Add(tbReport);

            // The variable is reused, but each block assigns a new DataColumn before adding it.
            // This matters because a DataColumn can belong to only one table.
            System.Data.DataColumn dc;

            // Column order here is the order of the table's columns, so anything reading columns
            // by index depends on this sequence.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "LineType";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.DateTime");
            dc.ColumnName = "SellDate";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "BranchName";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "BillNumber";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Customer";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PayMethod";
            tbReport.Columns.Add(dc);

            // Price, cost and profit figures are Decimal rather than Double, which keeps money
            // values exact when summed.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "DiscountBill";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "PriceBV";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "TotalPrice";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "CostBV";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "CostAV";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "Profit";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "ProfitVat";
            tbReport.Columns.Add(dc);

            // Status and Item are plain Int32 columns with no default value. New rows leave them
            // DBNull until set.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "Status";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "Item";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ProductID";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ProductCode";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Barcode";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ProductName";
            tbReport.Columns.Add(dc);

            // Number is Decimal rather than an integer, so fractional quantities can be stored for
            // a line.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "Number";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LUnit";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "SellPriceBV";
            tbReport.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "SellPrice";
            tbReport.Columns.Add(dc);

            // SumLinePrice is an ordinary column, not a computed expression, so whoever fills the
            // row must set it.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "SumLinePrice";
            tbReport.Columns.Add(dc);


            //dataset table for Total Price By Officer
            System.Data.DataTable tbReportTotalPriceByOfficer = new System.Data.DataTable("ReportTotalPriceByOfficer");
            // The per-officer totals go into a separate DataSet. Its TotalPrice column does not
            // clash with the Report table's TotalPrice column.
            ReportTotalPriceByOfficerDataSet.Tables.Add(tbReportTotalPriceByOfficer);

            // OfficerNumber is Int32, so officer identifiers placed here must be whole numbers.
            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "OfficerNumber";
            tbReportTotalPriceByOfficer.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "OfficerName";
            tbReportTotalPriceByOfficer.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "TotalPrice";
            tbReportTotalPriceByOfficer.Columns.Add(dc);
        }
        #endregion

        #region " Control Events "

        /// <summary>
        /// Closes the form without saving or searching anything.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void tbCustomerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyChar 13 is carriage return, the Enter key. Across these handlers Enter moves
            // focus forward through the search fields: customer name to bill number to PO number,
            // and pay type to pay status to approve.
            if (e.KeyChar == 13)
            {
                // SelectAll before Focus means typing immediately replaces the existing bill
                // number instead of appending to it.
                tbBillNumber.SelectAll();
                tbBillNumber.Focus();
            }
        }

        private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // myClass.CheckString decides which characters are allowed. A rejected character is
            // swallowed by setting Handled, so it never reaches the text box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // This check is independent of the filter above, so Enter still moves focus to the PO
            // number even if CheckString rejects it.
            if (e.KeyChar == 13)
            {
                tbPONumber.Focus();
            }
        }

        private void cbPayType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter on the pay type list moves to the pay status list.
                cbPayStatus.Focus();
            }
        }

        private void cbPayStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter on the pay status list moves to the approve control.
                cbApprove.Focus();
            }
        }

        private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter on the start date moves to the end date, so a date range is entered in
                // order.
                dpEndDate.Focus();
            }
        }

        private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The tab page is selected first because Focus does nothing for a control on a
                // hidden tab page. Without this line the cursor would not land in the sell number
                // box.
                tabControl1.SelectedTab = ConditionSell1;
                tbSellNumber.Focus();
            }
        }

        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter on the branch list moves to the client number list.
                cbClientNumber.Focus();
            }
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // The search logic lives in SearchClick, so the button and any other caller run the
            // same code.
            SearchClick();
        }
        #endregion
    }
}
