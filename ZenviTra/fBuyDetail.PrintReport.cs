/*
 * Builds and prints a purchase report from the rows shown in the buy grid. The click handler
 * checks that the grid has rows and that the user confirms a print-selection dialog. It then walks
 * the chosen branch/buy key pairs, runs parameterised SQL queries per purchase on one open
 * connection, and fills the shared ReportDataSet "Report" table with header, product and
 * other-charge lines. It also adds each purchase's totals and payment sums into form-level running
 * totals. After the loop it resets the page counters and hands the PrintDocument to a preview
 * dialog or the printer, with PD_PrintPage9x11 as the page handler.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ZenviTra
{
	public partial class fBuyDetail : System.Windows.Forms.Form
	{

        /// <summary>
        /// Runs three gates in sequence, each guarded by bStatus: the grid must have rows, the
        /// dialog must return OK, and the data loading must not throw. Any failed gate skips the
        /// later steps. The message stays empty when the user cancels, so the final branch shows
        /// nothing in that case.
        /// </summary>
        private void btPrintReport_Click(object sender, System.EventArgs e)
        {
            // bStatus and strMessage carry the outcome of every stage to the end of the method,
            // where a single message box reports it.
            bool bStatus = true;
            string strMessage = "";
            fBuyPrintReportSelect f = new fBuyPrintReportSelect();
            bool bPrintOnlySelectItem = false;

            // An empty grid stops the run before the dialog opens, with a message telling the user
            // to search for purchases before pressing Print Report.
            if (dtGBuy.RowCount > 0)
            {
            }
            else
            {
                bStatus = false;
                strMessage = "กรุณาค้นหารายการที่ต้องการจะ พิมพ์รายงานซื้อ\nก่อนกดปุ่ม Print Report";
            }

            if (bStatus)
            {
                f.myClass = myClass;
                // Any result other than OK counts as a cancel: bStatus turns false but the message
                // is cleared, so no error box appears.
                if (f.ShowDialog() == DialogResult.OK)
                {
                }
                else
                {
                    bStatus = false;
                    strMessage = "";
                }
            }

            if (bStatus)
            {
                // One connection and one command object are reused for every query in the loop.
                // Each reader is closed before the next ExecuteReader, because a second open
                // reader on this connection would fail.
                SqlConnection cn = new SqlConnection(myClass.ConnectionString);
                SqlCommand cm = cn.CreateCommand();
                SqlDataReader dr;

                // StandardPrintController prints without the default printing-status dialog. It is
                // set as the document's controller below.
                StandardPrintController pc = new StandardPrintController();
                PrintDocument PD = new PrintDocument();
                DataRow NewRow = null;//ประกาศเพื่อเก็บข้อมูล

                //ประกาศเก็บข้อมูล
                //Buy
                int meta;
                long iBranchNumber = 0;
                long iBuyNumber = 0;
                DateTime fBuyDate = DateTime.Now;
                string sBranchName = "";
                int iDocNumber = 0;
                string sBillNumber = "";
                string sSupplierName = "";
                string sSupplierTel = "";
                string sSupplierMobile = "";
                decimal fTotalPrice = 0M;
                decimal fUnpaid = 0M;
                long iPayType = 0;
                long iStatus = 0;
                
                //BuyD
                //Product
                long iPN = 0;
                string sProductCode = "";
                string sBarcode = "";
                string sProductName = "";
                string sProductColorName = "";
                string sProductSizeName = "";
                decimal fNumber = 0M;
                decimal fBuyPrice = 0M;
                decimal fBuyPercentVat = 0M;
                decimal fBuyPriceRegVat = 0M;
                //Other
                string sBDLineText = "";
                decimal fBDNumber = 0M;
                decimal fBDPrice = 0M;
                decimal fMoney = 0M;
                decimal fPriceBV = 0M;
                decimal fBVTotalPrice = 0M;
                decimal fBDPercentVat = 0M;
                long iBDVatType = 0;
                decimal fBDPriceRegVat = 0M;
                decimal fBDDCPercent = 0M;

                decimal fCashPay = 0M;
                decimal fChequePay = 0M;
                decimal fTransferPay = 0M;
                decimal fCNSupplierPay = 0M;
                decimal fAdvanceCNPay = 0M;

                // aBranch and aBuy are parallel arrays: index Z in both gives the composite key of
                // one purchase to report.
                long[] aBranch = null;
                long[] aBuy = null;
                int iCount = 0;


                // The report-page language table is initialised, then filled by
                // LoadPrintReportDefaultLang with argument 2, then loaded from the file named in
                // m_strLangReportPageNormalFileName, in that order.
                myClass.InitLangDataSet(LangReportPageNormalDataSet);
                LoadPrintReportDefaultLang(2, LangReportPageNormalDataSet);
                myClass.LoadLangDataSetFromFile(LangReportPageNormalDataSet, m_strLangReportPageNormalFileName);

                // The printer is chosen by the text of the dialog's printer combo box.
                PD.PrinterSettings.PrinterName = f.cbPrinter.Text;
                PD.PrintController = pc as PrintController;

                // The form-level grand totals are zeroed here, because the loop below only adds to
                // them. Without this reset, a second print would carry over the first run's sums.
                dTotalPrice = 0;
                dTotalUnpaid = 0;
                dCashPay = 0;
                dChequePay = 0;
                dTransferPay = 0;
                dCNSupplierPay = 0;
                dAdvanceCNPay = 0;

                // The report table is emptied so that rows from an earlier print do not reappear.
                ReportDataSet.Tables["Report"].Rows.Clear();

                // The progress bar range is the full grid row count even when only selected rows
                // are printed. In that case it does not reach its maximum.
                pbPercent.Visible = true;
                pbPercent.Maximum = dtGBuy.RowCount;
                pbPercent.Minimum = 0;
                pbPercent.Value = 0;

                // Both dialog choices are read before the loop. bPrintItemInBill is a form-level
                // field, not a local.
                bPrintOnlySelectItem = f.cbPrintOnlySelectItem.Checked;
                bPrintItemInBill = f.cbPrintItemInBill.Checked;

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    cn.Open();
                    // With "print only selected", the selected rows' grid positions are sorted
                    // through a one-column DataTable. This keeps the report in grid order whatever
                    // order the rows were selected in. For example, selected positions 7, 2, 4
                    // give keys in order 2, 4, 7.
                    if (bPrintOnlySelectItem == true)
                    {
                        DataSet ds = new DataSet();
                        DataTable t = new DataTable("Sort");
                        ds.Tables.Add(t);

                        DataColumn c;

                        DataRow[] rRow = null;

                        c = new DataColumn();
                        c.DataType = System.Type.GetType("System.Int32");
                        c.ColumnName = "RowPosition";
                        t.Columns.Add(c);

                        for (int i = 0; i < dtGBuy.SelectedItems.Count; i++)
                        {
                            NewRow = ds.Tables["Sort"].NewRow();
                            NewRow["RowPosition"] = dtGBuy.SelectedItems[i].Position;
                            ds.Tables["Sort"].Rows.Add(NewRow);
                        }

                        aBranch = new long[dtGBuy.SelectedItems.Count];
                        aBuy = new long[dtGBuy.SelectedItems.Count];

                        // An empty filter with sort "RowPosition ASC" returns every row of the
                        // Sort table in ascending position order.
                        rRow = ds.Tables["Sort"].Select("", "RowPosition ASC");

                        for (int i = 0; i < rRow.Length; i++)
                        {
                            // Each sorted position is mapped back to its grid row to read the
                            // BranchNumber and BuyNumber cells. The values go through
                            // Convert.ToInt32, so a cell value outside the Int32 range throws and
                            // ends the load through the catch below.
                            aBranch[i] = System.Convert.ToInt32(dtGBuy.GetRow(System.Convert.ToInt32(rRow[i]["RowPosition"])).Cells["BranchNumber"].Value);
                            aBuy[i] = System.Convert.ToInt32(dtGBuy.GetRow(System.Convert.ToInt32(rRow[i]["RowPosition"])).Cells["BuyNumber"].Value);
                        }
                    }
                    else
                    {
                        // Without the selection option, every grid row is taken in grid order 0 to
                        // RowCount-1.
                        aBranch = new long[dtGBuy.RowCount];
                        aBuy = new long[dtGBuy.RowCount];

                        for (int i = 0; i < dtGBuy.RowCount; i++)
                        {
                            aBranch[i] = System.Convert.ToInt32(dtGBuy.GetRow(i).Cells["BranchNumber"].Value);
                            aBuy[i] = System.Convert.ToInt32(dtGBuy.GetRow(i).Cells["BuyNumber"].Value);
                        }
                    }

                    // Each iteration loads one purchase, adds its rows to the report, and adds its
                    // money figures to the running totals.
                    for (int Z = 0; Z < aBranch.Length; Z++)
                    {
                        pbPercent.Value = Z;

                        iBranchNumber = aBranch[Z];
                        iBuyNumber = aBuy[Z];

                        // Per-purchase payment sums are zeroed at the start of each iteration. A
                        // payment type whose bit is not set in PayType then contributes 0 instead
                        // of the previous purchase's amount.
                        fCashPay = 0;
                        fChequePay = 0;
                        fTransferPay = 0;
                        fCNSupplierPay = 0;
                        fAdvanceCNPay = 0;

                        // The same two parameters serve every query in this iteration, since all
                        // of them filter on @BranchNumber and @BuyNumber.
                        cm.Parameters.Clear();
                        cm.Parameters.AddWithValue("@BranchNumber", iBranchNumber);
                        cm.Parameters.AddWithValue("@BuyNumber", iBuyNumber);

                        // Unpaid is computed in SQL as TotalPrice minus PaidMoney. The LEFT OUTER
                        // JOINs keep the purchase row even when the supplier, branch or officer
                        // lookup has no match.
                        cm.CommandText = "SELECT Buy.BranchNumber,Buy.BuyNumber,Buy.DocNumber,Buy.EditCount," +
                            "Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Supplier.Tel) AS 'SupplierTel',RTRIM(Supplier.Mobile) AS 'SupplierMobile'," +
                            "RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.PriceBV,Buy.TotalPrice,Buy.DateTime,Buy.Credit,DATEADD(DAY,Buy.Credit,Buy.DateTime) AS 'DueDate',Buy.Paid,Buy.PaidMoney,(Buy.TotalPrice-Buy.PaidMoney) AS 'Unpaid'," +
                            "Buy.PayType,Buy.VatType,Buy.Money,Buy.DCPercent,Buy.DCCash,Buy.PercentVat," +
                            "Buy.BuyOrderNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                            "Buy.Status,RTRIM(COff.Name) AS 'COName',Buy.CTime,RTRIM(UOff.Name) AS 'UOName',Buy.UTime " +
                            "FROM Buy " +
                            "LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber " +
                            "LEFT OUTER JOIN Branch ON Buy.BranchNumber = Branch.BranchNumber " +
                            "LEFT OUTER JOIN Officer COff ON Buy.CONumber = COff.OfficerNumber " +
                            "LEFT OUTER JOIN Officer UOff ON Buy.UONumber = UOff.OfficerNumber " +
                            "WHERE Buy.BranchNumber = @BranchNumber AND Buy.BuyNumber = @BuyNumber";
                        
                        dr = cm.ExecuteReader();

                        // BranchName, SupplierName, DocNumber, TotalPrice, Unpaid and PayType are
                        // read without a DBNull check. A NULL in any of them throws and aborts the
                        // whole report through the catch. BillNumber, Tel and Mobile fall back to
                        // an empty string.
                        if (dr.Read())
                        {
                            meta = dr.GetOrdinal("DateTime");
                            fBuyDate = dr.GetDateTime(meta);

                            meta = dr.GetOrdinal("BranchName");
                            sBranchName = dr.GetString(meta).TrimEnd();

                            meta = dr.GetOrdinal("DocNumber");
                            iDocNumber = dr.GetInt32(meta);

                            meta = dr.GetOrdinal("BillNumber");
                            if (!dr.IsDBNull(meta))
                            {
                                sBillNumber = dr.GetString(meta).TrimEnd();
                            }
                            else
                            {
                                sBillNumber = "";
                            }

                            meta = dr.GetOrdinal("SupplierName");
                            sSupplierName = dr.GetString(meta).TrimEnd();

                            meta = dr.GetOrdinal("SupplierTel");
                            if (!dr.IsDBNull(meta))
                            {
                                sSupplierTel = dr.GetString(meta).TrimEnd();
                            }
                            else
                            {
                                sSupplierTel = "";
                            }

                            meta = dr.GetOrdinal("SupplierMobile");
                            if (!dr.IsDBNull(meta))
                            {
                                sSupplierMobile = dr.GetString(meta).TrimEnd();
                            }
                            else
                            {
                                sSupplierMobile = "";
                            }

                            meta = dr.GetOrdinal("TotalPrice");
                            fTotalPrice = dr.GetDecimal(meta);
                            meta = dr.GetOrdinal("Unpaid");
                            fUnpaid = dr.GetDecimal(meta);

                            meta = dr.GetOrdinal("PayType");
                            iPayType = dr.GetInt32(meta);

                            // Only the presence of Status is kept: any non-null value becomes 1
                            // and NULL becomes 0. This number is stored in the header row's Status
                            // column.
                            meta = dr.GetOrdinal("Status");
                            if (!dr.IsDBNull(meta))
                            {
                                iStatus = 1;
                            }
                            else
                            {
                                iStatus = 0;
                            }
                        }
                        else
                        {
                            // A key with no matching Buy row is skipped entirely. The reader is
                            // closed first, and no header row, total or payment sum is added for
                            // it.
                            dr.Close();
                            continue;
                        }
                        dr.Close();

                        // Grand totals are added only for purchases that were found.
                        dTotalPrice = dTotalPrice + fTotalPrice;
                        dTotalUnpaid = dTotalUnpaid + fUnpaid;

                        NewRow = ReportDataSet.Tables["Report"].NewRow();

                        // LineType 1 marks the purchase header line. Product lines use 2 and
                        // other-charge lines use 3.
                        NewRow["LineType"] = 1; //Type Line is Header

                        NewRow["BuyDate"] = fBuyDate;
                        NewRow["BranchName"] = sBranchName;
                        
                        // When the bill number is empty, the document number is shown instead. For
                        // example, DocNumber 15 gives "DocNo. 15".
                        if (sBillNumber != "")
                        {
                            NewRow["BillNumber"] = sBillNumber;
                        }
                        else
                        {
                            NewRow["BillNumber"] = "DocNo. " + iDocNumber;
                        }

                        sSupplierName = sSupplierName;
                        // Contact numbers are appended in brackets only when at least one exists.
                        // For example, name "ABC" with tel "021" and mobile "089" gives "ABC [ 021
                        // 089 ]". With only the mobile it gives "ABC [ 089 ]", and with neither it
                        // stays "ABC".
                        if (sSupplierTel != "" || sSupplierMobile != "")
                        {
                            sSupplierName = sSupplierName + " [";
                        }

                        if (sSupplierTel != "")
                        {
                            sSupplierName = sSupplierName + " " + sSupplierTel;
                        }

                        if (sSupplierMobile != "")
                        {
                            sSupplierName = sSupplierName + " " + sSupplierMobile;
                        }


                        if (sSupplierTel != "" || sSupplierMobile != "")
                        {
                            sSupplierName = sSupplierName + " ]";
                        }

                        NewRow["Supplier"] = sSupplierName;

                        NewRow["TotalPrice"] = fTotalPrice;

                        NewRow["Status"] = iStatus;

                        ReportDataSet.Tables["Report"].Rows.Add(NewRow);


                        // Item detail lines are added only when the dialog's "print item in bill"
                        // option was checked. Otherwise each purchase contributes just its header
                        // line.
                        if (bPrintItemInBill == true)
                        {

                            //Item
                            cm.CommandText = "SELECT BuyStock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName'," +
                                "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName'," +
                                "BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat " +
                                "FROM BuyStock " +
                                "LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN " +
                                "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
                                "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
                                "WHERE BuyStock.BranchNumber = @BranchNumber AND BuyStock.BuyNumber = @BuyNumber" +
                                " ORDER BY Product.Name ASC";

                            // Product lines are read sorted by product name. PN and ProductName
                            // are read without a DBNull check, so a BuyStock row whose product is
                            // missing from the Product join throws.
                            dr = cm.ExecuteReader();
                            while (dr.Read())
                            {
                                meta = dr.GetOrdinal("PN");
                                iPN = dr.GetInt32(meta);

                                meta = dr.GetOrdinal("ProductCode");
                                if (!dr.IsDBNull(meta))
                                {
                                    sProductCode = dr.GetString(meta).TrimEnd();
                                }
                                else
                                {
                                    sProductCode = "";
                                }

                                meta = dr.GetOrdinal("Barcode");
                                if (!dr.IsDBNull(meta))
                                {
                                    sBarcode = dr.GetString(meta).TrimEnd();
                                }
                                else
                                {
                                    sBarcode = "";
                                }

                                meta = dr.GetOrdinal("ProductName");
                                sProductName = dr.GetString(meta).TrimEnd();

                                meta = dr.GetOrdinal("ProductColorName");
                                if (!dr.IsDBNull(meta))
                                {
                                    sProductColorName = dr.GetString(meta).TrimEnd();
                                }
                                else
                                {
                                    sProductColorName = "";
                                }

                                meta = dr.GetOrdinal("ProductSizeName");
                                if (!dr.IsDBNull(meta))
                                {
                                    sProductSizeName = dr.GetString(meta).TrimEnd();
                                }
                                else
                                {
                                    sProductSizeName = "";
                                }

                                // Colour and size are appended in brackets when present. For
                                // example, "Shirt" with "Red" and "L" gives "Shirt [Red] [L]".
                                if (sProductColorName != "")
                                {
                                    sProductName = sProductName + " [" + sProductColorName + "]";
                                }

                                if (sProductSizeName != "")
                                {
                                    sProductName = sProductName + " [" + sProductSizeName + "]";
                                }

                                meta = dr.GetOrdinal("Number");
                                fNumber = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("BuyPrice");
                                fBuyPrice = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("BuyPercentVat");
                                fBuyPercentVat = dr.GetDecimal(meta);

                                // The printed unit price includes VAT. For example, BuyPrice 100
                                // with BuyPercentVat 7 gives 100 × 107 / 100 = 107.
                                fBuyPriceRegVat = fBuyPrice * ((100M + fBuyPercentVat) / 100M);

                                NewRow = ReportDataSet.Tables["Report"].NewRow();

                                NewRow["LineType"] = 2; //Type Line is Product

                                NewRow["ProductID"] = iPN;
                                NewRow["ProductCode"] = sProductCode;
                                NewRow["Barcode"] = sBarcode;
                                NewRow["ProductName"] = sProductName;
                                NewRow["Number"] = fNumber;
                                NewRow["BuyPrice"] = fBuyPriceRegVat;

                                ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                            }
                            dr.Close();

                            //Other
                            cm.CommandText = "SELECT RTRIM(BuyD.LineText) AS 'LineText',BuyD.Number,BuyD.Price," +
                                "Buy.Money,Buy.PriceBV," +
                                "Buy.TotalPrice,Buy.PercentVat,Buy.VatType " +
                                "FROM BuyD " +
                                "LEFT OUTER JOIN Buy ON BuyD.BranchNumber = Buy.BranchNumber AND BuyD.BuyNumber = Buy.BuyNumber " +
                                "WHERE BuyD.BranchNumber = @BranchNumber AND BuyD.BuyNumber = @BuyNumber" +
                                " AND BuyD.Type = 2 " +
                                " ORDER BY BuyD.LineText ASC";

                            // Other-charge lines are the BuyD rows with Type 2. Each row also
                            // brings the parent Buy's Money, PriceBV, TotalPrice, PercentVat and
                            // VatType, so the bill-level discount can be spread onto the line.
                            dr = cm.ExecuteReader();
                            while (dr.Read())
                            {
                                meta = dr.GetOrdinal("LineText");
                                if (!dr.IsDBNull(meta))
                                {
                                    sBDLineText = dr.GetString(meta).TrimEnd();
                                }
                                else
                                {
                                    sBDLineText = "";
                                }

                                meta = dr.GetOrdinal("Number");
                                fNumber = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("Price");
                                fBDPrice = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("Money");
                                fMoney = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("PriceBV");
                                fPriceBV = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("TotalPrice");
                                fBVTotalPrice = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("PercentVat");
                                fBDPercentVat = dr.GetDecimal(meta);

                                meta = dr.GetOrdinal("VatType");
                                iBDVatType = dr.GetInt32(meta);

                                // The bill discount percent is derived from the bill totals. With
                                // VatType 0 it compares Money with PriceBV; with any other VatType
                                // it compares Money with TotalPrice. For example, Money 1000 and
                                // PriceBV 900 give 100, which becomes 100 × 100 / 1000 = 10
                                // percent.
                                if (iBDVatType == 0)
                                {
                                    fBDDCPercent = fMoney - fPriceBV;
                                }
                                else
                                {
                                    fBDDCPercent = fMoney - fBVTotalPrice;
                                }

                                // A zero Money avoids division by zero by treating the discount as
                                // 100 percent, which makes every other-charge price on that bill
                                // 0.
                                if (fMoney != 0)
                                {
                                    fBDDCPercent = 100M * fBDDCPercent / fMoney;
                                }
                                else
                                {
                                    fBDDCPercent = 100M;
                                }

                                // With VatType 0 the price excludes VAT: the discount is applied,
                                // then VAT is added. For example, Price 200 at 10 percent off and
                                // 7 percent VAT gives 180, then 192.6.
                                if (iBDVatType == 0)
                                {
                                    fBDPrice = fBDPrice * ((100M - fBDDCPercent) / 100M);
                                    fBDPriceRegVat = fBDPrice * ((100M + fBDPercentVat) / 100M);
                                }
                                else
                                {
                                    // With any other VatType the price already includes VAT, so
                                    // only the discount is applied for the printed value. For
                                    // example, Price 214 at 10 percent off gives 192.6. fBDPrice
                                    // is also reduced to a net-of-VAT discounted figure (214 /
                                    // 1.07 × 0.9 = 180), but only fBDPriceRegVat goes into the
                                    // row.
                                    fBDPriceRegVat = fBDPrice * ((100M - fBDDCPercent) / 100M);

                                    fBDPrice = fBDPrice / ((100M + fBDPercentVat) / 100M);
                                    fBDPrice = fBDPrice * ((100M - fBDDCPercent) / 100M);
                                }

                                NewRow = ReportDataSet.Tables["Report"].NewRow();

                                NewRow["LineType"] = 3; //Type Line is Other

                                NewRow["ProductName"] = sBDLineText;
                                NewRow["Number"] = fNumber;
                                NewRow["BuyPrice"] = fBDPriceRegVat;


                                ReportDataSet.Tables["Report"].Rows.Add(NewRow);
                            }
                            dr.Close();
                        }


                        // PayType is a bit set, and each set bit triggers one summing query. For
                        // example, PayType 5 (1 + 4) queries cash and transfer payments only. Rows
                        // with a non-null Status are excluded from these sums.
                        if ((iPayType & 1) == 1)
                        {
                            cm.CommandText = "SELECT SUM(CashPayD.PayMoney) AS 'PayMoney' FROM CashPayD WHERE CashPayD.BranchNumber = @BranchNumber AND CashPayD.BuyNumber = @BuyNumber" +
                                " AND Status IS NULL ";
                            dr = cm.ExecuteReader();
                            fCashPay = 0;
                            // SUM over no rows returns NULL, which the DBNull check turns into 0.
                            if (dr.Read())
                            {
                                meta = dr.GetOrdinal("PayMoney");
                                if (!dr.IsDBNull(meta))
                                {
                                    fCashPay = dr.GetDecimal(meta);
                                }
                            }
                            dr.Close();
                        }

                        if ((iPayType & 2) == 2)
                        {
                            cm.CommandText = "SELECT SUM(CPayDetail.Money) AS 'PayMoney' FROM CPayDetail WHERE CPayDetail.BranchNumber = @BranchNumber AND CPayDetail.BuyNumber = @BuyNumber" +
                                " AND Status IS NULL ";

                            dr = cm.ExecuteReader();
                            fChequePay = 0;
                            if (dr.Read())
                            {
                                meta = dr.GetOrdinal("PayMoney");
                                if (!dr.IsDBNull(meta))
                                {
                                    fChequePay = dr.GetDecimal(meta);
                                }
                            }
                            dr.Close();
                        }

                        if ((iPayType & 4) == 4)
                        {
                            cm.CommandText = "SELECT SUM(TransferPayD.PayMoney) AS 'PayMoney' FROM TransferPayD WHERE TransferPayD.BranchNumber = @BranchNumber AND TransferPayD.BuyNumber = @BuyNumber" +
                                " AND Status IS NULL ";

                            dr = cm.ExecuteReader();
                            fTransferPay = 0;
                            if (dr.Read())
                            {
                                meta = dr.GetOrdinal("PayMoney");
                                if (!dr.IsDBNull(meta))
                                {
                                    fTransferPay = dr.GetDecimal(meta);
                                }
                            }
                            dr.Close();
                        }

                        if ((iPayType & 8) == 8)
                        {
                            cm.CommandText = "SELECT SUM(CNSupplierPayD.PayMoney) AS 'PayMoney' FROM CNSupplierPayD WHERE CNSupplierPayD.BranchNumber = @BranchNumber AND CNSupplierPayD.BuyNumber = @BuyNumber" +
                                " AND Status IS NULL ";

                            dr = cm.ExecuteReader();
                            fCNSupplierPay = 0;
                            if (dr.Read())
                            {
                                meta = dr.GetOrdinal("PayMoney");
                                if (!dr.IsDBNull(meta))
                                {
                                    fCNSupplierPay = dr.GetDecimal(meta);
                                }
                            }
                            dr.Close();
                        }

                        if ((iPayType & 16) == 16)
                        {
                        }

                        // For bit 32 the advance credit-note amount is MoneyOut minus MoneyIn over
                        // SupplierACN rows linked by BuyBranchNumber and BuyNumber. It is read by
                        // ordinal 0 because it is the only column.
                        if ((iPayType & 32) == 32)
                        {
                            cm.CommandText = "SELECT (SUM(SupplierACN.MoneyOut) - Sum(SupplierACN.MoneyIn)) AS 'AdvanceCNPay' " +
                                "FROM SupplierACN WHERE SupplierACN.BuyBranchNumber = @BranchNumber AND SupplierACN.BuyNumber = @BuyNumber";

                            dr = cm.ExecuteReader();
                            fAdvanceCNPay = 0;
                            if (dr.Read())
                            {
                                if (!dr.IsDBNull(0))
                                {
                                    fAdvanceCNPay = dr.GetDecimal(0);
                                }
                            }
                            dr.Close();
                        }


                        // The per-purchase payment sums are added into the form-level totals that
                        // were zeroed before the loop.
                        dCashPay = dCashPay + fCashPay;
                        dChequePay = dChequePay + fChequePay;
                        dTransferPay = dTransferPay + fTransferPay;
                        dCNSupplierPay = dCNSupplierPay + fCNSupplierPay;
                        dAdvanceCNPay = dAdvanceCNPay + fAdvanceCNPay;
                    }
                }
                catch (System.Exception SQLExc)
                {
                    // Any exception during loading stops the loop at that purchase and keeps its
                    // message for the error box. Rows already added stay in the report table, but
                    // nothing is printed.
                    bStatus = false;
                    strMessage = SQLExc.Message;
                }
                // The connection is closed and the cursor and progress bar are restored whether
                // loading succeeded or not.
                cn.Close();
                this.Cursor = Cursors.Default;
                pbPercent.Value = 0;
                pbPercent.Visible = false;

                // The print date and the row, page and line counters are set after loading and
                // before printing begins, so each print or preview starts from zero.
                dtPrintDate = System.DateTime.Now;
                iCountReportRow = 0;
                iCountPage = 0;
                iCountLine = 0;

                if (bStatus)
                {

                    // The page handler is attached to this new PrintDocument only, and the
                    // document is disposed after use.
                    PD.PrintPage += new PrintPageEventHandler(PD_PrintPage9x11);
                    try
                    {
                        // Preview shows the document in a maximised PrintPreviewDialog; otherwise
                        // it goes straight to the chosen printer. An exception from either path is
                        // shown as a warning instead of propagating out of the click handler.
                        if (f.cbPrintPreview.Checked)
                        {
                            PrintPreviewDialog PPD = new PrintPreviewDialog();
                            PPD.Document = PD;
                            PPD.WindowState = FormWindowState.Maximized;
                            PPD.ShowDialog();
                        }
                        else
                        {
                            PD.Print();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (PD != null)
                    {
                        PD.Dispose();
                        PD = null;
                    }
                }
                else
                {
                    // Reached only when loading threw, so strMessage holds that exception's
                    // message.
                    MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                // An empty message means the user cancelled the dialog, so no box is shown. A
                // non-empty one comes from the empty-grid check.
                if (strMessage != "")
                {
                    MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
	}
}
