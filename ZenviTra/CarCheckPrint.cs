/*
 * Prints one car check record as a single page laid out from a stored print form. A caller sets
 * myClass, lID, lBranchNumber, iPaperSize, m_strPrinterName and m_bPrintPreview, then calls Print.
 * Print loads the branch header fields, then the car check row through GetCarCheckData into the
 * public string and date fields. For paper size 4 it also loads the page size and the PrintFormD
 * position rows and hooks PD_PrintPageBlock, which asks GetPositionBlock for each named position
 * and draws the matching field scaled to the printable area. The fields and the PrintFormD data
 * set are shared state, so they must be filled before the page event fires.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Holds both the settings a caller supplies and the values read back from the database. An
    /// instance can be reused, but a field whose column comes back NULL keeps the value from the
    /// previous record.
    /// </summary>
    class CarCheckPrint
    {
        /// <summary>
        /// Supplies the connection string, the font style conversion and the DocNumber drawing
        /// helper; it must be assigned before Print, which uses it on its first line.
        /// </summary>
        public MyClass myClass;
        
        public float m_fFontLevel = 1;
        /// <summary>
        /// Picks the layout in Print; 4 is the block layout that loads the form and attaches the
        /// page handler.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Key of the CarCheck row to print together with lBranchNumber; both must match for a row
        /// to be found.
        /// </summary>
        public long lID = 0;
        /// <summary>
        /// Also selects the Branch row whose name, address, phone, tax code and fax fill the shop
        /// header fields.
        /// </summary>
        public Int64 lBranchNumber = 0;
        public string sShopName = "";
        public string sBranchName = "";
        public string sShopTel = "";
        public string sShopFax = "";
        public string sShopAddress = "";
        public string sShopTaxCode = "";
        public string sLicensePlate = "";
        public string sDocNumber = "";
        public string sMachineNo = "";
        public string sChassisNo = "";
        /// <summary>
        /// Filled from the month and year of ExpireDate and printed as plain numbers, without zero
        /// padding.
        /// </summary>
        public long lExpireMonth = 0;
        public long lExpireYear = 0;
        public string sCustomerName = "";
        public string sAddress = "";
        public string sDistrict = "";
        public string sProvince = "";
        public string sCarType = "";
        /// <summary>
        /// Overwritten from CheckDate only when a record row is found; otherwise the construction
        /// time stays.
        /// </summary>
        public DateTime dtCheckDate = DateTime.Now;
        public DateTime dtExpireDate = DateTime.Now;
        //==============================================
        public StringFormat sfLeft = new StringFormat();
        public StringFormat sfRight = new StringFormat();
        public StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// Form size in the stored form's own units, read from PrintForm; PD_PrintPageBlock divides
        /// the printable area by these plus one to get its scale.
        /// </summary>
        public Int64 m_lPageWidth = 0;
        public Int64 m_lPageHeight = 0;
        public Int64 lPrintFormID = 1;

        /// <summary>
        /// Holds the PrintFormD rows, one per named position, that GetPositionBlock searches; Print
        /// clears and refills it.
        /// </summary>
        public DataSet PrintFormDDataSet = new DataSet();
        public DataSet CarCheckPrintDataSet = new DataSet();

        /// <summary>
        /// Assigned to PrinterSettings.PrinterName before printing or previewing.
        /// </summary>
        public string m_strPrinterName = "";
        /// <summary>
        /// When true, Print shows a maximized preview dialog instead of sending the page straight
        /// to the printer.
        /// </summary>
        public bool m_bPrintPreview = false;

        /// <summary>
        /// Sets alignment on the field formats; the page handler builds its own local copies with
        /// NoClip and uses the field sfLeft only for DocNumber.
        /// </summary>
        public CarCheckPrint()
        {
            //All strings are leftaligned.
            sfLeft.Alignment = StringAlignment.Near;
            //All strings are rightaligned.
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;
        }

        /// <summary>
        /// Runs one query for the record keyed by ID and branch, joining in the car, its type,
        /// customer, district and province, and copies the first row into the fields. Both keys are
        /// written into the query text from their numeric ToString. If no row matches, every field
        /// keeps whatever it held before.
        /// </summary>
        private void GetCarCheckData(long IDIn, long BranchNumberIn)
        {
            SqlConnection PrinterConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand PrinterCommand = PrinterConnection.CreateCommand();
            SqlDataReader PrinterDataReader;
            int iDB = 0;

            PrinterConnection.Open();
            PrinterCommand.CommandText = 
                "SELECT CarCheck.BranchNumber,"
                + "RTRIM(Branch.BranchName) AS 'BranchName',"
                + "CarCheck.ID,"
                + "RTRIM(CarCheck.DocNumber) AS 'DocNumber',"
                + "CarCheck.CheckDate,"
                + "CarCheck.ExpireDate,"
                + "RTRIM(Car.LicensePlate) AS 'LicensePlate',"
                + "RTRIM(Car.MachineNo) AS 'MachineNo',"
                + "RTRIM(Car.ChassisNo) AS 'ChassisNo',"
                + "RTRIM(CarType.Name) AS 'CarTypeName',"
                + "RTRIM(Customer.Name) AS 'CustomerName',"
                + "RTRIM(Car.Address) AS 'Address',"
                + "RTRIM(District.Name) AS 'DistrictName',"
                + "RTRIM(Province.Name) AS 'ProvinceName'"
                + " FROM"
                + " CarCheck"
                + " LEFT OUTER JOIN Branch"
                + " ON CarCheck.BranchNumber = Branch.BranchNumber"
                + " LEFT OUTER JOIN Car"
                + " ON CarCheck.CarID = Car.ID"
                + " LEFT OUTER JOIN CarType"
                + " ON Car.CarTypeID = CarType.ID"
                + " LEFT OUTER JOIN Customer"
                + " ON Car.CustomerID = Customer.CustomerNumber"
                + " LEFT OUTER JOIN District"
                + " ON Car.DistrictID = District.ID"
                + " LEFT OUTER JOIN Province"
                + " ON Car.ProvinceID = Province.ID"
                + " LEFT OUTER JOIN Officer COff"
                + " ON CarCheck.CONumber = COff.OfficerNumber"
                + " LEFT OUTER JOIN Officer UOff"
                + " ON CarCheck.UONumber = UOff.OfficerNumber"
                + " WHERE"
                + " CarCheck.ID = " + IDIn.ToString() + ""
                + " AND CarCheck.BranchNumber = " + BranchNumberIn.ToString();

            PrinterDataReader = PrinterCommand.ExecuteReader();
            // Only the first row is read; the ID plus BranchNumber filter is expected to match at
            // most one.
            if (PrinterDataReader.Read())
            {
                // LicensePlate, CheckDate and ExpireDate are read without the IsDBNull test the
                // other columns get, so they are expected to be non-NULL; a NULL makes the Get
                // call throw.
                iDB = PrinterDataReader.GetOrdinal("LicensePlate");
                sLicensePlate = PrinterDataReader.GetString(iDB).TrimEnd();
                
                iDB = PrinterDataReader.GetOrdinal("DocNumber");
                // Nullable columns are copied only when present; on NULL the field keeps its
                // earlier value rather than becoming an empty string.
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sDocNumber = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("MachineNo");
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sMachineNo = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("ChassisNo");
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sChassisNo = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("CheckDate");
                dtCheckDate = PrinterDataReader.GetDateTime(iDB);

                iDB = PrinterDataReader.GetOrdinal("CustomerName");
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sCustomerName = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("Address");
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sAddress = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("DistrictName");
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sDistrict = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("ProvinceName");
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sProvince = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("CarTypeName");
                if (!PrinterDataReader.IsDBNull(iDB))
                {
                    sCarType = PrinterDataReader.GetString(iDB).TrimEnd();
                }

                iDB = PrinterDataReader.GetOrdinal("ExpireDate");
                dtExpireDate = PrinterDataReader.GetDateTime(iDB);
                // Split out for the separate ExpireMonth and ExpireYear positions; an expiry in
                // March gives lExpireMonth 3.
                lExpireMonth = dtExpireDate.Month;
                lExpireYear = dtExpireDate.Year;
            }
            PrinterDataReader.Close();
            PrinterConnection.Close();
        }

        /// <summary>
        /// Loads header and record data, prepares the document for the chosen paper size, then
        /// previews or prints it and disposes the document.
        /// </summary>
        public void Print()
        {
            SqlConnection PrinterConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand PrinterCommand = PrinterConnection.CreateCommand();
            SqlDataReader PrinterDataReader;

            // StandardPrintController sends pages without the printing-progress dialog that the
            // default controller shows.
            PrintController printController = new StandardPrintController();
            PrintDocument PD = new PrintDocument();
            PrinterConnection.Open();
            PrinterCommand.CommandText = "SELECT Name,BranchName,Address,Tel,TaxCode,Fax FROM Branch WHERE BranchNumber = " + lBranchNumber.ToString();
            PrinterDataReader = PrinterCommand.ExecuteReader();
            // If several Branch rows match, the last one read wins; every column is read with
            // GetString and no null test, so a NULL column throws here.
            while (PrinterDataReader.Read())
            {
                sShopName = PrinterDataReader.GetString(0).TrimEnd();
                sBranchName = PrinterDataReader.GetString(1).TrimEnd();
                sShopAddress = PrinterDataReader.GetString(2).TrimEnd();
                sShopTel = PrinterDataReader.GetString(3).TrimEnd();
                sShopTaxCode = PrinterDataReader.GetString(4).TrimEnd();
                sShopFax = PrinterDataReader.GetString(5).TrimEnd();
            }
            PrinterDataReader.Close();
            PrinterConnection.Close();

            PD.PrinterSettings.PrinterName = m_strPrinterName;
            PD.PrintController = printController;

            // Runs after the branch reader and connection are closed, because it opens a
            // connection of its own.
            GetCarCheckData(lID, lBranchNumber);

            if(iPaperSize == 2)
            {

            }
            else if (iPaperSize == 3)
            {
            }
            else if (iPaperSize == 4)  // Block
            {
                // Reopens the same connection object closed above; PrinterCommand is still bound
                // to it, so only its text changes.
                PrinterConnection.Open();
                //===================Print Form===================
                PrinterCommand.CommandText = "SELECT PageWidth,PageHeight FROM PrintForm WHERE FormType = 7 AND ID = 1";
                PrinterDataReader = PrinterCommand.ExecuteReader();
                // Reset to 0 so that, when no form row exists, the scale in PD_PrintPageBlock
                // becomes the printable size divided by 1 rather than a size left from an earlier
                // call.
                m_lPageWidth = 0;
                m_lPageHeight = 0;
                while (PrinterDataReader.Read())
                {
                    m_lPageWidth = PrinterDataReader.GetInt32(0);
                    m_lPageHeight = PrinterDataReader.GetInt32(1);
                }
                PrinterDataReader.Close();
                PrinterCommand.CommandText = "SELECT * FROM PrintFormD WHERE FormType = 7 AND ID = 1";
                SqlDataAdapter PrinterDataAdapter = new SqlDataAdapter();
                PrinterDataAdapter.SelectCommand = PrinterCommand;
                // Cleared first so that repeated calls do not pile rows from earlier fills into
                // the PrintFormD table.
                PrintFormDDataSet.Clear();
                PrinterDataAdapter.Fill(PrintFormDDataSet, "PrintFormD");
                PrinterDataAdapter.Dispose();
                PrinterConnection.Close();
                //================================================
                PD.PrintPage += new PrintPageEventHandler(PD_PrintPageBlock);
            }

            // Any exception from previewing or printing is shown to the user as a warning and not
            // rethrown, so Print returns normally either way.
            try
            {
                if (m_bPrintPreview)
                {
                    PrintPreviewDialog oPrintPreview = new PrintPreviewDialog();
                    oPrintPreview.Document = PD;
                    oPrintPreview.WindowState = FormWindowState.Maximized;
                    oPrintPreview.ShowDialog();
                }
                else
                {
                    PD.Print();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (PD != null)
            {
                // Dispose runs only after the preview dialog closes or Print returns, since both
                // block until the page has been rendered.
                PD.Dispose();
                PD = null;
            }
        }//Eof Print

        #region PrintBlock
        /// <summary>
        /// Looks up the PrintFormD row whose PosName matches and returns its box, line values,
        /// visibility flag and a font built from its stored name, size, style and effect. When no
        /// row matches, the box stays at zero and ShowOrHide stays 1, so the caller draws nothing
        /// for that position.
        /// </summary>
        private void GetPositionBlock(string PosName, out int PosX, out int PosY, out int PosWidth, out int PosHeight, out int GapHeight, out int MaxLine, out Font FontOut, out int ShowOrHide)
        {
            DataRow[] DataRowArray = null;
            
            //Default font values
            string Name = "";
            int Size = 0;
            long StyleValue = 1;
            long EffectValue = 0;
            FontStyle Style = FontStyle.Regular;

            PosX = 0;
            PosY = 0;
            PosWidth = 0;
            PosHeight = 0;
            GapHeight = 0;
            MaxLine = 0;
            ShowOrHide = 1;

            // Find specific Row which has PosName
            DataRowArray = PrintFormDDataSet.Tables["PrintFormD"].Select("PosName = '" + PosName + "'");
            if (DataRowArray.Length > 0)
            {
                PosX = System.Convert.ToInt32(DataRowArray[0]["PosX"]);
                PosY = System.Convert.ToInt32(DataRowArray[0]["PosY"]);
                PosWidth = System.Convert.ToInt32(DataRowArray[0]["PosWidth"]);
                PosHeight = System.Convert.ToInt32(DataRowArray[0]["PosHeight"]);
                GapHeight = System.Convert.ToInt32(DataRowArray[0]["GapHeight"]);
                MaxLine = System.Convert.ToInt32(DataRowArray[0]["MaxLine"]);
                Name = System.Convert.ToString(DataRowArray[0]["FontName"]).TrimEnd();
                Size = System.Convert.ToInt32(DataRowArray[0]["FontSize"]);
                StyleValue = System.Convert.ToInt32(DataRowArray[0]["FontStyleValue"]);
                EffectValue = System.Convert.ToInt32(DataRowArray[0]["FontEffectValue"]);
                ShowOrHide = System.Convert.ToInt32(DataRowArray[0]["ShowOrHide"]);
                // The separate stored style and effect values are merged into one FontStyle by
                // myClass.
                Style = myClass.GetFontStyleFromFontStyleAndEffectValue(StyleValue, EffectValue);
            }

            // If a Font cannot be built from the stored name, the same size and style are tried
            // again with Microsoft Sans Serif.
            try
            {
                FontOut = new Font(Name, Size, Style);
            }
            catch
            {
                FontOut = new Font("Microsoft Sans Serif", Size, Style);
            }
        }

        /// <summary>
        /// Draws each named position of the block layout on one page. Every position follows the
        /// same pattern: fetch the box and font, pick the text from the fields, and draw it left
        /// aligned when the position is shown. Positions not present in PrintFormD are skipped
        /// through the default ShowOrHide of 1.
        /// </summary>
        private void PD_PrintPageBlock(object sender, PrintPageEventArgs ev)
        {
            float WidthFactor;
            float HeightFactor;
            string Text = "";
            int PosX = 0;
            int PosY = 0;
            int PosWidth = 0;
            int PosHeight = 0;
            int GapHeight = 0;
            int MaxLine = 0;
            int ShowOrHide = 0;
            Font PrintFont = null;
            DateTime dtPrint = DateTime.Now;
            // These local formats use NoClip, so text may run past its layout box instead of being
            // cut off; they hide the fields of the same name inside this method.
            StringFormat sfLeft = new StringFormat();
            StringFormat sfRight = new StringFormat();
            StringFormat sfCenter = new StringFormat();

            //set StringFormat left
            sfLeft.Alignment = StringAlignment.Near;
            sfLeft.FormatFlags = StringFormatFlags.NoClip;
            //set StringFormat right
            sfRight.Alignment = StringAlignment.Far;
            sfRight.FormatFlags = StringFormatFlags.NoClip;
            //set StringFormat center
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.FormatFlags = StringFormatFlags.NoClip;

            // Maps form units to the printable area. With a clip width of 800 and a PageWidth of
            // 399 the factor is 800 / 400 = 2, so PosX 50 lands at 100 and PosWidth 120 becomes
            // 240. The plus one keeps the division defined when the size is 0.
            WidthFactor = (float)ev.Graphics.VisibleClipBounds.Width / (m_lPageWidth + 1);
            HeightFactor = (float)ev.Graphics.VisibleClipBounds.Height / (m_lPageHeight + 1);

            //===================================
            GetPositionBlock("DocNumber", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sDocNumber;
            // A ShowOrHide of 0 means the position is printed; any other value hides it.
            if (ShowOrHide == 0)
            {
                RectangleF LayoutRectangle = new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight);
                // Uses this.sfLeft, the field without NoClip, and draws through
                // myClass.myDrawString rather than Graphics.DrawString like the other positions.
                myClass.myDrawString(ev.Graphics, LayoutRectangle, Text, PrintFont, this.sfLeft, 1);
            }

            GetPositionBlock("LicensePlate", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sLicensePlate;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("MachineNo", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sMachineNo;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("ChassisNo", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sChassisNo;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }
            //============================================

            GetPositionBlock("CheckDateCopy", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            // The #00 format pads single digits, so day 5 of month 7 becomes 05/07, followed by
            // the four-digit year.
            Text = dtCheckDate.Day.ToString("#00") + "/" + dtCheckDate.Month.ToString("#00") + "/" + dtCheckDate.Year.ToString("#0000");
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("ExpireMonth", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            // Printed as a bare number, so month 3 appears as 3, unlike the padded months in the
            // full dates.
            Text = lExpireMonth.ToString();
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("ExpireYear", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = lExpireYear.ToString();
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("CustomerName", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sCustomerName;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("Address", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sAddress;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("District", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sDistrict;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("Province", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sProvince;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("CarType", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sCarType;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            // The plate is drawn again at a second named position with its own box and font, as
            // the check date is at CheckDateCopy.
            GetPositionBlock("LicensePlateCopy", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = sLicensePlate;
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("CheckDate", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            Text = dtCheckDate.Day.ToString("#00") + "/" + dtCheckDate.Month.ToString("#00") + "/" + dtCheckDate.Year.ToString("#0000");
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            GetPositionBlock("ExpireDate", out PosX, out PosY, out PosWidth, out PosHeight, out GapHeight, out MaxLine, out PrintFont, out ShowOrHide);
            // Uses the full expiry date, built the same way as the check date, independent of the
            // month and year drawn above.
            Text = dtExpireDate.Day.ToString("#00") + "/" + dtExpireDate.Month.ToString("#00") + "/" + dtExpireDate.Year.ToString("#0000");
            if (ShowOrHide == 0)
            {
                ev.Graphics.DrawString(Text, PrintFont, Brushes.Black, new RectangleF(WidthFactor * PosX, HeightFactor * PosY, WidthFactor * PosWidth, HeightFactor * PosHeight), sfLeft);
            }

            // The whole layout fits on one page, so no further PrintPage calls are requested.
            ev.HasMorePages = false;
        }
        #endregion
    }//Eof. Class
}//Eof. NameSpace
