/*
 * Builds and prints a sales report for the bills listed in the dtGSell grid when the Print Report
 * button is clicked. Once fSellPrintReportSelect returns OK, it reads each chosen bill from SQL
 * Server and appends rows to ReportDataSet's "Report" table, each tagged with a LineType. Along
 * the way it adds up form-level totals, per-payment receipts, coupon usage in
 * SellCouponPrintReportDataSet and sales per officer in ReportTotalPriceByOfficerDataSet. The
 * coupon and officer summary rows are added only after every bill has been processed. A
 * PrintDocument is then wired to a page handler chosen by paper size, and the report is either
 * previewed or sent to the chosen printer. A database-stage failure becomes one error message, and
 * nothing is printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fSellDetail : Form
    {
        /// <summary>
        /// Runs in three guarded stages that all share bOK: a check that the grid has rows, the
        /// options dialog, and then the build-and-print stage. A false bOK skips every later stage.
        /// Only the final else branch reports a failure from the first two stages, and only when a
        /// message was set.
        /// </summary>
        private void btPrintReport_Click(object sender, EventArgs e)
        {
            // bOK tracks whether each stage succeeded. An empty strErrorMessage together with bOK
            // false means the user cancelled, and no message box is shown.
            bool bOK = true;
            // Holds the text shown in the error box. The no-rows check sets a Thai prompt here; a
            // cancelled dialog resets it to empty; an exception in the database stage replaces it
            // with the exception's Message.
            string strErrorMessage = "";

            // The dialog is created up front because its controls are read long after ShowDialog
            // returns: the printer name, the option checkboxes, cbPrintType, cbPrintPreview and
            // iPaperSize.
            fSellPrintReportSelect fSelect = new fSellPrintReportSelect();

            // Both values are defaults only. They are overwritten from the dialog in the Init
            // Variable block before any use, so the 3 here matters only as an initial value.
            bool bPrintOnlySelectItem = false;
            int iPaperSize = 3;

            #region X???? ??????????n SelectPrinter???fSelect
            // An empty grid stops everything before the dialog opens. The Thai message asks the
            // user to search for the sales to report on before pressing Print Report.
            if (dtGSell.RowCount <= 0)
            {
                bOK = false;
                strErrorMessage = "กรุณาค้นหารายการที่ต้องการจะ พิมพ์รายงานขาย\nก่อนกดปุ่ม Print Report";
            }

            if (bOK)
            {
                // The dialog receives the same myClass instance as this form, so it works with the
                // same shared object, including the one that holds the connection string used
                // below.
                fSelect.myClass = this.myClass;

                // Any result other than OK, such as Cancel or closing the window, counts as a
                // cancel. The message is cleared so the final else branch shows nothing.
                if (fSelect.ShowDialog() != DialogResult.OK)
                {
                    bOK = false;
                    strErrorMessage = "";
                }
            }
            #endregion

            #region X???? ???Report
            if (bOK)
            {
                // Two separate connections are opened to the same database. Comm's SqlDataReader
                // stays open while the product rows are walked, and a SqlConnection without MARS
                // cannot run another command while a reader is open on it. The serial-number
                // lookups therefore go through Comm2 on Conn2.
                SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                SqlCommand Comm = Conn.CreateCommand();
                SqlDataReader Reader;

                SqlConnection Conn2 = new SqlConnection(myClass.ConnectionString);
                SqlCommand Comm2 = Conn2.CreateCommand();
                SqlDataAdapter DataAdapter2;

                // StandardPrintController sends pages to the printer without showing a progress
                // dialog. It is assigned to PD further down, before any PrintPage handler is
                // attached.
                System.Drawing.Printing.StandardPrintController stdPrintController = new System.Drawing.Printing.StandardPrintController();
                System.Drawing.Printing.PrintDocument PD = new System.Drawing.Printing.PrintDocument();

                // Row and FindRows are reused scratch references for every DataTable in this
                // method: the sort table, the report table, the officer totals and the coupon
                // totals.
                DataRow Row;
                DataRow[] FindRows;

                // iTemp holds the column ordinal from GetOrdinal just before each typed Get call.
                // It carries no meaning between reads.
                int iTemp = 0;

                // These are per-bill and per-line scratch values declared once for the whole run.
                // Each bill and each line row overwrites them as it is read, so none of them holds
                // a total across bills.
                long lSellBranchNumber = 0;
                long lSellNumber = 0;

                DateTime dtSellDate = DateTime.Now;
                string strSellBranchName = "";
                long lSellDocNumber = 0;
                string strSellBillNumber = "";
                string strCustomerName = "";
                string strCustomerTel = "";
                string strCustomerMobile = "";
                decimal dSellMoney = 0;
                decimal dSellPriceBV = 0;
                decimal dSellTotalPrice = 0;
                decimal dSellCostBV = 0;
                decimal dSellCostAV = 0;
                decimal dSellProfit = 0;
                decimal dProfitVat = 0;
                long lPayType = 0;
                decimal dSellUnpaid = 0;
                long lSellVatType = 0;
                long lSellOfficerNumber = 0;
                string strSellOfficerName = "";
                decimal dSellDiscountBill = 0;
                long lSellStatus = 0;
                long lTType = 0;
                string strLineText = "";
                long lProductID = 0;
                string strProductCode = "";
                string strBarcode = "";
                string strProductName = "";
                decimal dNumber = 0;
                string strLUnit = "";
                decimal dSellPrice = 0;
                decimal dSellPriceAV = 0;
                decimal dSumLinePrice = 0;
                decimal dBuyPrice = 0;
                decimal dBuyPercentVat = 0;
                decimal dSellPercentVat = 0;
                decimal dBuyCostAV = 0;
                decimal dSellItem = 0;
                decimal dLinePrice = 0;
                decimal dLinePriceAV = 0;
                decimal dLineMoney = 0;
                decimal dLinePriceBV = 0;
                decimal dLineTotalPrice = 0;
                decimal dDiscountLine = 0;
                decimal dDiscountPercentLine = 0;
                long lSellVatType2 = 0;
                long lSellCouponCouponID = 0;
                string strSellCouponCouponName = "";
                decimal dSellCouponPrice = 0;
                long lSellCouponNumUse = 0;
                decimal dSellCouponDiscountM = 0;
                decimal dSellCouponSumDiscountM = 0;

                // The serial-number state is used only when the serial option is ticked. SNDataSet
                // is reused for every product: it is cleared and refilled each time. strTempSNList
                // builds up one printed line of tab-separated serials, and iSNNumber counts how
                // many serials that line holds so far.
                bool bPrintSN = false;
                DataSet SNDataSet = new DataSet();
                string strSNTemp = "";
                int iSNNumber = 0;
                string strTempSNList = "";

                // strTempTransferReceive is shared scratch text. It is first built as the customer
                // cell and then rebuilt as the payment-method cell for the same head row. The two
                // counters control where commas go in the transfer-account and loan-lender lists.
                int iCount_MoneyReceiveTransfer = 0;
                string strTempTransferReceive = "";

                int iCount_MoneyReceiveLoan = 0;

                string strCouponTempCouponName = "";
                long lCouponTempNumUse = 0;
                decimal dCouponTempSumDiscountM = 0;

                // These are one bill's received amounts by payment kind. They are reset to zero at
                // the start of every bill and added into the form-level totals such as
                // dCashReceive after that bill's receipt queries have run.
                decimal dMoneyReceiveCash = 0;
                decimal dMoneyReceiveCheque = 0;
                decimal dMoneyReceiveTransfer = 0;
                decimal dMoneyReceiveCreditCard = 0;
                decimal dMoneyReceiveLoan = 0;
                decimal dMoneyReceiveCNCustomer = 0;
                decimal dMoneyReceiveMCard = 0;
                decimal dMoneyReceiveAdvanceCN = 0;

                #region Init Arrays
                // Each language dataset is set up in a fixed order: InitLangDataSet, then the
                // built-in defaults for that layout (1 for the small-width page, 2 for the normal
                // page), then the file. Anything the file load sets is applied after the defaults.
                myClass.InitLangDataSet(LangReportPageSmallWidth3DataSet);
                LoadPrintReportDefaultLang(1, LangReportPageSmallWidth3DataSet);
                myClass.LoadLangDataSetFromFile(LangReportPageSmallWidth3DataSet, m_strLangReportPageSmallWidth3FileName);

                myClass.InitLangDataSet(LangReportPageNormalDataSet);
                LoadPrintReportDefaultLang(2, LangReportPageNormalDataSet);
                myClass.LoadLangDataSetFromFile(LangReportPageNormalDataSet, m_strLangReportPageNormalFileName);

                // The printer is chosen by the text shown in the dialog's printer combo box, so
                // the name must match an installed printer for PD.Print to reach it.
                PD.PrinterSettings.PrinterName = fSelect.cbPrinter.Text;
                PD.PrintController = (System.Drawing.Printing.PrintController)stdPrintController;

                // The form-level totals and the per-payment receipt totals are zeroed at the start
                // of every run, so printing a second report does not add onto the figures of the
                // first one.
                lTotalBill = 0;
                dTotalDiscountBill = 0;
                dTotalPriceBV = 0;
                dTotalPrice = 0;
                dTotalCostBV = 0;
                dTotalCostAV = 0;
                dTotalProfit = 0;
                dTotalProfitVat = 0;
                dTotalUnpaid = 0;

                dCashReceive = 0;
                dChequeReceive = 0;
                dTransferReceive = 0;
                dCreditCardReceive = 0;
                dLoanReceive = 0;
                dCNCustomerReceive = 0;
                dMCardReceive = 0;
                dAdvanceCNReceive = 0;

                // Clearing both tables before the loop means the report holds only rows from this
                // run. The officer table must also start empty because it is matched by
                // OfficerNumber and added into.
                ReportDataSet.Tables["Report"].Rows.Clear();

                ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows.Clear();
                #endregion

                // The bar's Maximum is the grid's full row count even when only selected rows are
                // printed. Value is set to the loop index J, so it runs from 0 up to the number of
                // bills minus one.
                this.pbPercent.Visible = true;
                this.pbPercent.Maximum = this.dtGSell.RowCount;
                this.pbPercent.Minimum = 0;
                this.pbPercent.Value = 0;

                #region Init Variable
                // The dialog's choices are copied into form fields, and into the locals
                // bPrintOnlySelectItem, bPrintSN and iPaperSize, before the database work starts.
                // Nothing later reads the checkboxes for these options again.
                bPrintOnlySelectItem = fSelect.cbPrintOnlySelectItem.Checked;
                bPrintSN = fSelect.cbPrintSerialNumber.Checked;
                iPaperSize = fSelect.iPaperSize;
                bSellReportShowProfit = fSelect.cbPrintProfit.Checked;
                iSellReportProfitType = fSelect.cbPrintProfitType.SelectedIndex;
                bPrintBillNumber = fSelect.cbPrintBillNumber.Checked;
                bPrintItemInBill = fSelect.cbPrintItemInBill.Checked;
                bPrintSumTotalPriceByOfficer = fSelect.cbPrintSumTotalPriceByOfficer.Checked;
                bPrintDocTime = fSelect.cbPrintDocTime.Checked;
                bPrintPayType = fSelect.cbPrintPayType.Checked;
                #endregion

                try
                {
                    // The wait cursor is put back to the default after the try/catch, so it is
                    // restored whether building the report succeeds or throws.
                    Cursor = Cursors.WaitCursor;
                    Conn.Open();

                    if (bPrintSN)
                    {
                        // Conn2 is opened only when serials will be printed, and the matching
                        // Close after the catch uses the same bPrintSN test. It is never opened or
                        // closed without the other.
                        Conn2.Open();
                    }

                    #region Get Print List
                    long[] PrintBranchList = null;
                    long[] PrintSellList = null;

                    // Two arrays kept in step at the same index hold the branch and sell numbers
                    // of each bill to print. Both are read with Convert.ToInt32, so these grid
                    // values must fit in 32 bits even though they are stored as long.
                    if (bPrintOnlySelectItem)
                    {
                        // The selected grid rows are put into a one-column table of row positions
                        // and read back with Select("", "RowPosition ASC"). The printed order then
                        // follows the grid from top to bottom, whatever order SelectedItems
                        // returns them in. For example, positions picked as 7, 2, 5 print as 2, 5,
                        // 7.
                        DataSet SortDataSet = new DataSet();
                        DataTable SortTable = new DataTable("Sort");

                        SortDataSet.Tables.Add(SortTable);

                        DataColumn Column = new DataColumn();

                        Column.DataType = System.Type.GetType("System.Int32");
                        Column.ColumnName = "RowPosition";
                        SortTable.Columns.Add(Column);

                        for (int i = 0; i < this.dtGSell.SelectedItems.Count; i++)
                        {
                            Row = SortDataSet.Tables["Sort"].NewRow();
                            Row["RowPosition"] = this.dtGSell.SelectedItems[i].Position;
                            SortDataSet.Tables["Sort"].Rows.Add(Row);
                        }

                        PrintBranchList = new long[this.dtGSell.SelectedItems.Count];
                        PrintSellList = new long[this.dtGSell.SelectedItems.Count];

                        FindRows = SortDataSet.Tables["Sort"].Select("", "RowPosition ASC");
                        for (int i = 0; i < FindRows.Length; i++)
                        {
                            PrintBranchList[i] = Convert.ToInt32(this.dtGSell.GetRow(Convert.ToInt32(FindRows[i]["RowPosition"])).Cells["BranchNumber"].Value);
                            PrintSellList[i] = Convert.ToInt32(this.dtGSell.GetRow(Convert.ToInt32(FindRows[i]["RowPosition"])).Cells["SellNumber"].Value);
                        }
                    }
                    else
                    {
                        // Without the selection option, every grid row is printed, in grid order
                        // from index 0 to RowCount - 1.
                        PrintBranchList = new long[this.dtGSell.RowCount];
                        PrintSellList = new long[this.dtGSell.RowCount];

                        for (int i = 0; i < this.dtGSell.RowCount; i++)
                        {
                            PrintBranchList[i] = Convert.ToInt32(this.dtGSell.GetRow(i).Cells["BranchNumber"].Value);
                            PrintSellList[i] = Convert.ToInt32(this.dtGSell.GetRow(i).Cells["SellNumber"].Value);
                        }
                    }

                    // Coupon usage is gathered across all bills of this run: the coupon table and
                    // the coupon count are cleared once here, not for each bill.
                    m_dTotalCouponNumUse = 0;
                    SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows.Clear();

                    // Each pass handles one bill. It loads the bill header, adds it into the
                    // totals, writes its head row, optionally writes its item and serial rows,
                    // sums its receipts by payment kind, and merges its coupons. Rows are appended
                    // in this order, so a bill's lines follow its head row.
                    for (int J = 0; J < PrintBranchList.Length; J++)
                    {
                        this.pbPercent.Value = J;

                        lSellBranchNumber = PrintBranchList[J];
                        lSellNumber = PrintSellList[J];

                        // The per-bill receipt amounts are zeroed here because each receipt query
                        // below runs only when its PayType bit is set. Without the reset, a bill
                        // without that payment kind would carry over the previous bill's amount.
                        dMoneyReceiveCash = 0;
                        dMoneyReceiveCheque = 0;
                        dMoneyReceiveTransfer = 0;
                        dMoneyReceiveCreditCard = 0;
                        dMoneyReceiveLoan = 0;
                        dMoneyReceiveCNCustomer = 0;
                        dMoneyReceiveMCard = 0;
                        dMoneyReceiveAdvanceCN = 0;

                        #region Get Sell DB
                        // The LEFT OUTER JOINs return the bill even when its customer, officer,
                        // branch or creator/updater officer row is missing; those name columns
                        // then come back NULL. Unpaid is worked out in SQL as TotalPrice minus
                        // PaidMoney. Only the first row returned is read.
                        Comm.CommandText = "SELECT Sell.BranchNumber,Sell.SellNumber,Sell.DocNumber,Sell.EditCount,Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Customer.Tel) AS 'CustomerTel',RTRIM(Customer.Mobile) AS 'CustomerMobile',RTRIM(Sell.BillNumber) AS 'BillNumber',RTRIM(Sell.PONumber) AS 'PONumber',Sell.PriceBV,Sell.TotalPrice,Sell.DateTime,Sell.Credit,DATEADD(DAY,Sell.Credit,Sell.DateTime) AS 'DueDate',Sell.Paid,Sell.PaidMoney,(Sell.TotalPrice-Sell.PaidMoney) AS 'Unpaid',Sell.PayType,Sell.Cash,Sell.VatType,Sell.Money,Sell.DCPercent,Sell.DCCash,Sell.PercentVat,Sell.Profit,Sell.ProfitVat,Sell.QuotationID,Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Sell.Comment) AS 'Comment',Sell.Status,RTRIM(COff.Name) AS 'COName',Sell.CTime,RTRIM(UOff.Name) AS 'UOName',Sell.UTime FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN Branch ON Sell.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON Sell.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Sell.UONumber = UOff.OfficerNumber WHERE Sell.BranchNumber = " + lSellBranchNumber.ToString() + " AND Sell.SellNumber = " + lSellNumber.ToString();
                        Reader = Comm.ExecuteReader();
                        if (Reader.Read())
                        {
                            iTemp = Reader.GetOrdinal("DateTime");
                            dtSellDate = Reader.GetDateTime(iTemp);

                            iTemp = Reader.GetOrdinal("BranchName");
                            strSellBranchName = Reader.GetString(iTemp).TrimEnd();

                            iTemp = Reader.GetOrdinal("DocNumber");
                            lSellDocNumber = Reader.GetInt32(iTemp);

                            iTemp = Reader.GetOrdinal("BillNumber");
                            if (!Reader.IsDBNull(iTemp))
                            {
                                strSellBillNumber = Reader.GetString(iTemp).TrimEnd();
                            }
                            else
                            {
                                strSellBillNumber = "";
                            }

                            iTemp = Reader.GetOrdinal("CustomerName");
                            strCustomerName = Reader.IsDBNull(iTemp) ? "" : Reader.GetString(iTemp).TrimEnd();

                            iTemp = Reader.GetOrdinal("CustomerTel");
                            if (!Reader.IsDBNull(iTemp))
                            {
                                strCustomerTel = Reader.GetString(iTemp).TrimEnd();
                            }
                            else
                            {
                                strCustomerTel = "";
                            }

                            iTemp = Reader.GetOrdinal("CustomerMobile");
                            if (!Reader.IsDBNull(iTemp))
                            {
                                strCustomerMobile = Reader.GetString(iTemp).TrimEnd();
                            }
                            else
                            {
                                strCustomerMobile = "";
                            }

                            iTemp = Reader.GetOrdinal("Money");
                            dSellMoney = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("PriceBV");
                            dSellPriceBV = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("TotalPrice");
                            dSellTotalPrice = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("Profit");
                            dSellProfit = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("ProfitVat");
                            dProfitVat = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("PayType");
                            lPayType = Reader.GetInt32(iTemp);

                            iTemp = Reader.GetOrdinal("Cash");
                            // The Cash column is taken as the bill's cash receipt for every bill,
                            // whether or not PayType has the cash bit. The other receipt kinds
                            // come from their own detail tables further down.
                            dMoneyReceiveCash = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("Unpaid");
                            dSellUnpaid = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("VatType");
                            lSellVatType = Reader.GetInt32(iTemp);

                            iTemp = Reader.GetOrdinal("OfficerNumber");
                            lSellOfficerNumber = Reader.GetInt32(iTemp);

                            iTemp = Reader.GetOrdinal("OfficerName");
                            if (!Reader.IsDBNull(iTemp))
                            {
                                strSellOfficerName = Reader.GetString(iTemp).TrimEnd();
                            }
                            else
                            {
                                strSellOfficerName = "";
                            }

                            // Only whether Status is NULL matters. Any non-NULL value becomes 1
                            // and NULL becomes 0, and the stored value itself is never read.
                            iTemp = Reader.GetOrdinal("Status");
                            if (!Reader.IsDBNull(iTemp))
                            {
                                lSellStatus = 1;
                            }
                            else
                            {
                                lSellStatus = 0;
                            }
                        }
                        Reader.Close();
                        #endregion

                        #region SUM Total
                        // The bill discount is Money minus the price in the form that matches the
                        // VAT type: PriceBV when VatType is 0, otherwise TotalPrice. For example,
                        // Money 1000 and PriceBV 900 with VatType 0 give a discount of 100.
                        if (lSellVatType == 0)
                        {
                            dSellDiscountBill = dSellMoney - dSellPriceBV;
                        }
                        else
                        {
                            dSellDiscountBill = dSellMoney - dSellTotalPrice;
                        }

                        // Costs are worked back from profit. CostBV = PriceBV - Profit, so 900 -
                        // 200 = 700. CostAV = TotalPrice - ProfitVat, so 963 - 214 = 749.
                        dSellCostBV = dSellPriceBV - dSellProfit;
                        dSellCostAV = dSellTotalPrice - dProfitVat;

                        // Every bill handled here adds into the form-level totals, including
                        // lTotalBill, whether or not its line items are printed.
                        lTotalBill++;
                        dTotalDiscountBill = dTotalDiscountBill + dSellDiscountBill;
                        dTotalPriceBV = dTotalPriceBV + dSellPriceBV;
                        dTotalPrice = dTotalPrice + dSellTotalPrice;
                        dTotalCostBV = dTotalCostBV + dSellCostBV;
                        dTotalCostAV = dTotalCostAV + dSellCostAV;
                        dTotalProfit = dTotalProfit + dSellProfit;
                        dTotalProfitVat = dTotalProfitVat + dProfitVat;
                        dTotalUnpaid = dTotalUnpaid + dSellUnpaid;

                        // Sales are grouped by OfficerNumber. The first bill for an officer
                        // creates a row with that officer's name; later bills only add their
                        // TotalPrice to it. If bills of 500 and 300 have the same officer, one row
                        // with 800 results.
                        FindRows = ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Select("OfficerNumber = " + lSellOfficerNumber);
                        if (FindRows.Length > 0)
                        {
                            FindRows[0]["TotalPrice"] = Convert.ToDecimal(FindRows[0]["TotalPrice"]) + dSellTotalPrice;
                        }
                        else
                        {
                            Row = ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].NewRow();

                            Row["OfficerNumber"] = lSellOfficerNumber;
                            Row["OfficerName"] = strSellOfficerName;
                            Row["TotalPrice"] = dSellTotalPrice;

                            ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows.Add(Row);
                        }
                        #endregion

                        #region Report Sell Head Row
                        // LineType 1 marks a bill head row, which carries the date, branch, bill
                        // reference, customer, payment methods and money columns. Line rows for
                        // this bill use other LineType values and follow it.
                        Row = ReportDataSet.Tables["Report"].NewRow();

                        Row["LineType"] = 1;
                        Row["SellDate"] = dtSellDate;
                        Row["BranchName"] = strSellBranchName;
                        // When the bill has no BillNumber, the document number is shown instead,
                        // prefixed with "DocNo. ". For example, DocNumber 42 is shown as "DocNo.
                        // 42".
                        if (strSellBillNumber != "")
                        {
                            Row["BillNumber"] = strSellBillNumber;
                        }
                        else
                        {
                            Row["BillNumber"] = "DocNo. " + lSellDocNumber;
                        }

                        // The customer cell is the name, followed by the phone and mobile numbers
                        // that are present, inside brackets. Name N with tel T and mobile M gives
                        // "N [ T M ]". With only a mobile it gives "N [ M ]". With neither number
                        // it is just the name, with no brackets.
                        strTempTransferReceive = strCustomerName;

                        if ((strCustomerTel != "") || (strCustomerMobile != ""))
                        {
                            strTempTransferReceive = strTempTransferReceive + " [";
                        }

                        if (strCustomerTel != "")
                        {
                            strTempTransferReceive = strTempTransferReceive + " " + strCustomerTel;
                        }

                        if (strCustomerMobile != "")
                        {
                            strTempTransferReceive = strTempTransferReceive + " " + strCustomerMobile;
                        }

                        if ((strCustomerTel != "") || (strCustomerMobile != ""))
                        {
                            strTempTransferReceive = strTempTransferReceive + " ]";
                        }

                        Row["Customer"] = strTempTransferReceive;

                        // The payment-method cell is rebuilt from the PayType bit flags. Each set
                        // bit adds its Thai label, joined by ", ", in bit order from 1 to 256. For
                        // example, PayType 5 (1 + 4) gives the cash label followed by the transfer
                        // label with its account numbers in brackets.
                        strTempTransferReceive = "";
                        if ((lPayType & 1) == 1)
                        {
                            strTempTransferReceive = strTempTransferReceive + "เงินสด";
                        }
                        if ((lPayType & 2) == 2)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "เช็ค";
                        }
                        if ((lPayType & 4) == 4)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "โอน [";

                            // For a transfer payment, the cell lists the bank account numbers of
                            // this bill's transfer receipts inside the brackets, oldest receipt
                            // first. No Status filter is applied here, unlike the transfer amount
                            // query further down.
                            Comm.CommandText = "SELECT TransferReceive.ReceiveDate,RTRIM(BFI.Name) AS 'BankName',RTRIM(BankAccount.AccountNumber) AS 'AccountNumber',RTRIM(BankAccount.AccountName) AS 'AccountName',BankAccount.AccountType FROM TransferReceiveD LEFT OUTER JOIN TransferReceive ON TransferReceive.BranchNumber = TransferReceiveD.BranchNumber " +
                                " AND TransferReceive.ID = TransferReceiveD.ID LEFT OUTER JOIN BankAccount ON BankAccount.ID = TransferReceive.BankAccountID LEFT OUTER JOIN BFI ON BFI.BFINumber = BankAccount.BFINumber " +
                                "WHERE TransferReceiveD.SellNumber = " + lSellNumber.ToString() + " AND TransferReceiveD.BranchNumber = " + lSellBranchNumber.ToString() + " " +
                                "ORDER BY TransferReceive.ReceiveDate ASC ";

                            Reader = Comm.ExecuteReader();
                            iCount_MoneyReceiveTransfer = 0;
                            while (Reader.Read())
                            {
                                if (iCount_MoneyReceiveTransfer > 0)
                                {
                                    strTempTransferReceive = strTempTransferReceive + ", ";
                                }

                                iTemp = Reader.GetOrdinal("AccountNumber");
                                strTempTransferReceive = strTempTransferReceive + Reader.GetString(iTemp).TrimEnd();

                                iCount_MoneyReceiveTransfer++;
                            }
                            Reader.Close();

                            // The closing bracket is added even when no transfer rows were found,
                            // so the transfer label then shows empty brackets.
                            strTempTransferReceive = strTempTransferReceive + "]";

                        }
                        if ((lPayType & 8) == 8)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "บัตรเครดิต";
                        }
                        if ((lPayType & 16) == 16)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "ผ่อน [";

                            // For an installment payment, the brackets hold the lender (BFI) names
                            // from this bill's loan records, joined by ", " and ordered by loan
                            // date.
                            Comm.CommandText = "SELECT Loan.DateTime AS 'ReceiveDate',RTRIM(BFI.Name) AS 'BFIName' FROM LoanDetail LEFT OUTER JOIN Loan ON Loan.BranchNumber = LoanDetail.BranchNumber " +
                            " AND Loan.LoanNumber = LoanDetail.LoanNumber LEFT OUTER JOIN BFI ON BFI.BFINumber = Loan.BFINumber WHERE LoanDetail.SellNumber = " + lSellNumber.ToString() + " AND LoanDetail.BranchNumber = " + lSellBranchNumber.ToString() + " ORDER BY Loan.DateTime ASC ";

                            Reader = Comm.ExecuteReader();
                            iCount_MoneyReceiveLoan = 0;
                            while (Reader.Read())
                            {
                                if (iCount_MoneyReceiveLoan > 0)
                                {
                                    strTempTransferReceive = strTempTransferReceive + ", ";
                                }

                                iTemp = Reader.GetOrdinal("BFIName");
                                strTempTransferReceive = strTempTransferReceive + Reader.GetString(iTemp).TrimEnd();

                                iCount_MoneyReceiveLoan++;
                            }
                            Reader.Close();

                            strTempTransferReceive = strTempTransferReceive + "]"; ;
                        }
                        if ((lPayType & 32) == 32)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "ลดหนี้";
                        }
                        if ((lPayType & 64) == 64)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "หัก ณ ที่จ่าย";
                        }
                        if ((lPayType & 128) == 128)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "บัตรเงินสด";
                        }
                        if ((lPayType & 256) == 256)
                        {
                            if (strTempTransferReceive != "")
                            {
                                strTempTransferReceive = strTempTransferReceive + ", ";
                            }

                            strTempTransferReceive = strTempTransferReceive + "หักจากที่ชำระล่วงหน้า";
                        }

                        // The money columns of the head row are the bill-level values worked out
                        // above, so the head row's discount, costs and profits match what was
                        // added into the form-level totals.
                        Row["PayMethod"] = strTempTransferReceive;

                        Row["DiscountBill"] = dSellDiscountBill;
                        Row["PriceBV"] = dSellPriceBV;
                        Row["TotalPrice"] = dSellTotalPrice;
                        Row["CostBV"] = dSellCostBV;
                        Row["CostAV"] = dSellCostAV;
                        Row["Profit"] = dSellProfit;
                        Row["ProfitVat"] = dProfitVat;
                        Row["Status"] = lSellStatus;
                        #endregion

                        #region Add Report รายการที่ขาย


                        ReportDataSet.Tables["Report"].Rows.Add(Row);
                        #endregion

                        // Line rows are added only when the item option is ticked. cbPrintType
                        // index 0 uses the SellStock/service layout (LineTypes 2 and 3). Any other
                        // index uses the SellD item layout (LineType 5). The same index is later
                        // stored in m_lPrintReportType for the 9x11 page.
                        if (bPrintItemInBill)
                        {

                            if (fSelect.cbPrintType.SelectedIndex == 0)
                            {
                                #region รายการสินค้า
                                // In mode 0, the product rows come from SellStock, sorted by
                                // product name, with each row's buy and sell prices and VAT
                                // percentages.
                                Comm.CommandText = "SELECT SellStock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Product ON SellStock.PN = Product.PN WHERE SellStock.BranchNumber = " + lSellBranchNumber.ToString() + " AND SellStock.SellNumber = " + lSellNumber.ToString() + " ORDER BY Product.Name ASC";
                                Reader = Comm.ExecuteReader();
                                while (Reader.Read())
                                {
                                    iTemp = Reader.GetOrdinal("PN");
                                    lProductID = Reader.GetInt32(iTemp);

                                    iTemp = Reader.GetOrdinal("ProductCode");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strProductCode = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strProductCode = "";
                                    }

                                    iTemp = Reader.GetOrdinal("Barcode");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strBarcode = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strBarcode = "";
                                    }

                                    iTemp = Reader.GetOrdinal("ProductName");
                                    strProductName = Reader.GetString(iTemp).TrimEnd();

                                    iTemp = Reader.GetOrdinal("Number");
                                    dNumber = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("BuyPrice");
                                    dBuyPrice = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("BuyPercentVat");
                                    dBuyPercentVat = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("SellPrice");
                                    dSellPrice = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("SellPercentVat");
                                    dSellPercentVat = Reader.GetDecimal(iTemp);

                                    // VAT-inclusive values are price × (100 + VAT%) / 100. Buy 100
                                    // at 7% gives a cost of 107, and sell 150 at 7% gives 160.5.
                                    // So Profit = 150 - 100 = 50 and ProfitVat = 160.5 - 107 =
                                    // 53.5. These values overwrite the bill-level scratch values,
                                    // which were already used for this bill.
                                    dBuyCostAV = (dBuyPrice * ((new decimal(100) + dBuyPercentVat) / new decimal(100)));
                                    dSellPriceAV = (dSellPrice * ((new decimal(100) + dSellPercentVat) / new decimal(100)));

                                    dSellCostBV = dBuyPrice;
                                    dSellCostAV = dBuyCostAV;
                                    dSellProfit = dSellPrice - dBuyPrice;
                                    dProfitVat = dSellPriceAV - dBuyCostAV;

                                    #region Add Head
                                    Row = ReportDataSet.Tables["Report"].NewRow();

                                    // LineType 2 is a SellStock product row. It holds unit prices
                                    // before and after VAT and that unit's cost and profit. Number
                                    // is stored separately and is not multiplied into the money
                                    // columns here.
                                    Row["LineType"] = 2;
                                    Row["ProductID"] = lProductID;
                                    Row["ProductCode"] = strProductCode;
                                    Row["Barcode"] = strBarcode;

                                    Row["ProductName"] = strProductName;
                                    Row["Number"] = dNumber;

                                    Row["SellPriceBV"] = dSellPrice;
                                    Row["SellPrice"] = dSellPriceAV;

                                    Row["CostBV"] = dSellCostBV;
                                    Row["CostAV"] = dSellCostAV;
                                    Row["Profit"] = dSellProfit;
                                    Row["ProfitVat"] = dProfitVat;
                                    #endregion

                                    ReportDataSet.Tables["Report"].Rows.Add(Row);

                                    if (bPrintSN)
                                    {
                                        // In mode 0, serials are looked up by product number (PN)
                                        // within the bill. Comm2 on Conn2 is used because Comm's
                                        // reader over the product rows is still open.
                                        Comm2.CommandText = "SELECT RTRIM(SellSN.SN) AS 'SN' FROM SellSN WHERE SellSN.BranchNumber = " + lSellBranchNumber.ToString() + " AND SellSN.SellNumber = " + lSellNumber.ToString() +
                                            " AND SellSN.PN = " + lProductID.ToString() + " ORDER BY SellSN.SN ASC";
                                        DataAdapter2 = new SqlDataAdapter();
                                        DataAdapter2.SelectCommand = Comm2;

                                        // Clearing SNDataSet before Fill removes the previous
                                        // product's serials, so the "SN" table holds only the rows
                                        // of this query.
                                        SNDataSet.Clear();
                                        DataAdapter2.Fill(SNDataSet, "SN");
                                        DataAdapter2.Dispose();

                                        iSNNumber = 0;
                                        strTempSNList = "";

                                        // Serials are packed into rows of at most m_iMaxSNPerLine
                                        // tab-separated values. With a maximum of 3 and seven
                                        // serials a to g, this gives "a\tb\tc", "d\te\tf", and
                                        // then the leftover "g" from the flush after the loop.
                                        for (int iSN_Item = 0; iSN_Item < SNDataSet.Tables["SN"].Rows.Count; iSN_Item++)
                                        {
                                            strSNTemp = Convert.ToString(SNDataSet.Tables["SN"].Rows[iSN_Item]["SN"]).TrimEnd();

                                            if (iSNNumber < m_iMaxSNPerLine)
                                            {
                                                if (strTempSNList != "")
                                                {
                                                    strTempSNList = strTempSNList + "\t";
                                                }
                                                strTempSNList = strTempSNList + strSNTemp;
                                                iSNNumber = iSNNumber + 1;
                                            }
                                            else
                                            {
                                                #region Add SN ?????????
                                                Row = ReportDataSet.Tables["Report"].NewRow();

                                                // LineType 4 is a serial-number line. Only
                                                // ProductName carries content (the tab-separated
                                                // serials), and every numeric column is zero.
                                                Row["LineType"] = 4;
                                                Row["ProductID"] = 0;
                                                Row["ProductCode"] = "";
                                                Row["Barcode"] = "";

                                                Row["ProductName"] = strTempSNList;
                                                Row["Number"] = 0;

                                                Row["SellPriceBV"] = 0;
                                                Row["SellPrice"] = 0;

                                                Row["CostBV"] = 0;
                                                Row["CostAV"] = 0;
                                                Row["Profit"] = 0;
                                                Row["ProfitVat"] = 0;
                                                #endregion

                                                ReportDataSet.Tables["Report"].Rows.Add(Row);

                                                strTempSNList = "";
                                                iSNNumber = 0;

                                                // A full line is flushed without taking the current
                                                // serial, so the index is stepped back one. The
                                                // loop's increment then revisits the same serial,
                                                // and it becomes the first entry of the new line.
                                                iSN_Item = iSN_Item - 1;
                                            }
                                        }

                                        // This flushes the last part-filled line. When the product
                                        // has no serials, the list is empty and no row is added.
                                        if (strTempSNList != "")
                                        {
                                            #region Add SN ?????????
                                            Row = ReportDataSet.Tables["Report"].NewRow();

                                            Row["LineType"] = 4;
                                            Row["ProductID"] = 0;
                                            Row["ProductCode"] = "";
                                            Row["Barcode"] = "";

                                            Row["ProductName"] = strTempSNList;
                                            Row["Number"] = 0;

                                            Row["SellPriceBV"] = 0;
                                            Row["SellPrice"] = 0;

                                            Row["CostBV"] = 0;
                                            Row["CostAV"] = 0;
                                            Row["Profit"] = 0;
                                            Row["ProfitVat"] = 0;
                                            #endregion

                                            ReportDataSet.Tables["Report"].Rows.Add(Row);

                                            strTempSNList = "";
                                            iSNNumber = 0;
                                        }
                                    }
                                }
                                Reader.Close();
                                #endregion

                                #region ??????
                                // Service lines are the SellD rows with Type 2, sorted by text.
                                // The join brings the bill's Money, PriceBV, TotalPrice,
                                // PercentVat and VatType onto every row, so the bill discount can
                                // be spread across each line.
                                Comm.CommandText = "SELECT RTRIM(SellD.LineText) AS 'LineText',SellD.Number,SellD.Price,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.PercentVat,Sell.VatType FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber WHERE SellD.BranchNumber = " + lSellBranchNumber.ToString() + " AND SellD.SellNumber = " + lSellNumber.ToString() + " AND SellD.Type = 2  ORDER BY SellD.LineText ASC";
                                Reader = Comm.ExecuteReader();
                                while (Reader.Read())
                                {
                                    iTemp = Reader.GetOrdinal("LineText");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strLineText = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strLineText = "";
                                    }

                                    iTemp = Reader.GetOrdinal("Number");
                                    dNumber = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("Price");
                                    dLinePrice = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("Money");
                                    dLineMoney = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("PriceBV");
                                    dLinePriceBV = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("TotalPrice");
                                    dLineTotalPrice = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("PercentVat");
                                    dSellPercentVat = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("VatType");
                                    lSellVatType2 = Reader.GetInt32(iTemp);

                                    // The bill discount is turned into a percentage of Money and
                                    // applied to each line price. Money 1000 with PriceBV 900
                                    // (VatType 0) gives a discount of 100, which is 10%. When
                                    // Money is 0, the percentage is set to 100, so the discounted
                                    // line price becomes 0.
                                    if (lSellVatType2 == 0)
                                    {
                                        dDiscountLine = dLineMoney - dLinePriceBV;
                                    }
                                    else
                                    {
                                        dDiscountLine = dLineMoney - dLineTotalPrice;
                                    }

                                    if (dLineMoney != 0)
                                    {
                                        dDiscountPercentLine = (new decimal(100) * dDiscountLine / dLineMoney);
                                    }
                                    else
                                    {
                                        dDiscountPercentLine = new decimal(100);
                                    }

                                    // With VatType 0, the price is before VAT: 200 less 10% is
                                    // 180, and 180 with 7% VAT is 192.6. Otherwise the price
                                    // includes VAT: 214 less 10% gives 192.6 after VAT. Dividing
                                    // 214 by 1.07 gives 200, and less 10% that is 180 before VAT.
                                    if (lSellVatType2 == 0)
                                    {
                                        dLinePrice = dLinePrice * ((new decimal(100) - dDiscountPercentLine) / new decimal(100));
                                        dLinePriceAV = dLinePrice * ((new decimal(100) + dSellPercentVat) / new decimal(100));
                                    }
                                    else
                                    {
                                        dLinePriceAV = dLinePrice * ((new decimal(100) - dDiscountPercentLine) / new decimal(100));

                                        dLinePrice = dLinePrice / ((new decimal(100) + dSellPercentVat) / new decimal(100));
                                        dLinePrice = dLinePrice * ((new decimal(100) - dDiscountPercentLine) / new decimal(100));
                                    }

                                    #region Add Body
                                    Row = ReportDataSet.Tables["Report"].NewRow();

                                    // LineType 3 is a service line. Its costs are zero, so Profit
                                    // and ProfitVat equal the discounted price before and after
                                    // VAT.
                                    Row["LineType"] = 3;
                                    Row["ProductName"] = strLineText;
                                    Row["Number"] = dNumber;

                                    Row["SellPriceBV"] = dLinePrice;
                                    Row["SellPrice"] = dLinePriceAV;

                                    Row["CostBV"] = 0;
                                    Row["CostAV"] = 0;
                                    Row["Profit"] = dLinePrice;
                                    Row["ProfitVat"] = dLinePriceAV;
                                    #endregion

                                    ReportDataSet.Tables["Report"].Rows.Add(Row);
                                }
                                Reader.Close();
                                #endregion
                            }
                            else
                            {
                                #region รายการสินค้า
                                // In the other mode, the rows are the top-level SellD lines (SItem
                                // = 0) in bill item order, covering products and text lines
                                // together, with their unit and line total.
                                Comm.CommandText = "SELECT SellD.Type,SellD.Item,SellD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(SellD.LineText) AS 'LineText',SellD.Number,RTRIM(SellD.LUnit) AS 'LUnit',SellD.Price,SellD.SumPrice FROM SellD LEFT OUTER JOIN Product ON SellD.PN = Product.PN WHERE SellD.BranchNumber = " + lSellBranchNumber.ToString() + " AND SellD.SellNumber = " + lSellNumber.ToString() + " AND SellD.SItem = 0  ORDER BY SellD.Item ASC";
                                Reader = Comm.ExecuteReader();
                                while (Reader.Read())
                                {
                                    iTemp = Reader.GetOrdinal("Type");
                                    lTType = Reader.GetInt32(iTemp);

                                    iTemp = Reader.GetOrdinal("Item");
                                    // Item is read as an int and held in a decimal. Its ToString
                                    // therefore has no fraction, so item 3 becomes the text "3" in
                                    // the serial query below.
                                    dSellItem = Reader.GetInt32(iTemp);

                                    iTemp = Reader.GetOrdinal("PN");
                                    lProductID = Reader.GetInt32(iTemp);

                                    iTemp = Reader.GetOrdinal("ProductCode");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strProductCode = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strProductCode = "";
                                    }

                                    iTemp = Reader.GetOrdinal("Barcode");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strBarcode = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strBarcode = "";
                                    }

                                    iTemp = Reader.GetOrdinal("ProductName");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strProductName = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strProductName = "";
                                    }

                                    iTemp = Reader.GetOrdinal("LineText");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strLineText = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strLineText = "";
                                    }

                                    iTemp = Reader.GetOrdinal("Number");
                                    dNumber = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("LUnit");
                                    if (!Reader.IsDBNull(iTemp))
                                    {
                                        strLUnit = Reader.GetString(iTemp).TrimEnd();
                                    }
                                    else
                                    {
                                        strLUnit = "";
                                    }

                                    iTemp = Reader.GetOrdinal("Price");
                                    dSellPrice = Reader.GetDecimal(iTemp);

                                    iTemp = Reader.GetOrdinal("SumPrice");
                                    dSumLinePrice = Reader.GetDecimal(iTemp);

                                    #region Add Head
                                    Row = ReportDataSet.Tables["Report"].NewRow();

                                    // LineType 5 is a SellD line. Type 0 shows the product's name.
                                    // Type 1 or 2 shows the line's own text. Any other Type leaves
                                    // ProductName unassigned.
                                    Row["LineType"] = 5;
                                    Row["Item"] = dSellItem;
                                    Row["ProductID"] = lProductID;
                                    Row["ProductCode"] = strProductCode;
                                    Row["Barcode"] = strBarcode;

                                    if (lTType == 0)
                                    {
                                        Row["ProductName"] = strProductName;
                                    }
                                    else if (lTType == 1 || lTType == 2)
                                    {
                                        Row["ProductName"] = strLineText;
                                    }
                                    Row["Number"] = dNumber;
                                    Row["LUnit"] = strLUnit;

                                    Row["SellPrice"] = dSellPrice;
                                    Row["SumLinePrice"] = dSumLinePrice;
                                    #endregion

                                    ReportDataSet.Tables["Report"].Rows.Add(Row);

                                    if (bPrintSN)
                                    {
                                        // Serials are looked up only for product lines (Type 0),
                                        // and in this mode they are matched by the bill's Item
                                        // number rather than by PN. The same line packing and
                                        // step-back rule as above applies.
                                        if (lTType == 0)
                                        {
                                            Comm2.CommandText = "SELECT RTRIM(SellSN.SN) AS 'SN' FROM SellSN WHERE SellSN.BranchNumber = " + lSellBranchNumber.ToString() + " AND SellSN.SellNumber = " + lSellNumber.ToString() +
                                        " AND SellSN.Item = " + dSellItem.ToString() + " ORDER BY SellSN.SN ASC";
                                            DataAdapter2 = new SqlDataAdapter();
                                            DataAdapter2.SelectCommand = Comm2;

                                            SNDataSet.Clear();
                                            DataAdapter2.Fill(SNDataSet, "SN");
                                            DataAdapter2.Dispose();

                                            iSNNumber = 0;
                                            strTempSNList = "";

                                            for (int iSN_Item = 0; iSN_Item < SNDataSet.Tables["SN"].Rows.Count; iSN_Item++)
                                            {
                                                strSNTemp = Convert.ToString(SNDataSet.Tables["SN"].Rows[iSN_Item]["SN"]).TrimEnd();

                                                if (iSNNumber < m_iMaxSNPerLine)
                                                {
                                                    if (strTempSNList != "")
                                                    {
                                                        strTempSNList = strTempSNList + "\t";
                                                    }
                                                    strTempSNList = strTempSNList + strSNTemp;
                                                    iSNNumber = iSNNumber + 1;
                                                }
                                                else
                                                {
                                                    #region Add SN
                                                    Row = ReportDataSet.Tables["Report"].NewRow();

                                                    Row["LineType"] = 4;
                                                    Row["ProductID"] = 0;
                                                    Row["ProductCode"] = "";
                                                    Row["Barcode"] = "";

                                                    Row["ProductName"] = strTempSNList;
                                                    Row["Number"] = 0;

                                                    Row["SellPriceBV"] = 0;
                                                    Row["SellPrice"] = 0;

                                                    Row["CostBV"] = 0;
                                                    Row["CostAV"] = 0;
                                                    Row["Profit"] = 0;
                                                    Row["ProfitVat"] = 0;
                                                    #endregion

                                                    ReportDataSet.Tables["Report"].Rows.Add(Row);

                                                    strTempSNList = "";
                                                    iSNNumber = 0;

                                                    iSN_Item = iSN_Item - 1;
                                                }
                                            }

                                            if (strTempSNList != "")
                                            {
                                                #region Add SN
                                                Row = ReportDataSet.Tables["Report"].NewRow();

                                                Row["LineType"] = 4;
                                                Row["ProductID"] = 0;
                                                Row["ProductCode"] = "";
                                                Row["Barcode"] = "";

                                                Row["ProductName"] = strTempSNList;
                                                Row["Number"] = 0;

                                                Row["SellPriceBV"] = 0;
                                                Row["SellPrice"] = 0;

                                                Row["CostBV"] = 0;
                                                Row["CostAV"] = 0;
                                                Row["Profit"] = 0;
                                                Row["ProfitVat"] = 0;
                                                #endregion

                                                ReportDataSet.Tables["Report"].Rows.Add(Row);

                                                strTempSNList = "";
                                                iSNNumber = 0;
                                            }
                                        }
                                    }
                                }
                                Reader.Close();
                                #endregion
                            }
                        }

                        // Each receipt query runs only when its PayType bit is set. It sums that
                        // bill's detail rows into the matching per-bill amount, and a NULL SUM
                        // leaves it at zero. The cheque, transfer, credit card, loan and customer
                        // credit-note sums count only rows whose Status is NULL.
                        if ((lPayType & 2) == 2) 
                        {
                            #region Cheque Receive
                            Comm.CommandText = "SELECT SUM(CReceiveD.MoneyReceive) AS 'MoneyReceive' FROM CReceiveD WHERE CReceiveD.BranchNumber = " + lSellBranchNumber.ToString() + " AND CReceiveD.SellNumber = " + lSellNumber.ToString() + " AND Status IS NULL ";
                            Reader = Comm.ExecuteReader();
                            dMoneyReceiveCheque = 0;
                            if (Reader.Read())
                            {
                                iTemp = Reader.GetOrdinal("MoneyReceive");

                                if (!Reader.IsDBNull(iTemp))
                                {
                                    dMoneyReceiveCheque = Reader.GetDecimal(iTemp);
                                }
                            }
                            Reader.Close();
                            #endregion
                        }

                        if ((lPayType & 4) == 4)
                        {
                            #region Transfer Receive
                            Comm.CommandText = "SELECT SUM(TransferReceiveD.ReceiveMoney) AS 'MoneyReceive' FROM TransferReceiveD WHERE TransferReceiveD.BranchNumber = " + lSellBranchNumber.ToString() + " AND TransferReceiveD.SellNumber = " + lSellNumber.ToString() + " AND Status IS NULL ";
                            Reader = Comm.ExecuteReader();
                            dMoneyReceiveTransfer = 0;
                            if (Reader.Read())
                            {
                                iTemp = Reader.GetOrdinal("MoneyReceive");

                                if (!Reader.IsDBNull(iTemp))
                                {
                                    dMoneyReceiveTransfer = Reader.GetDecimal(iTemp);
                                }
                            }
                            Reader.Close();
                            #endregion
                        }

                        if ((lPayType & 8) == 8)
                        {
                            #region Credit Card Receive
                            Comm.CommandText = "SELECT SUM(CCardDetail.Money) AS 'MoneyReceive' FROM CCardDetail WHERE CCardDetail.BranchNumber = " + lSellBranchNumber.ToString() + " AND CCardDetail.SellNumber = " + lSellNumber.ToString() + " AND Status IS NULL ";
                            Reader = Comm.ExecuteReader();
                            dMoneyReceiveCreditCard = 0;
                            if (Reader.Read())
                            {
                                iTemp = Reader.GetOrdinal("MoneyReceive");

                                if (!Reader.IsDBNull(iTemp))
                                {
                                    dMoneyReceiveCreditCard = Reader.GetDecimal(iTemp);
                                }
                            }
                            Reader.Close();
                            #endregion
                        }

                        if ((lPayType & 16) == 16)
                        {
                            #region Loan Receive
                            Comm.CommandText = "SELECT SUM(LoanDetail.Money) AS 'MoneyReceive' FROM LoanDetail WHERE LoanDetail.BranchNumber = " + lSellBranchNumber.ToString() + " AND LoanDetail.SellNumber = " + lSellNumber.ToString() + " AND Status IS NULL ";
                            Reader = Comm.ExecuteReader();
                            dMoneyReceiveLoan = 0;
                            if (Reader.Read())
                            {
                                iTemp = Reader.GetOrdinal("MoneyReceive");

                                if (!Reader.IsDBNull(iTemp))
                                {
                                    dMoneyReceiveLoan = Reader.GetDecimal(iTemp);
                                }
                            }
                            Reader.Close();
                            #endregion
                        }

                        if ((lPayType & 32) == 32)
                        {
                            #region CN Customer Receive
                            Comm.CommandText = "SELECT SUM(CNCustomerReceiveD.ReceiveMoney) AS 'MoneyReceive' FROM CNCustomerReceiveD WHERE CNCustomerReceiveD.BranchNumber = " + lSellBranchNumber.ToString() + " AND CNCustomerReceiveD.SellNumber = " + lSellNumber.ToString() + " AND Status IS NULL ";
                            Reader = Comm.ExecuteReader();
                            dMoneyReceiveCNCustomer = 0;
                            if (Reader.Read())
                            {
                                iTemp = Reader.GetOrdinal("MoneyReceive");

                                if (!Reader.IsDBNull(iTemp))
                                {
                                    dMoneyReceiveCNCustomer = Reader.GetDecimal(iTemp);
                                }
                            }
                            Reader.Close();
                            #endregion
                        }

                        if ((lPayType & 64) == 64)
                        {
                        }

                        if ((lPayType & 128) == 128)
                        {
                            #region M Card Receive
                            // The cash-card and advance credit-note sums are matched by
                            // SellBranchNumber and SellNumber and have no Status filter.
                            Comm.CommandText = "SELECT SUM(MCardStatement.MoneyOut) AS 'MoneyReceive' FROM MCardStatement WHERE MCardStatement.SellBranchNumber = " + lSellBranchNumber.ToString() + " AND MCardStatement.SellNumber = " + lSellNumber.ToString();
                            Reader = Comm.ExecuteReader();
                            dMoneyReceiveMCard = 0;
                            if (Reader.Read())
                            {
                                iTemp = Reader.GetOrdinal("MoneyReceive");

                                if (!Reader.IsDBNull(iTemp))
                                {
                                    dMoneyReceiveMCard = Reader.GetDecimal(iTemp);
                                }
                            }
                            Reader.Close();
                            #endregion
                        }

                        if ((lPayType & 256) == 256)
                        {
                            #region Advance CN Receive
                            Comm.CommandText = "SELECT SUM(CustomerACN.MoneyOut) AS 'MoneyReceive' FROM CustomerACN WHERE CustomerACN.SellBranchNumber = " + lSellBranchNumber.ToString() + " AND CustomerACN.SellNumber = " + lSellNumber.ToString();
                            Reader = Comm.ExecuteReader();
                            dMoneyReceiveAdvanceCN = 0;
                            if (Reader.Read())
                            {
                                iTemp = Reader.GetOrdinal("MoneyReceive");

                                if (!Reader.IsDBNull(iTemp))
                                {
                                    dMoneyReceiveAdvanceCN = Reader.GetDecimal(iTemp);
                                }
                            }
                            Reader.Close();
                            #endregion
                        }

                        // The bill's receipts are added into the form-level totals after all its
                        // queries have run. Cash always adds the bill's Cash column; the other
                        // kinds add zero unless their bit was set.
                        dCashReceive = dCashReceive + dMoneyReceiveCash;
                        dChequeReceive = dChequeReceive + dMoneyReceiveCheque;
                        dTransferReceive = dTransferReceive + dMoneyReceiveTransfer;
                        dCreditCardReceive = dCreditCardReceive + dMoneyReceiveCreditCard;
                        dLoanReceive = dLoanReceive + dMoneyReceiveLoan;
                        dCNCustomerReceive = dCNCustomerReceive + dMoneyReceiveCNCustomer;
                        dMCardReceive = dMCardReceive + dMoneyReceiveMCard;
                        dAdvanceCNReceive = dAdvanceCNReceive + dMoneyReceiveAdvanceCN;

                        #region ????? ????????????
                        // SumDiscountM is worked out in SQL as NumUse × DiscountM. For example, 3
                        // uses of a coupon worth 50 off gives 150.
                        Comm.CommandText = "SELECT SellCoupon.CouponID,RTRIM(Coupon.Name) AS 'CouponName',Coupon.Price,SellCoupon.NumUse,Coupon.DiscountM,(SellCoupon.NumUse * Coupon.DiscountM) AS 'SumDiscountM' FROM SellCoupon LEFT OUTER JOIN Coupon ON SellCoupon.CouponID = Coupon.ID " +
                        "WHERE SellCoupon.BranchNumber = " + lSellBranchNumber.ToString() + " AND SellCoupon.SellNumber = " + lSellNumber.ToString();
                        Reader = Comm.ExecuteReader();
                        while (Reader.Read())
                        {
                            iTemp = Reader.GetOrdinal("CouponID");
                            lSellCouponCouponID = Reader.GetInt32(iTemp);

                            iTemp = Reader.GetOrdinal("CouponName");
                            strSellCouponCouponName = Reader.GetString(iTemp).TrimEnd();

                            iTemp = Reader.GetOrdinal("Price");
                            dSellCouponPrice = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("NumUse");
                            lSellCouponNumUse = Reader.GetInt32(iTemp);

                            iTemp = Reader.GetOrdinal("DiscountM");
                            dSellCouponDiscountM = Reader.GetDecimal(iTemp);

                            iTemp = Reader.GetOrdinal("SumDiscountM");
                            dSellCouponSumDiscountM = Reader.GetDecimal(iTemp);

                            // Coupons are merged by CouponID across the whole run. A coupon seen
                            // again adds its NumUse and SumDiscountM onto the existing row, and
                            // its name, price and DiscountM stay as first read.
                            // m_dTotalCouponNumUse counts uses across all coupons.
                            FindRows = SellCouponPrintReportDataSet.Tables["SellCoupon"].Select("CouponID = " + lSellCouponCouponID);

                            if (FindRows.Length > 0)
                            {
                                FindRows[0]["NumUse"] = lSellCouponNumUse + Convert.ToInt32(FindRows[0]["NumUse"]);
                                FindRows[0]["SumDiscountM"] = dSellCouponSumDiscountM + Convert.ToDecimal(FindRows[0]["SumDiscountM"]);
                            }
                            else
                            {
                                Row = SellCouponPrintReportDataSet.Tables["SellCoupon"].NewRow();

                                Row["CouponID"] = lSellCouponCouponID;
                                Row["CouponName"] = strSellCouponCouponName;
                                Row["Price"] = dSellCouponPrice;
                                Row["NumUse"] = lSellCouponNumUse;
                                Row["DiscountM"] = dSellCouponDiscountM;
                                Row["SumDiscountM"] = dSellCouponSumDiscountM;

                                SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows.Add(Row);
                            }

                            m_dTotalCouponNumUse = m_dTotalCouponNumUse + lSellCouponNumUse;
                        }
                        Reader.Close();
                        #endregion
                    }

                    #region ?????????????????
                    // After all bills, the coupon summary is added only when some coupon was used.
                    // It is made of a blank LineType 6 spacer, a LineType 6 title, and one
                    // LineType 8 row per coupon.
                    if (SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows.Count > 0)
                    {
                        #region Add ?????????
                        Row = ReportDataSet.Tables["Report"].NewRow();

                        Row["LineType"] = 6;
                        Row["ProductID"] = 0;
                        Row["ProductCode"] = "";
                        Row["Barcode"] = "";

                        Row["ProductName"] = " ";
                        Row["Number"] = 0;

                        Row["SellPriceBV"] = 0;
                        Row["SellPrice"] = 0;

                        Row["CostBV"] = 0;
                        Row["CostAV"] = 0;
                        Row["Profit"] = 0;
                        Row["ProfitVat"] = 0;
                        #endregion

                        ReportDataSet.Tables["Report"].Rows.Add(Row);

                        #region Add ?????? ???? Footer Name
                        Row = ReportDataSet.Tables["Report"].NewRow();

                        Row["LineType"] = 6;
                        Row["ProductID"] = 0;
                        Row["ProductCode"] = "";
                        Row["Barcode"] = "";

                        // The Thai title gives the total coupon count with "#,##0" formatting, so
                        // 1234 uses are shown as "1,234".
                        Row["ProductName"] = "[ สรุปการใช้คูปอง ทั้งหมด " + m_dTotalCouponNumUse.ToString("#,##0") + " ใบ ]";
                        Row["Number"] = 0;

                        Row["SellPriceBV"] = 0;
                        Row["SellPrice"] = 0;

                        Row["CostBV"] = 0;
                        Row["CostAV"] = 0;
                        Row["Profit"] = 0;
                        Row["ProfitVat"] = 0;
                        #endregion

                        ReportDataSet.Tables["Report"].Rows.Add(Row);

                        for (int iCouponDataCount = 0; iCouponDataCount < SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows.Count; iCouponDataCount++)
                        {
                            strCouponTempCouponName = Convert.ToString(SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows[iCouponDataCount]["CouponName"]).TrimEnd();
                            lCouponTempNumUse = Convert.ToInt32(SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows[iCouponDataCount]["NumUse"]);
                            dCouponTempSumDiscountM = Convert.ToDecimal(SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows[iCouponDataCount]["SumDiscountM"]);

                            #region Add Row
                            Row = ReportDataSet.Tables["Report"].NewRow();

                            // LineType 8 is one coupon's total. Number holds its total uses and
                            // SellPrice holds its total discount amount.
                            Row["LineType"] = 8;
                            Row["ProductID"] = 0;
                            Row["ProductCode"] = "";
                            Row["Barcode"] = "";

                            Row["ProductName"] = strCouponTempCouponName;
                            Row["Number"] = lCouponTempNumUse;

                            Row["SellPriceBV"] = 0;
                            Row["SellPrice"] = dCouponTempSumDiscountM;

                            Row["CostBV"] = 0;
                            Row["CostAV"] = 0;
                            Row["Profit"] = 0;
                            Row["ProfitVat"] = 0;
                            #endregion

                            ReportDataSet.Tables["Report"].Rows.Add(Row);
                        }
                    }
                    #endregion

                    #region ???????????????
                    // The officer summary uses the same spacer-and-title pattern, with the Thai
                    // title for total sales by officer. There is then one LineType 7 row per
                    // officer, with the officer's summed TotalPrice in SellPrice.
                    if (bPrintSumTotalPriceByOfficer)
                    {
                        if (ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows.Count > 0)
                        {
                            #region Add ?????????
                            Row = ReportDataSet.Tables["Report"].NewRow();

                            Row["LineType"] = 6;
                            Row["ProductID"] = 0;
                            Row["ProductCode"] = "";
                            Row["Barcode"] = "";

                            Row["ProductName"] = " ";
                            Row["Number"] = 0;

                            Row["SellPriceBV"] = 0;
                            Row["SellPrice"] = 0;

                            Row["CostBV"] = 0;
                            Row["CostAV"] = 0;
                            Row["Profit"] = 0;
                            Row["ProfitVat"] = 0;
                            #endregion

                            ReportDataSet.Tables["Report"].Rows.Add(Row);

                            #region Add ?????? ???? Footer Name
                            Row = ReportDataSet.Tables["Report"].NewRow();

                            Row["LineType"] = 6;
                            Row["ProductID"] = 0;
                            Row["ProductCode"] = "";
                            Row["Barcode"] = "";

                            Row["ProductName"] = "[ รวมยอดขายแยกตามพนักงาน ]";
                            Row["Number"] = 0;

                            Row["SellPriceBV"] = 0;
                            Row["SellPrice"] = 0;

                            Row["CostBV"] = 0;
                            Row["CostAV"] = 0;
                            Row["Profit"] = 0;
                            Row["ProfitVat"] = 0;
                            #endregion

                            ReportDataSet.Tables["Report"].Rows.Add(Row);
                        }

                        for (int iCouponDataCount = 0; iCouponDataCount < ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows.Count; iCouponDataCount++)
                        {
                            strSellOfficerName = Convert.ToString(ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows[iCouponDataCount]["OfficerName"]).TrimEnd();
                            dSellTotalPrice = Convert.ToDecimal(ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows[iCouponDataCount]["TotalPrice"]);

                            #region Add Row
                            Row = ReportDataSet.Tables["Report"].NewRow();

                            Row["LineType"] = 7;
                            Row["ProductID"] = 0;
                            Row["ProductCode"] = "";
                            Row["Barcode"] = "";

                            Row["ProductName"] = strSellOfficerName;
                            Row["Number"] = 0;

                            Row["SellPriceBV"] = 0;
                            Row["SellPrice"] = dSellTotalPrice;

                            Row["CostBV"] = 0;
                            Row["CostAV"] = 0;
                            Row["Profit"] = 0;
                            Row["ProfitVat"] = 0;
                            #endregion

                            ReportDataSet.Tables["Report"].Rows.Add(Row);
                        }
                    }
                    #endregion
                    #endregion
                }
                catch (Exception Err)
                {
                    // Any exception while reading the database or building rows stops the rest of
                    // the bill loop. Its message is kept for the error box, and nothing is
                    // printed.
                    bOK = false;
                    strErrorMessage = Err.Message;
                }

                // Both connections are closed on success and after an exception alike, because
                // this code runs after the try/catch. Conn2 is closed under the same bPrintSN test
                // that opened it.
                if (bPrintSN)
                {
                    Conn2.Close();
                }

                Conn.Close();

                Cursor = Cursors.Default;

                this.pbPercent.Value = 0;
                this.pbPercent.Visible = false;

                // The print timestamp and the row, page and line counters are set just before
                // printing starts. This happens for every run, whether the preview or the printer
                // is used.
                dtPrintDate = DateTime.Now;
                iCountReportRow = 0;
                iCountPage = 0;
                iCountLine = 0;

                if (bOK)
                {
                    // Paper size 1 attaches the small-width page handler. Paper size 3 first
                    // stores the dialog's print-type index and then attaches the 9x11 handler. Any
                    // other value attaches no PrintPage handler.
                    if (iPaperSize == 1)
                    {
                        PD.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PD_PrintPageSmallWidth3);
                    }
                    else if (iPaperSize == 3)
                    {
                        m_lPrintReportType = fSelect.cbPrintType.SelectedIndex;

                        PD.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PD_PrintPage9x11);
                    }

                    try
                    {
                        // Preview shows the document in a maximised modal PrintPreviewDialog.
                        // Otherwise PD.Print sends it straight to the printer chosen earlier.
                        if (fSelect.cbPrintPreview.Checked)
                        {
                            PrintPreviewDialog frmPrintPreview = new PrintPreviewDialog();
                            frmPrintPreview.Document = PD;
                            frmPrintPreview.WindowState = FormWindowState.Maximized;
                            frmPrintPreview.ShowDialog();
                        }
                        else
                        {
                            //Print 
                            PD.Print();
                        }
                    }
                    catch (Exception Err)
                    {
                        // A failure while previewing or printing is shown as a warning rather than
                        // an error, and PD is still disposed afterwards.
                        MessageBox.Show(Err.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (PD != null)
                    {
                        PD.Dispose();
                        PD = null;
                    }
                }
                else
                {
                    // This branch is reached only when the database stage threw, so
                    // strErrorMessage holds that exception's Message.
                    MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Here the empty-grid prompt is shown. A cancelled dialog leaves the message empty
                // and produces no box.
                if (strErrorMessage != "")
                {
                    MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
        }
    }
}
