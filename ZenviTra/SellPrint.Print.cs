/*
 * Prepares and sends the printout of one sale. InitPrintDataSet builds the empty schema of the
 * Print table that holds product lines. GetCustomerData copies the sale's customer into fields,
 * and two text files add comment and footer lines. Print reads the print settings, the language
 * sets, the column widths and the currency rate, then attaches one page handler chosen by print
 * type and paper size. It then prints or previews, and disposes the document and the signature
 * images. GetPositionBlock reads the PrintFormD rows that Print loads for block printing, so those
 * rows must be loaded before any lookup.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// Creates a table named Print inside PrintDataSet and gives it its 22 columns. Call it
        /// only once for a given PrintDataSet, because adding a second table with the same name
        /// throws.
        /// </summary>
        private void InitPrintDataSet()
        {
            // The table is created with no rows; only its columns are defined here.
            System.Data.DataTable PrintTable = new System.Data.DataTable("Print");
            System.Data.DataColumn PrintColumn;

            // The table is added to the DataSet before its columns, so it can be reached through
            // PrintDataSet.Tables["Print"] from here on.
            PrintDataSet.Tables.Add(PrintTable);

            PrintColumn = new System.Data.DataColumn();
            // Each type is looked up from its full name. The column order set here is the order of
            // the table's columns.
            PrintColumn.DataType = System.Type.GetType("System.Int32");
            PrintColumn.ColumnName = "LineType";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Item";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "ProductCode";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Barcode";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "ProductName";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "ProductColorName";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "ProductSizeName";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Number";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "LUnit";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            // Only LineType, NumSPerLUnit and VatStatus are typed values. Every other column is a
            // string, so numbers such as prices and weights must be stored as text that is already
            // formatted.
            PrintColumn.DataType = System.Type.GetType("System.Decimal");
            PrintColumn.ColumnName = "NumSPerLUnit";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "PriceBD";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Discount";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Price";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "SumPrice";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Location";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Comment";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Dimension";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "Weight";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "SumWeight";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "GrossWeight";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            PrintColumn.DataType = System.Type.GetType("System.String");
            PrintColumn.ColumnName = "SumGrossWeight";
            PrintTable.Columns.Add(PrintColumn);

            PrintColumn = new System.Data.DataColumn();
            // VatStatus is the last column added, and it is the only Boolean column.
            PrintColumn.DataType = System.Type.GetType("System.Boolean");
            PrintColumn.ColumnName = "VatStatus";
            PrintTable.Columns.Add(PrintColumn);
        }

        /// <summary>
        /// Copies the customer of the sale with the given sell and branch numbers into the
        /// sCustomer fields, lCustomerNumber and dCustomerPoint. If no row matches, none of those
        /// fields is changed, so they keep their earlier values.
        /// </summary>
        private void GetCustomerData(long SellNumberIn, long BranchNumberIn)
        {
            SqlConnection myCon = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCmd = myCon.CreateCommand();
            SqlDataReader myReader;
            int iOrdinal = 0;

            myCon.Open();

            // The WHERE clause tests Sell columns, so only a customer joined to that exact sale
            // and branch comes back.
            myCmd.CommandText = "SELECT Customer.CustomerNumber,Customer.CustomerCode,RTRIM(Customer.Name) AS 'Name',RTRIM(Customer.RDBranchName) AS 'RDBranchName',RTRIM(Customer.ContactName) AS 'ContactName',RTRIM(Customer.Address) AS 'Address',RTRIM(Customer.Tel) AS 'Tel',RTRIM(Customer.Mobile) AS 'Mobile',RTRIM(Customer.Fax) AS 'Fax',RTRIM(Customer.TaxCode) AS 'TaxCode',RTRIM(Customer.StreetAddress) AS 'StreetAddress',RTRIM(Customer.SubDistrict) AS 'SubDistrict',RTRIM(Customer.District) AS 'District',RTRIM(Customer.Province) AS 'Province',RTRIM(Customer.Country) AS 'Country',RTRIM(Customer.ZipCode) AS 'ZipCode',Customer.Point FROM Customer "
                + "LEFT OUTER JOIN Sell ON Sell.CustomerNumber = Customer.CustomerNumber "
                + "WHERE Sell.SellNumber = " + SellNumberIn.ToString()
                + " AND Sell.BranchNumber = " + BranchNumberIn.ToString();
            myReader = myCmd.ExecuteReader();

            // Only the first row is read. Any further rows are ignored.
            if (myReader.Read() == true)
            {
                iOrdinal = myReader.GetOrdinal("CustomerNumber");
                // CustomerNumber is read with no null check, so the column must be a non-null int.
                lCustomerNumber = myReader.GetInt32(iOrdinal);

                iOrdinal = myReader.GetOrdinal("CustomerCode");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    // Each optional text column becomes an empty string when it is NULL, so later
                    // code never sees null in these fields.
                    sCustomerCode = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerCode = "";
                }

                iOrdinal = myReader.GetOrdinal("Name");
                // Name has no DBNull check. A NULL name makes GetString throw.
                sCustomerName = myReader.GetString(iOrdinal).TrimEnd();

                iOrdinal = myReader.GetOrdinal("RDBranchName");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerRDBranchName = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerRDBranchName = "";
                }

                iOrdinal = myReader.GetOrdinal("ContactName");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerContactName = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerContactName = "";
                }

                iOrdinal = myReader.GetOrdinal("Address");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerAddress = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerAddress = "";
                }

                iOrdinal = myReader.GetOrdinal("Tel");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerTel = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerTel = "";
                }

                iOrdinal = myReader.GetOrdinal("Mobile");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerMobile = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerMobile = "";
                }

                iOrdinal = myReader.GetOrdinal("Fax");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerFax = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerFax = "";
                }

                iOrdinal = myReader.GetOrdinal("TaxCode");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerTaxCode = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerTaxCode = "";
                }

                iOrdinal = myReader.GetOrdinal("StreetAddress");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerStreetAddress = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerStreetAddress = "";
                }

                iOrdinal = myReader.GetOrdinal("SubDistrict");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerSubDistrict = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerSubDistrict = "";
                }

                iOrdinal = myReader.GetOrdinal("District");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerDistrict = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerDistrict = "";
                }

                iOrdinal = myReader.GetOrdinal("Province");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerProvince = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerProvince = "";
                }

                iOrdinal = myReader.GetOrdinal("Country");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerCountry = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerCountry = "";
                }

                iOrdinal = myReader.GetOrdinal("ZipCode");
                if (myReader.IsDBNull(iOrdinal) == false)
                {
                    sCustomerZipCode = myReader.GetString(iOrdinal).TrimEnd();
                }
                else
                {
                    sCustomerZipCode = "";
                }

                iOrdinal = myReader.GetOrdinal("Point");
                // Point is read as a decimal with no null check.
                dCustomerPoint = myReader.GetDecimal(iOrdinal);
            }

            // The reader is closed before the connection that it uses is closed.
            myReader.Close();

            myCon.Close();
        }

        /// <summary>
        /// Loads up to two comment lines from sellcomment.txt into sCommentLine1 and sCommentLine2.
        /// A line that the file lacks leaves that field unchanged.
        /// </summary>
        private void ReadSellCommentFile()
        {
            System.IO.StreamReader myFile = null;
            string sLine = "";
            bool bIsReadSuccess = false;

            try
            {
                // The relative path is resolved against the current working directory. The text is
                // decoded as UTF-16 little-endian.
                myFile = new StreamReader(System.IO.File.OpenRead("sellcomment.txt"),
                    Encoding.Unicode);
                myFile.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                if (!myFile.EndOfStream)
                {
                    sLine = myFile.ReadLine();
                    // Trailing spaces are trimmed. Leading spaces are kept.
                    sCommentLine1 = sLine.TrimEnd();
                }
                if (!myFile.EndOfStream)
                {
                    sLine = myFile.ReadLine();
                    sCommentLine2 = sLine.TrimEnd();
                }

                // The flag is set only after both reads finish. If opening the file throws, for
                // example because it is missing, the empty catch skips printing any message.
                bIsReadSuccess = true;
            }
            catch
            { }

            // Close is called only on success, because myFile is still null when the open itself
            // failed.
            if (bIsReadSuccess == true)
            {
                myFile.Close();
            }
        }

        /// <summary>
        /// Fills sRequisitionPageFooterWidth3 with one file line per array slot, for as many lines
        /// as the array has slots. Lines beyond the array length are ignored.
        /// </summary>
        private void ReadRequisitionPageFooterWidth3()
        {
            System.IO.StreamReader myFile = null;
            string sLine = "";
            bool bIsReadSuccess = false;

            // The array is blanked first, so slots the file does not reach are empty strings. With
            // no file, every slot is empty. Example: with a 3-slot array and a 1-line file, slots
            // 1 and 2 stay "".
            for (int i = 0; i < sRequisitionPageFooterWidth3.Length; i++)
            {
                sRequisitionPageFooterWidth3[i] = "";
            }

            try
            {
                // The file is read as UTF-16 little-endian from the current working directory,
                // like sellcomment.txt.
                myFile = new StreamReader(System.IO.File.OpenRead("sellrequisitionpagefooterwidth3.txt"),
                    Encoding.Unicode);
                myFile.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                for (int iLine = 0; iLine < sRequisitionPageFooterWidth3.Length; iLine++)
                {
                    if (!myFile.EndOfStream)
                    {
                        sLine = myFile.ReadLine();
                        sRequisitionPageFooterWidth3[iLine] = sLine.TrimEnd();
                    }
                }

                // Reached only when no exception was thrown. Any failure is swallowed and leaves
                // the slots that were already set.
                bIsReadSuccess = true;
            }
            catch
            { }

            if (bIsReadSuccess == true)
            {
                myFile.Close();
            }
        }

        /// <summary>
        /// Looks up one layout block by name in the loaded PrintFormD rows, and only the first
        /// match is used. When no row matches, every size is 0, the font is AngsanaUPC at size 1
        /// (a Font of size 0 throws), and ShowOrHide is 1. Callers must cope with a zero-size block.
        /// </summary>
        private void GetPositionBlock(string PosName, out int PosX, out int PosY, out int PosWidth, out int PosHeight, out int GapHeight, out int MaxLine, out string FontName, out int FontSize, out int ShowOrHide)
        {
            // Holds the rows whose PosName matches. Only element 0 is used.
            System.Data.DataRow[] PrintFormDDataRow = null;

            PosX = 0;
            PosY = 0;
            PosWidth = 0;
            PosHeight = 0;
            GapHeight = 0;
            MaxLine = 0;
            FontName = "AngsanaUPC";
            FontSize = 1;
            ShowOrHide = 1;

            // Uses the table that Print fills for print type 5. The name is placed inside single
            // quotes in a DataTable filter expression.
            PrintFormDDataRow = PrintFormDDataSet.Tables["PrintFormD"].Select("PosName = '" + PosName + "'");
            if (PrintFormDDataRow.Length != 0)
            {
                // Each layout value is converted to int, so numeric columns of any width work
                // here.
                PosX = Convert.ToInt32(PrintFormDDataRow[0]["PosX"]);
                PosY = Convert.ToInt32(PrintFormDDataRow[0]["PosY"]);
                PosWidth = Convert.ToInt32(PrintFormDDataRow[0]["PosWidth"]);
                PosHeight = Convert.ToInt32(PrintFormDDataRow[0]["PosHeight"]);
                GapHeight = Convert.ToInt32(PrintFormDDataRow[0]["GapHeight"]);
                MaxLine = Convert.ToInt32(PrintFormDDataRow[0]["MaxLine"]);
                // Trailing spaces are trimmed from the font name.
                FontName = Convert.ToString(PrintFormDDataRow[0]["FontName"]).TrimEnd();
                FontSize = Convert.ToInt32(PrintFormDDataRow[0]["FontSize"]);
                ShowOrHide = Convert.ToInt32(PrintFormDDataRow[0]["ShowOrHide"]);
            }
        }
        
        /// <summary>
        /// Prints the sale at index iCountSell of lSellNumberArray and lBranchNumberArray to
        /// m_strPrinterName. Any exception from printing or from the preview is shown in a message
        /// box instead of being thrown.
        /// </summary>
        public void Print()
        {
            SqlConnection myCon = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCmd = myCon.CreateCommand();
            System.Data.DataRow[] CurrencyDataRow = null;
            // ตัวแปรเก็บข้อมูล Printer
            System.Drawing.Printing.StandardPrintController sController = new System.Drawing.Printing.StandardPrintController();
            PrintDocument pd = new PrintDocument();
            long lPropertyNumeric = 0;
            decimal dPropertyDecimal = 0;
            string sPropertyText = "";
            
            // print product set in product format
            if (myClass.GetDefaultProperty("OTHER006", out lPropertyNumeric, out dPropertyDecimal, out sPropertyText))
            {
                // If GetDefaultProperty returns false, iPrintNumberInProductSetType keeps its
                // current value. The same holds for iPrintProductNameType below.
                iPrintNumberInProductSetType = (int)lPropertyNumeric;
            }

            // print product name
            if (myClass.GetDefaultProperty("SELL059", out lPropertyNumeric, out dPropertyDecimal, out sPropertyText))
            {
                iPrintProductNameType = (int)lPropertyNumeric;
            }

            // Initial language
            myClass.InitLangDataSet(LangPageSmallWidth3DataSet);
            // Each language set is initialised, then given its defaults with a set number (1 for
            // the small width-3 page, 2 for the normal page), and then loaded from its own file,
            // in that order.
            LoadDefaultLang(1, LangPageSmallWidth3DataSet);
            myClass.LoadLangDataSetFromFile(LangPageSmallWidth3DataSet, m_strLangPageSmallWidth3FileName);

            myClass.InitLangDataSet(LangPageNormalDataSet);
            LoadDefaultLang(2, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            if (myClass.bCanUseProductColorAndSize == true)
            {
                // Color and size columns take their width from the name column. Example: a name
                // width of 40 with color 10 and size 8 gives 22. A name width of 15 gives -3,
                // which becomes 1. A result of exactly 0 is kept.
                m_iColumnNameWidth = m_iColumnNameWidth - (m_iColumnProductColorWidth + m_iColumnProductSizeWidth);
                if (m_iColumnNameWidth < 0)
                {
                    m_iColumnNameWidth = 1;
                }
                m_bShowProductColor = true;
                m_bShowProductSize = true;
            }

            // กำหนดความกว้างของแต่ละ column ใน product details
            ReadColumnDatFile();

            // Load signature
            ReadSignatures();

            // The sale to print is chosen by iCountSell. Both numbers are set before GetSellData
            // runs.
            lBranchNumber = lBranchNumberArray[iCountSell];
            lSellNumber = lSellNumberArray[iCountSell];

            pd.PrinterSettings.PrinterName = m_strPrinterName;
            // StandardPrintController is set as the controller used to drive printing for this
            // document.
            pd.PrintController = sController;
            GetSellData();
            
            // Copies the page flags into the bLongPage flags after GetSellData has run.
            bLongPageA = bPageA;
            bLongPageB = bPageB;
            bLongPageD = bPageD;
            bLongPageE = bPageE;
            bLongPageF = bPageF;
            bLongPageG = bPageG;

            // Get ExchangeRateSell from Currency
            if (bPrintOtherCurrencyTotalPrice == true || myClass.m_lSellPrintCurrencyID > 1)
            {
                // The currency table is loaded when a second-currency total is printed or when a
                // currency other than ID 0 or 1 is chosen. Only rows with a NULL Status are
                // loaded.
                myCon.Open();
                myCmd.CommandText = "SELECT Currency.ID,RTRIM(Currency.Name) AS 'Name',Currency.ExchangeRateSell"
                        + " FROM Currency "
                        + " WHERE Currency.Status IS NULL "
                        + " ORDER BY Currency.ID ASC";
                SqlDataAdapter currencyAdapter = new SqlDataAdapter();
                currencyAdapter.SelectCommand = myCmd;
                // Cleared first so rows left from an earlier call are not mixed with the new fill.
                CurrencyDataSet.Clear();
                currencyAdapter.Fill(CurrencyDataSet, "Currency");
                currencyAdapter.Dispose();
                myCon.Close();

                if (myClass.m_lSellPrintCurrencyID > 1)
                {
                    // If the chosen ID is not among the loaded rows, m_dExchangeRate keeps its
                    // previous value.
                    CurrencyDataRow = CurrencyDataSet.Tables["Currency"].Select("ID = " + myClass.m_lSellPrintCurrencyID.ToString());
                    if (CurrencyDataRow.Length != 0)
                    {
                        m_dExchangeRate = Convert.ToDecimal(CurrencyDataRow[0]["ExchangeRateSell"]);
                        // A stored rate of 0 is replaced by 1, so the rate used is never 0.
                        if (m_dExchangeRate == 0)
                        {
                            m_dExchangeRate = 1;
                        }
                    }
                }
            }

            // พิมพ์หน้าใบส่งของ (Requisition) มี pagination
            if (iPrintType <= 4 || iPrintType == 7 || iPrintType == 8 || iPrintType == 9)
            {
                if (iPaperSize == 1)
                {
                    pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPageSmallWidth3);
                }
                else if (iPaperSize == 2)
                {
                    pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x55);
                }
                else if (iPaperSize == 3)
                {
                    pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
                }
            }
            // พิมพ์หน้าใบส่งของแบบ block
            else if (iPrintType == 5)
            {
                // อ่าน Page header/footer templates ของฟอร์แม็ท
                myCon.Open();
                // Reads the page size of the chosen form. If there are several rows the last one
                // wins, and if there are none both sizes stay 0.
                myCmd.CommandText = "SELECT PageWidth,PageHeight FROM PrintForm WHERE FormType = 1 AND ID = "
                    + lPrintFormID.ToString();
                System.Data.SqlClient.SqlDataReader myReader = myCmd.ExecuteReader();
                m_lPageWidth = 0;
                m_lPageHeight = 0;
                while (myReader.Read() == true)
                {
                    m_lPageWidth = myReader.GetInt32(0);
                    m_lPageHeight = myReader.GetInt32(1);
                }
                myReader.Close();

                // Loads every layout row of the form so that GetPositionBlock can look up blocks
                // by PosName while pages are drawn.
                myCmd.CommandText = "SELECT * FROM PrintFormD WHERE FormType = 1 AND ID = "
                    + lPrintFormID.ToString();
                System.Data.SqlClient.SqlDataAdapter printFormDAdapter = new System.Data.SqlClient.SqlDataAdapter();
                printFormDAdapter.SelectCommand = myCmd;
                // Cleared first so rows from an earlier form do not stay in the table and match a
                // later lookup.
                PrintFormDDataSet.Clear();
                printFormDAdapter.Fill(PrintFormDDataSet, "PrintFormD");
                printFormDAdapter.Dispose();
                myCon.Close();

                pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPageBlock);
            }
            // พิมพ์หน้าใบส่งของแบบ Long
            else if (iPrintType == 6)
            {
                // Print types 5 and 6 each have their own handler. A type outside all listed
                // values attaches no PrintPage handler.
                pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPageLong);
            }

            try
            {
                
                // The preview window is shown maximised and modal. This call returns only after
                // the user closes it, and pages are drawn through the same attached handler.
                if (m_bPrintPreview)
                {
                    PrintPreviewDialog pdlg = new PrintPreviewDialog();
                    pdlg.Document = pd;
                    pdlg.WindowState = FormWindowState.Maximized;
                    pdlg.ShowDialog();
                }
                else
                {
                    pd.Print();
                }
            }
            catch (Exception myException)
            {
                // Errors are shown to the user, and the cleanup below still runs.
                MessageBox.Show(myException.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (pd != null)
            {
                // The document is disposed whether printing succeeded or failed.
                pd.Dispose();
                pd = null;
            }

            if (m_imgSender != null)
            {
                // Each of the four signature images is disposed only when its field is set. The
                // fields are not set to null afterwards.
                m_imgSender.Dispose();
            }
            if (m_imgMoneyReceive != null)
            {
                m_imgMoneyReceive.Dispose();
            }
            if (m_imgApprover != null)
            {
                m_imgApprover.Dispose();
            }
            if (m_imgAuthorized != null)
            {
                m_imgAuthorized.Dispose();
            }
        }
    }
}
