/*
 * Builds a printed report of the customer credit notes and returns listed in the grid, and keeps
 * that grid's saved column layout in step with the user's changes. The print button handler first
 * checks that the grid has rows and asks for a printer through a selection dialog. It then reads
 * each listed document and its detail lines from SQL Server into the "Report" table of
 * ReportDataSet, as header lines (LineType 1) and product lines (LineType 2). PD_PrintPage9x11
 * draws that table page by page. It shares several form fields with the handler: the row, page and
 * line counters, the print time and the running grand total, and the handler must reset these
 * before printing starts. The remaining handlers save the Janus grid layout to a file after column
 * moves or sort changes, and rebuild and resave it when the saved layout no longer matches the
 * data set's columns or when the user asks for the default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Data;//Add ให้รู้จัก Janus
using Janus.Windows.GridEX;//Add ให้รู้จัก JanusGrid
using System.Data.SqlClient;//ADD SQLClient Namespace
/*
 * Add For Print
*/
using System.Drawing.Printing;//Add PrintDocument
using System.IO;//FileNotFoundException

namespace ZenviTra
{
    public partial class fCNCustomerDetail : Form
    {
        /// <summary>
        /// Runs in three guarded stages that share Check_Pass and ErrorMessage: a row check on the
        /// grid, the printer dialog, and the data load. A failure at any stage skips the later
        /// ones, and a message box appears only when ErrorMessage is not empty, so cancelling the
        /// dialog ends silently.
        /// </summary>
        private void btPrintReport_Click(object sender, EventArgs e)
        {
            //A new Check_Pass True
            bool Check_Pass = true;
            string ErrorMessage = "";
            // The printer form is created up front because its chosen printer name and its preview
            // check box are both read after the dialog has closed.
            fPrinterSelect frmPrinterSelect = new fPrinterSelect();

            // With no rows in the grid there is nothing to load, so the message asks the user to
            // search for records before pressing Print Report.
            if (dtGCNCustomer.RowCount <= 0)
            {
                Check_Pass = false;
                ErrorMessage = "กรุณาค้นหารายการที่ต้องการจะ พิมพ์รายงาน ลดหนี้, รับคืน [ลูกค้า]" + "\n" + "ก่อนกดปุ่ม Print Report";
            }

            // The printer dialog is shown only when the grid has rows.
            if (Check_Pass == true)
            {
                /*
                 * Printer Selecting
                */
                frmPrinterSelect.myClass = myClass;

                // Only the 9x11 paper option is offered and preselected, which matches
                // PD_PrintPage9x11, the one page handler attached below; the 9x55 option stays
                // visible but cannot be picked.
                frmPrinterSelect.rbPaper9x55.Enabled = false;
                frmPrinterSelect.rbPaper9x55.Visible = true;
                frmPrinterSelect.rbPaper9x11.Enabled = true;
                frmPrinterSelect.rbPaper9x11.Visible = true;
                frmPrinterSelect.rbPaper9x11.Checked = true;

                //Show the Dialog and if the user doesn't cancel, continue
                if (frmPrinterSelect.ShowDialog() != DialogResult.OK)
                {
                    // Clearing the message marks a cancel: the final else branch shows a message
                    // box only when ErrorMessage is not empty.
                    Check_Pass = false;
                    ErrorMessage = "";
                }
            }

            // Data loading and printing run only when rows exist and the user confirmed a printer.
            if (Check_Pass == true)
            {
                // One connection is opened for the whole loop, and one command object is reused
                // for both the header query and the detail query of each grid row by changing
                // CommandText.
                SqlConnection cn = new SqlConnection(myClass.ConnectionString);
                SqlCommand cm = cn.CreateCommand();
                SqlDataReader dr;

                // StandardPrintController sends pages to the printer without the status dialog
                // that shows page progress.
                StandardPrintController StandardPrint = new StandardPrintController();
                PrintDocument PD = new PrintDocument();

                // drReporting is reused for every new Report row, and iFieldIndex holds the
                // ordinal of the column just looked up.
                DataRow drReporting = null;
                int iFieldIndex = 0;

                // Key of the current grid row; the pair BranchNumber and ID selects one CNCustomer
                // document and its CNCustomerD lines.
                long iBranchNumber = 0;
                long iID = 0;

                // Header values of the current document are declared outside the loop. If a header
                // query finds no row, they keep the values from the previous grid row, or these
                // initial values, and a header line is still added with them.
                long iDocNumber = 0;
                DateTime dtDocDate = DateTime.Now;
                string strBranchName = "";
                string strBillNumber = "";
                long iSellDocNumber = 0;
                string strSellBillNumber = "";
                string strCustomerFullName = "";
                string strCustomerTel = "";
                string strCustomerMobile = "";
                decimal dTotalPrice = 0.00M;
                long iCNType = 0;

                string strProductCode = "";
                long iPN = 0;
                string strProductName = "";
                string strBarcode = "";
                decimal dNumber = 0.00M;
                decimal dPrice = 0.00M;
                decimal dCNPrice = 0.00M;

                // Display text for the Customer column of a header line, built from the customer
                // name and phone numbers.
                string strSearchText = "";

                // VatType and PercentVat of the current document, kept for pricing each of its
                // detail lines.
                long iVatType = 0;
                decimal dPercentVat = 0.00M;

                // Set to 1 when the document's Status column holds any non-null value, otherwise
                // 0; the page handler prints such documents in a strike-out font.
                long iStatus = 0;

                // The printer name comes from the text of the selection dialog's combo box.
                PD.PrinterSettings.PrinterName = frmPrinterSelect.cbPrinter.Text;
                PD.PrintController = StandardPrint;

                /* A New Get Data For Reporting */

                this.dTotalPrice = 0.00M;

                // The grand total field and the Report table are both cleared so that a second
                // print from the same form does not carry over lines or sums from the previous
                // run.
                ReportDataSet.Tables["Report"].Rows.Clear();
                pbPercent.Visible = true;
                // The bar counts grid rows. Value is set to iRow before each row is read, so it
                // reaches at most RowCount - 1; for example, 20 rows run the bar from 0 to 19.
                pbPercent.Maximum = dtGCNCustomer.RowCount;
                pbPercent.Minimum = 0;
                //SET VALUE TO 0 TO BEGIN COUNT FROM 0 
                pbPercent.Value = 0;

                // Any exception from opening the connection, running a query or converting a value
                // stops the loop and becomes the error message shown instead of printing. Lines
                // already added to the table stay there.
                try
                {
                    cn.Open();

                    // Grid order is report order: each grid row adds one header line followed by
                    // its detail lines, and the page handler prints the table in that row order.
                    for (int iRow = 0; iRow < dtGCNCustomer.RowCount; iRow++)
                    {

                        pbPercent.Value = iRow;

                        // Convert.ToInt32 throws on non-numeric cells or values beyond the int
                        // range, and the catch below turns that into the error message.
                        iBranchNumber = Convert.ToInt32(dtGCNCustomer.GetRow(iRow).Cells["BranchNumber"].Value);
                        iID = Convert.ToInt32(dtGCNCustomer.GetRow(iRow).Cells["ID"].Value);


                        // Left outer joins keep the document even when it has no matching
                        // customer, sale, branch or officer; the columns from those tables then
                        // come back as null. RTRIM and the aliases give the column names that
                        // GetOrdinal reads below.
                        cm.CommandText = "SELECT " +
                                            "CNCustomer.BranchNumber," +
                                            "CNCustomer.ID," +
                                            "CNCustomer.DocNumber," +
                                            "CNCustomer.EditCount," +
                                            "CNCustomer.CustomerNumber," +
                                            "RTRIM(Customer.Name) AS 'CustomerName'," +
                                            "RTRIM(Customer.Tel) AS 'CustomerTel'," +
                                            "RTRIM(Customer.Mobile) AS 'CustomerMobile'," +
                                            "RTRIM(CNCustomer.BillNumber) AS 'BillNumber'," +
                                            "Sell.DocNumber AS 'SellDocNumber'," +
                                            "RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                                            "CNCustomer.PriceBV," +
                                            "CNCustomer.VatType," +
                                            "CNCustomer.PercentVat," +
                                            "CNCustomer.TotalPrice," +
                                            "CNCustomer.DateTime," +
                                            "CNCustomer.OldPrice," +
                                            "CNCustomer.NewPrice," +
                                            "CNCustomer.CNType," +
                                            "RTRIM(Branch.BranchName) AS 'BranchName'," +
                                            "CNCustomer.Status," +
                                            "RTRIM(COff.Name) AS 'COName'," +
                                            "CNCustomer.CTime," +
                                            "RTRIM(UOff.Name) AS 'UOName'," +
                                            "CNCustomer.UTime " +
                                            "FROM CNCustomer " +
                                            "LEFT OUTER JOIN Customer ON CNCustomer.CustomerNumber = Customer.CustomerNumber " +
                                            "LEFT OUTER JOIN Sell ON CNCustomer.SellNumber = Sell.SellNumber " +
                                            "LEFT OUTER JOIN Branch ON CNCustomer.BranchNumber = Branch.BranchNumber " +
                                            "LEFT OUTER JOIN Officer COff ON CNCustomer.CONumber = COff.OfficerNumber " +
                                            "LEFT OUTER JOIN Officer UOff ON CNCustomer.UONumber = UOff.OfficerNumber " +
                                            "WHERE CNCustomer.BranchNumber = " + iBranchNumber + " AND CNCustomer.ID = " + iID;

                        dr = cm.ExecuteReader();
                        // Only the first row is read, so BranchNumber plus ID is taken as one
                        // document.
                        if (dr.Read())
                        {
                            // Values are read by column name through GetOrdinal. BillNumber,
                            // SellBillNumber, CustomerTel and CustomerMobile are tested for DBNull
                            // and fall back to an empty string. The other columns are read
                            // directly, and a null in any of them raises an exception that the
                            // catch below reports.
                            iFieldIndex = dr.GetOrdinal("DateTime");
                            dtDocDate = dr.GetDateTime(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("BranchName");
                            strBranchName = dr.GetString(iFieldIndex).TrimEnd();

                            iFieldIndex = dr.GetOrdinal("DocNumber");
                            iDocNumber = dr.GetInt32(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("BillNumber");
                            // An empty string here means "no bill number"; it later switches the
                            // printed text to the document number.
                            if (!dr.IsDBNull(iFieldIndex))
                            {
                                strBillNumber = dr.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strBillNumber = "";
                            }

                            iFieldIndex = dr.GetOrdinal("SellDocNumber");
                            iSellDocNumber = dr.GetInt32(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("SellBillNumber");
                            if (!dr.IsDBNull(iFieldIndex))
                            {
                                strSellBillNumber = dr.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strSellBillNumber = "";
                            }

                            iFieldIndex = dr.GetOrdinal("VatType");
                            iVatType = dr.GetInt32(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("PercentVat");
                            dPercentVat = dr.GetDecimal(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("CustomerName");
                            strCustomerFullName = dr.GetString(iFieldIndex).TrimEnd();

                            iFieldIndex = dr.GetOrdinal("CustomerTel");
                            if (!dr.IsDBNull(iFieldIndex))
                            {
                                strCustomerTel = dr.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strCustomerTel = "";
                            }

                            iFieldIndex = dr.GetOrdinal("CustomerMobile");
                            if (!dr.IsDBNull(iFieldIndex))
                            {
                                strCustomerMobile = dr.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strCustomerMobile = "";
                            }

                            iFieldIndex = dr.GetOrdinal("TotalPrice");
                            dTotalPrice = dr.GetDecimal(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("CNType");
                            iCNType = dr.GetInt32(iFieldIndex);

                            // Only null versus non-null matters; the stored Status value itself is
                            // not kept.
                            iFieldIndex = dr.GetOrdinal("Status");
                            if (!dr.IsDBNull(iFieldIndex))
                            {
                                iStatus = 1;
                            }
                            else
                            {
                                iStatus = 0;
                            }


                        }
                        // The header reader is closed before the same command runs the detail
                        // query.
                        dr.Close();

                        // Adds this document's TotalPrice to the form-level grand total that the
                        // last page prints. The local dTotalPrice of the same name holds only this
                        // document's amount.
                        this.dTotalPrice += dTotalPrice;

                        // Header line (LineType 1): date, branch, credit-note bill, sale bill,
                        // customer text, document total, CNType and status.
                        drReporting = ReportDataSet.Tables["Report"].NewRow();
                        drReporting["LineType"] = 1;
                        drReporting["DocDate"] = dtDocDate;
                        drReporting["BranchName"] = strBranchName;
                        // A missing bill number prints as the document number instead; for
                        // example, DocNumber 15 with no BillNumber gives "DocNo. 15". The sale
                        // bill falls back to SellDocNumber in the same way.
                        if (strBillNumber != "")
                        {
                            drReporting["BillNumber"] = strBillNumber;
                        }
                        else
                        {
                            drReporting["BillNumber"] = "DocNo. " + iDocNumber;
                        }
                        if (strSellBillNumber != "")
                        {
                            drReporting["SellBillNumber"] = strSellBillNumber;
                        }
                        else
                        {
                            drReporting["SellBillNumber"] = "DocNo. " + iSellDocNumber;
                        }

                        // Phone numbers are bracketed only when at least one exists. Name "A" with
                        // tel "123" and no mobile gives "A [ 123 ]"; with tel "123" and mobile
                        // "456" it gives "A [ 123 456 ]"; with neither phone it gives just "A".
                        strSearchText = strCustomerFullName;
                        if (strCustomerTel != "" || strCustomerMobile != "")
                        {
                            strSearchText = strSearchText + " [";
                        }
                        if (strCustomerTel != "")
                        {
                            strSearchText = strSearchText + " " + strCustomerTel;
                        }
                        if (strCustomerMobile != "")
                        {
                            strSearchText = strSearchText + " " + strCustomerMobile;
                        }
                        if (strCustomerTel != "" || strCustomerMobile != "")
                        {
                            strSearchText = strSearchText + " ]";
                        }
                        drReporting["Customer"] = strSearchText;

                        drReporting["TotalPrice"] = dTotalPrice;

                        drReporting["CNType"] = iCNType;

                        drReporting["Status"] = iStatus;

                        ReportDataSet.Tables["Report"].Rows.Add(drReporting);

                        // Reads only the detail lines of the same document with Type 0, sorted by
                        // product name. A line whose product is missing from Product gets a null
                        // code, barcode and name.
                        cm.CommandText = "SELECT " +
                                            "CNCustomerD.PN," +
                                            "RTRIM(Product.ProductCode) AS 'ProductCode'," +
                                            "RTRIM(Product.Barcode) AS 'Barcode'," +
                                            "RTRIM(Product.Name) AS 'ProductName'," +
                                            "CNCustomerD.Number," +
                                            "CNCustomerD.NumSPerLUnit," +
                                            "CNCustomerD.Price " +
                                            "FROM CNCustomerD " +
                                            "LEFT OUTER JOIN Product ON CNCustomerD.PN = Product.PN " +
                                            "WHERE CNCustomerD.BranchNumber = " + iBranchNumber + " AND CNCustomerD.ID = " + iID + " AND CNCustomerD.Type = 0 " +
                                            "ORDER BY Product.Name ASC";

                        dr = cm.ExecuteReader();
                        // Each detail line becomes one LineType 2 row, placed right after its
                        // header line and any earlier detail lines.
                        while (dr.Read())
                        {
                            iFieldIndex = dr.GetOrdinal("PN");
                            iPN = dr.GetInt32(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("ProductCode");
                            if (!dr.IsDBNull(iFieldIndex))
                            {
                                strProductCode = dr.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strProductCode = "";
                            }

                            iFieldIndex = dr.GetOrdinal("Barcode");
                            if (!dr.IsDBNull(iFieldIndex))
                            {
                                strBarcode = dr.GetString(iFieldIndex).TrimEnd();
                            }
                            else
                            {
                                strBarcode = "";
                            }

                            iFieldIndex = dr.GetOrdinal("ProductName");
                            strProductName = dr.GetString(iFieldIndex).TrimEnd();

                            iFieldIndex = dr.GetOrdinal("Number");
                            dNumber = dr.GetDecimal(iFieldIndex);

                            iFieldIndex = dr.GetOrdinal("Price");
                            dPrice = dr.GetDecimal(iFieldIndex);


                            // Unit credit price shown on the report. VatType 0 adds VAT on top:
                            // Price 100 with PercentVat 7 gives 100 × 107 / 100 = 107. VatType 1
                            // uses Price as stored. With any other VatType, dCNPrice keeps its
                            // value from the previous line.
                            if (iVatType == 0)
                                dCNPrice = dPrice * ((100.00M + dPercentVat) / 100.00M);
                            else if (iVatType == 1)
                                dCNPrice = dPrice;

                            // Detail line (LineType 2) holding product id, code, barcode, name,
                            // quantity, unit credit price and the document's CNType. No status is
                            // stored, so the page handler takes it from the header line it read
                            // last.
                            drReporting = ReportDataSet.Tables["Report"].NewRow();
                            drReporting["LineType"] = 2;
                            drReporting["ProductID"] = iPN;
                            drReporting["ProductCode"] = strProductCode;
                            drReporting["Barcode"] = strBarcode;
                            drReporting["ProductName"] = strProductName;
                            drReporting["Number"] = dNumber;
                            drReporting["CNPrice"] = dCNPrice;
                            drReporting["CNType"] = iCNType;

                            ReportDataSet.Tables["Report"].Rows.Add(drReporting);
                        }
                        // Closing the detail reader lets the next loop pass run its header query
                        // on the same command.
                        dr.Close();//END READ SELL DETAIL DATA
                    }//END FOR

                } //END TRY
                catch (Exception ex)
                {
                    // ErrorMessage takes the exception text, and Check_Pass false makes the else
                    // branch below show it instead of printing.
                    Check_Pass = false;
                    ErrorMessage = ex.Message;
                }



                // The connection is closed and the progress bar hidden whether or not the load
                // failed.
                cn.Close();
                pbPercent.Value = 0;
                pbPercent.Visible = false;

                // The print time is taken once here so that every page shows the same time.
                dtPrintDate = System.DateTime.Now;
                /*
                 * interger For Report Now On Field No.
                */
                iCountReportRow = 0;
                // The page handler keeps its place between calls in these form fields:
                // iCountReportRow is the next Report row to draw, iCountPage the number of pages
                // drawn so far, and iCountLine the line slot on the current page. All three must
                // start at 0 before the document prints.
                iCountPage = 0;
                iCountLine = 0;

                if (Check_Pass == true)
                {
                    // Each PrintPage call draws one page, and the handler sets HasMorePages until
                    // every Report row has been drawn.
                    PD.PrintPage += new PrintPageEventHandler(PD_PrintPage9x11);

                    try
                    {

                        // With preview checked, the pages are drawn into a maximized preview
                        // window; otherwise the document goes straight to the chosen printer.
                        if (frmPrinterSelect.cbPrintPreview.Checked == true)
                        {
                            PrintPreviewDialog pvDlg = new PrintPreviewDialog();
                            pvDlg.Document = PD;
                            pvDlg.WindowState = FormWindowState.Maximized;
                            pvDlg.ShowDialog();
                        }
                        else
                        {
                            // Print raises PrintPage once per page until the handler sets
                            // HasMorePages to false.
                            PD.Print();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Use MessageBoxIcon.Warning or MessageBoxIcon.Error  
                        // for hard stops.
                        MessageBox.Show(ex.Message, "Guide message",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation);
                    }

                    // The print document is disposed once preview or printing has returned.
                    if (PD != null)
                    {
                        PD.Dispose();
                        PD = null;
                    }
                }
                else
                {
                    // A load failure shows the exception text and nothing is printed, though the
                    // Report table keeps the lines read before the error.
                    MessageBox.Show(ErrorMessage, "Error!",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Error);
                }
            }
            else
            {
                // An empty message means the user cancelled the printer dialog, so nothing is
                // shown.
                if (ErrorMessage != "")
                {
                    MessageBox.Show(ErrorMessage, "Error!",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
                }
            }



        }
        /// <summary>
        /// Draws one page of the Report table on a layout of about 900 × 1100 units, scaled to the
        /// printable area. Each page gets the logo, titles, date range, print time, page number and
        /// a two-line column header, followed by up to 48 report lines starting from
        /// iCountReportRow; the last page also gets the grand total. After the last row it resets
        /// the form counters to 0 so the document can be run again.
        /// </summary>
        private void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
        {
            // fStatus and fResizeNum are the horizontal and vertical scale factors; every drawing
            // coordinate is a layout unit multiplied by one of them.
            float fStatus, fResizeNum;
            string strTempShow = "";
            Pen myPen = new Pen(Color.Black, 1);

            Image myImage = null;
            string strCurrentDir = "";
            // Extra top offset that centres the logo vertically in its 70-unit band.
            float y = 0;//Margin From Top
            float fWidth1 = 0;
            float fHeight1 = 0;

            float X = 0;
            float Width = 0;
            // Number of line slots used for the page count and the bottom rule. The loop below
            // stops only after slot iPageLine, so a page holds iPageLine + 1 lines.
            int iPageLine = 47;
            bool bCanPrint = true;

            long iMaxPage = 0;
            long iBranchID = 0;
            DateTime dtDocDate = DateTime.Now;
            string strBranchName = "";
            string strBillNumber = "";
            string strSellBillNumber = "";
            string strCustomerSearch = "";
            decimal dTotalPrice = 0.00M;
            long iCNType = 0;

            Font fFontThisRow = null;
            long iPID = 0;
            string strProductCode = "";
            string strProductName = "";
            decimal dNumber = 0.00M;
            decimal dCNPrice = 0.00M;
            string strBarcode = "";

            long iStatus = 0;

            //Printer Zoom
            fStatus = ev.Graphics.VisibleClipBounds.Width / 901;
            // Scale example: a printable area 850 units wide gives fStatus = 850 / 901 ≈ 0.943, so
            // a layout x of 770 is drawn at about 726.
            fResizeNum = ev.Graphics.VisibleClipBounds.Height / 1101;
            /*
            * Add Logo On Left
            */
            try
            {
                // Reads logo.jpg from the current working directory. Only a missing file is
                // ignored, and the page then prints without a logo.
                strCurrentDir = (Directory.GetCurrentDirectory());
                myImage = Image.FromFile((strCurrentDir + "\\logo.jpg"));
            }
            catch (FileNotFoundException)
            {
            }

            if (myImage != null)
            {
                fHeight1 = myImage.Height;
                fWidth1 = myImage.Width;

                // The logo is shrunk to fit 70 units high and then 70 units wide, keeping its
                // aspect ratio. At scale 1, a 200 × 100 image becomes 140 × 70 after the height
                // step and 70 × 35 after the width step.
                if (fHeight1 > fStatus * 70)
                {
                    fWidth1 = (fStatus * 70 * fWidth1) / fHeight1;
                    fHeight1 = fStatus * 70;
                }

                if (fWidth1 > fResizeNum * 70)
                {
                    fHeight1 = (fResizeNum * 70 * fHeight1) / fWidth1;
                    fWidth1 = fResizeNum * 70;
                }

                // A logo shorter than the band is moved down by half the gap; for example, height
                // 35 gives y = (70 − 35) / 2 = 17.5.
                if (fHeight1 < fResizeNum * 70)
                {
                    y = (fResizeNum * 70 - fHeight1) / 2;
                }

                ev.Graphics.DrawImage(myImage,
                    fStatus * 1,
                    fResizeNum * 1 + y,
                    fWidth1,
                    fHeight1);
            }


            /*
            * Add Page Header
            */
            if (iPageLine != 0)
            {

                // Page count for the corner label is the row count divided by iPageLine, rounded
                // up. For example, 100 rows gives 100 / 47 = 2 with remainder 6, so 3.
                iMaxPage = (ReportDataSet.Tables["Report"].Rows.Count / iPageLine);
                if ((ReportDataSet.Tables["Report"].Rows.Count % iPageLine) > 0)
                {
                    iMaxPage = iMaxPage + 1;
                }
            }
            else
            {
                iMaxPage = 1;
            }

            // iCountPage is a form field, so it keeps counting up across the PrintPage calls of
            // one run.
            iCountPage = iCountPage + 1;
            // The page number is drawn only when the computed page count is more than one.
            if (iMaxPage > 1)
            {
                strTempShow = "หน้า " + iCountPage + " / " + iMaxPage;
                ev.Graphics.DrawString(strTempShow,
                                new Font("AngsanaUPC", 12, FontStyle.Regular),
                                Brushes.Black, new RectangleF(fStatus * 600, fResizeNum * 20, fStatus * 300, fResizeNum * 25), sfRight);

            }

            // The report title is centred over the full 900-unit width.
            strTempShow = "รายงานแสดงข้อมูลการ ลดหนี้, รับคืน [ลูกค้า]";
            ev.Graphics.DrawString(strTempShow,
                new Font("AngsanaUPC", 22, FontStyle.Bold),
                Brushes.Black, new RectangleF(fStatus * 1, fResizeNum * 1, fStatus * 900, fResizeNum * 40), sfCenter);

            // The subtitle shows the search date range, taken from the form's start and end dates.
            strTempShow = "ตั้งแต่วันที่ " + dtSearchStartDate.ToShortDateString() +
                          " ถึง " + dtSearchEndDate.ToShortDateString();

            ev.Graphics.DrawString(strTempShow,
                new Font("AngsanaUPC", 16, FontStyle.Regular),
                Brushes.Black, new RectangleF(fStatus * 1, fResizeNum * 40, fStatus * 900, fResizeNum * 30), sfCenter);

            // The print time is printed without zero padding; for example, 9:05:03 shows as
            // "(9:5:3)".
            strTempShow = "วันที่สั่งพิมพ์ " + dtPrintDate.ToShortDateString() +
                          " (" + dtPrintDate.Hour +
                          ":" + dtPrintDate.Minute +
                          ":" + dtPrintDate.Second + ")";

            ev.Graphics.DrawString(strTempShow,
                new Font("AngsanaUPC", 12, FontStyle.Regular),
                Brushes.Black, new RectangleF(fStatus * 500, fResizeNum * 01, fStatus * 400, fResizeNum * 25), sfRight);

            // A rule at y 70 separates the title block from the column headers.
            ev.Graphics.DrawLine(myPen, fStatus * 1, fResizeNum * 70, fStatus * 900, fResizeNum * 70);

                // First header line, matching LineType 1 rows. Each column starts 5 units after
                // the previous one ends, giving x = 5, 130, 265, 390, 515 and 770; the
                // right-aligned total column runs from 770 to 890.
                X = 5;
                Width = 120;
                strTempShow = "วันที่ (Doc Date)";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHeadBold,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 70, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 130;
                strTempShow = "สาขา";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHeadBold,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 70, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 120;
                strTempShow = "เลขที่ใบลดหนี้";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHeadBold,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 70, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 120;
                strTempShow = "เลขที่ใบขาย";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHeadBold,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 70, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 250;
                strTempShow = "ลูกค้า [ เบอร์โทรศัพท์ ]";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHeadBold,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 70, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 120;
                strTempShow = "จน.เงินลดหนี้ทั้งบิล";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHeadBold,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 70, fStatus * Width, fResizeNum * 25), sfRight);


                /*SECOND LINE OF Header*/
                X = 25;
                // Second header line at y 90, matching LineType 2 rows. It is indented to x = 25,
                // then 150, 275, 580, 685 and 770, so the unit credit price lines up under the
                // document total.
                Width = 120;
                strTempShow = "รหัสสินค้า";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHead,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 90, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 120;
                strTempShow = "Barcode";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHead,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 90, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 300;
                strTempShow = "ชื่อสินค้า";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHead,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 90, fStatus * Width, fResizeNum * 25), sfLeft);

                X = X + Width + 5;
                Width = 100;
                strTempShow = "คืนสินค้า?";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHead,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 90, fStatus * Width, fResizeNum * 25), sfCenter);

                X = X + Width + 5;
                Width = 80;
                strTempShow = "จำนวน";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHead,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 90, fStatus * Width, fResizeNum * 25), sfRight);

                X = X + Width + 5;
                Width = 120;
                strTempShow = "ลดหนี้ต่อหน่วย";
                ev.Graphics.DrawString(strTempShow,
                    fFontColumnHead,
                    Brushes.Black, new RectangleF(fStatus * X, fResizeNum * 90, fStatus * Width, fResizeNum * 25), sfRight);

            // A rule at y 110 marks where report lines begin; line slot n is drawn at y = 110 + n
            // × 20.
            ev.Graphics.DrawLine(myPen, fStatus * 1, fResizeNum * 110, fStatus * 900, fResizeNum * 110);

            // bCanPrint becomes false once the page's last slot is used; the for loop also stops
            // when the table runs out of rows.
            bCanPrint = true;

            /*
            * Print Detail
            */
                for (
                        ;
                        iCountReportRow < ReportDataSet.Tables["Report"].Rows.Count &
                        bCanPrint == true;
                        iCountReportRow++
                    )
                {
                    // The for loop's increment still runs after the last slot sets bCanPrint to
                    // false, so iCountReportRow already points at the next undrawn row when the
                    // page ends. The LineType value is read into iBranchID.
                    iBranchID = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["LineType"]);

                    // Header line: the document's fields, drawn in bold, or in bold strike-out
                    // when Status was 1.
                    if (iBranchID == 1)
                    {
                        dtDocDate = Convert.ToDateTime(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["DocDate"]);
                        strBranchName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["BranchName"]).TrimEnd();
                        strBillNumber = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["BillNumber"]).TrimEnd();
                        strSellBillNumber = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellBillNumber"]).TrimEnd();
                        strCustomerSearch = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Customer"]).TrimEnd();
                        dTotalPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["TotalPrice"]);
                        iCNType = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CNType"]);
                        iStatus = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Status"]);
                        // iStatus is local to this call and is set only by header lines, so the
                        // detail lines after a header use that header's choice. On a page that
                        // begins with detail lines, iStatus stays 0 until a header line is read.
                        if (iStatus == 0)
                        {
                            fFontThisRow = fFontRowNormalBold;
                        }
                        else
                        {
                            fFontThisRow = fFontRowNormalStrikeOutBold;
                        }
                        // The text box for the current slot starts at y = 110 + iCountLine × 20;
                        // for example, iCountLine 3 starts at 170 units.
                        X = 5;
                        Width = 120;
                        strTempShow = dtDocDate.ToLongDateString();
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 130;
                        strTempShow = strBranchName;
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 120;
                        strTempShow = strBillNumber;
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 120;
                        strTempShow = strSellBillNumber;
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 250;
                        strTempShow = strCustomerSearch;
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 120;
                        strTempShow = dTotalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfRight);
                    }
                    else if (iBranchID == 2)
                    {
                        // Detail line of the current document, drawn in the non-bold fonts.
                        iPID = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductID"]);
                        strProductCode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductCode"]).TrimEnd();
                        strBarcode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Barcode"]).TrimEnd();
                        strProductName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();
                        dNumber = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Number"]);
                        dCNPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CNPrice"]);
                        iCNType = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CNType"]);

                        if (iStatus == 0)
                        {
                            fFontThisRow = fFontRowNormal;
                        }
                        else
                        {
                            fFontThisRow = fFontRowNormalStrikeOut;
                        }

                        // A product without a code shows its id instead, for example "ID = 42".
                        X = 25;
                        Width = 120;
                        if (strProductCode != "")
                        {
                            strTempShow = strProductCode;
                        }
                        else
                        {
                            strTempShow = "ID = " + iPID;
                        }
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 120;
                        strTempShow = strBarcode;
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 300;
                        strTempShow = strProductName;
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfLeft);

                        X = X + Width + 5;
                        Width = 100;
                        // CNType 0 marks the line as a return and prints the return label in the
                        // centred column; CNType 1 leaves that column blank.
                        if (iCNType == 0)
                        {
                            strTempShow = "คืนสินค้า";
                        }
                        if (iCNType == 1)
                        {
                            strTempShow = "";
                        }
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfCenter);

                        X = X + Width + 5;
                        Width = 80;
                        strTempShow = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfRight);

                        X = X + Width + 5;
                        Width = 120;
                        strTempShow = dCNPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strTempShow,
                            fFontThisRow,
                            Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iCountLine) * 20), fStatus * Width, fResizeNum * 25), sfRight);
                    }
                    // Slots 0 to iPageLine are filled in turn. After slot iPageLine (47), the
                    // counter goes back to 0 and the page is closed, so each page holds 48 lines.
                    if (iCountLine < iPageLine)
                    {
                        iCountLine = iCountLine + 1;
                    }
                    else
                    {
                        iCountLine = 0;
                        bCanPrint = false;
                    }
                }//END FOR

                // The bottom rule is drawn at the fixed slot below the last possible line, y = 110
                // + 48 × 20 = 1070, whether or not the page is full.
                ev.Graphics.DrawLine(myPen, fStatus * 1, fResizeNum * (110 + (iPageLine + 1) * 20), fStatus * 900, fResizeNum * (110 + (iPageLine + 1) * 20));

                //No More Line Need For Print
                if (iCountReportRow >= ReportDataSet.Tables["Report"].Rows.Count)
                {
                    // All rows have been drawn, so this is the last page, and the grand total
                    // summed in btPrintReport_Click is printed on the line of the bottom rule.
                    ev.HasMorePages = false;

                    // "TOTAL" ends at x 770, where the total column starts, so the label sits just
                    // left of the amount.
                    X = 670;
                    Width = 100;
                    strTempShow = "TOTAL";
                    ev.Graphics.DrawString(strTempShow,
                        fFontRowNormalBold,
                        Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iPageLine + 1) * 20), fStatus * Width, fResizeNum * 25), sfRight);

                    X = 770;
                    Width = 120;
                    strTempShow = this.dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strTempShow,
                        fFontRowNormalBold,
                        Brushes.Black, new RectangleF(fStatus * X, fResizeNum * (110 + (iPageLine + 1) * 20), fStatus * Width, fResizeNum * 25), sfRight);

                    //Clear All
                    iCountReportRow = 0;
                    // The counters go back to 0 so a later run of this document, such as printing
                    // from the preview window, starts again from the first row.
                    iCountPage = 0;
                    iCountLine = 0;
                }
                else
                {
                    //Will Print More Page
                    ev.HasMorePages = true;

                }
        }
        /// <summary>
        /// Saves the grid layout to its file whenever a column is moved, so the column order is
        /// kept the next time the layout is loaded.
        /// </summary>
        private void dtGCNCustomer_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCNCustomerFileName, dtGCNCustomer);
        }

        /// <summary>
        /// Loads the saved layout. If the grid's root table and the CNCustomer data table have
        /// different column counts, the file no longer fits the data: it is deleted, and the
        /// default layout is rebuilt and saved.
        /// </summary>
        private void LoadGridLayoutCNCustomerFromFile()
        {
            myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutCNCustomerFileName, dtGCNCustomer);

            if (dtGCNCustomer.RootTable.Columns.Count != CNCustomerDataSet.Tables["CNCustomer"].Columns.Count)
            {
                // Delete Layout File
                if (File.Exists(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutCNCustomerFileName))
                {
                    File.Delete(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutCNCustomerFileName);
                }

                //ReLoadGrid
                ResetLayoutCNCustomer();
            }
        }

        /// <summary>
        /// Rebuilds the default layout. RetrieveStructure recreates the columns from the bound
        /// data, then the format, caption and hiding helpers run in that order on the new columns.
        /// The columns are sized to their content, and the result overwrites the layout file.
        /// </summary>
        private void ResetLayoutCNCustomer()
        {
            dtGCNCustomer.RetrieveStructure();//Move Data Blank To Grid
            ChangeGridFormatdtGCNCustomer();
            ChangeColumnCaptiondtGCNCustomer();
            HideGridColumndtGCNCustomer();
            dtGCNCustomer.AutoSizeColumns();
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCNCustomerFileName, dtGCNCustomer);
        }

        /// <summary>
        /// The reset item acts only while the grid has focus, the same condition under which the
        /// context menu shows it.
        /// </summary>
        private void cbResetLayoutToDefault_Click(object sender, EventArgs e)
        {
            if (dtGCNCustomer.Focused)
            {
                ResetLayoutCNCustomer();
            }
        }

        /// <summary>
        /// The context menu shows the reset item only while the grid has focus.
        /// </summary>
        private void ctMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!dtGCNCustomer.Focused)
            {
                cbResetLayoutToDefault.Visible = false;
            }
            else
            {
                cbResetLayoutToDefault.Visible = true;
            }
        }

        /// <summary>
        /// Sort changes are saved to the layout file in the same way as column moves.
        /// </summary>
        private void dtGCNCustomer_SortKeysChanged(object sender, System.EventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCNCustomerFileName, dtGCNCustomer);
        }
    }
}
