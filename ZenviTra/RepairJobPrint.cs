/*
 * Builds and prints the repair job slip for one job. Print first copies the branch and job row
 * from the database into private fields (GetRepairJobData), reads up to eight condition lines from
 * rpjcomment.txt, and builds the label texts and fonts: an empty set, then the defaults of
 * LoadDefaultLang, then the language file. It then attaches one page handler chosen by iPaperSize.
 * PD_PrintPageNormal draws a fixed grid with labels from LangPageNormalDataSet, and
 * PD_PrintPageBlock places each field where its PrintFormD row says. The page handlers read only
 * what Print has loaded, so myClass, lID, lBranchNumber, the printer and the options must be set
 * before calling Print.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Prints the repair job slip for the customer: iPaperSize 2 = 9 x 5.5 inch, 3 = 9 x 11 inch
    /// (both with the texts of m_strLangPageNormalFileName and the conditions of rpjcomment.txt),
    /// 4 = the user's own layout (PrintForm type 5).
    /// </summary>
    class RepairJobPrint
    {
        /// <summary>
        /// Must be set before Print: the connection string, the language data set helpers, the font
        /// helpers and the text drawing all go through it.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Passed to every GetObjectFromLangDataSet call of the normal layout; the block layout
        /// takes its font sizes from PrintFormD and ignores it.
        /// </summary>
        public float m_fFontLevel = 1;
        /// <summary>
        /// 2 selects the 551-unit-high grid, 3 the 1101-unit one, 4 the block layout; any other
        /// value attaches no page handler.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// In the normal layout false drops the Comment row and the rows below move up 25 units; in
        /// the block layout the field is drawn as an empty string. bPrintDateFinishEstimate works
        /// the same way for its row.
        /// </summary>
        public bool bPrintComment = false;
        public bool bPrintDateFinishEstimate = false;
        /// <summary>
        /// Together with lBranchNumber selects the RepairJob row; lBranchNumber also prefixes the
        /// printed bill number, e.g. branch 3 and bill "00125" print as "3-00125".
        /// </summary>
        public long lID = 0;
        public long lBranchNumber = 0;
        /// <summary>
        /// Assigned to PrinterSettings.PrinterName before the job is run, for both printing and
        /// preview.
        /// </summary>
        public string m_strPrinterName = "";
        public bool m_bPrintPreview = false;
        public string m_strLangPageNormalFileName = "RepairJobPrintPageNormal.dat";

        /// <summary>
        /// Rebuilt on every Print call, so labels reflect the file as it is at that moment.
        /// </summary>
        public DataSet LangPageNormalDataSet = new DataSet();
        /// <summary>
        /// Cleared and refilled by Print only when iPaperSize is 4.
        /// </summary>
        public DataSet PrintFormDDataSet = new DataSet();
        /// <summary>
        /// Layout units of PrintForm type 5. Print resets them to 0 before its query, so when no
        /// row is found the block layout divides by 1.
        /// </summary>
        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;

        /// <summary>
        /// These fields are overwritten only when the matching query returns a row; otherwise they
        /// keep their initial values, or those of an earlier Print on this object.
        /// </summary>
        private string sShopName = "";
        private string sBranchName = "";
        private string sShopAddress = "";
        private string sShopTel = "";
        private string sShopFax = "";
        private string sBillNumber = "";
        private DateTime dtDateStart = DateTime.Now;
        private DateTime dtDateFinishEstimate = DateTime.Now;
        private string sCustomerName = "";
        private string sCustomerAddress = "";
        private string sCustomerTel = "";
        private string sProductDetail = "";
        private string sGroupName = "";
        private string sBrandName = "";
        private string sModel = "";
        private string sSN = "";
        private string sAccessory = "";
        private string sSymptom = "";
        private string sFixDetail = "";
        private decimal dCostRepair = 0;
        private string sOfficerName = "";
        private string sComment = "";
        /// <summary>
        /// Eight entries: the most lines read from the file and the most the 9 x 11 page prints.
        /// </summary>
        private string[] sConditionLines = new string[8];

        /// <summary>
        /// Created once; the constructor sets their alignment and every draw call reuses them.
        /// </summary>
        private StringFormat sfLeft = new StringFormat();
        private StringFormat sfRight = new StringFormat();
        private StringFormat sfCenter = new StringFormat();

        public RepairJobPrint()
        {
            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;
        }

        /// <summary>
        /// Default texts of the slip. Only the normal page (ObjectType 2) has texts; both paper
        /// sizes use them.
        /// </summary>
        public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
        {
            // Any other ObjectType leaves DataSetIn unchanged. Print calls this after
            // InitLangDataSet and before LoadLangDataSetFromFile. The notes match the page code:
            // the ShopName, ShopAddress and ConditionDetail texts are never drawn (the database
            // values and file lines are), and the fax part is drawn with the ShopTel font.
            if (ObjectType == 2)
            {
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบรับงานซ่อม", "AngsanaUPC", 20, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 20, 1, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BranchName", "สาขา", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 14, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 14, 3, "Font has no effect (Use ShopTel Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber", "เลขที่ใบรับซ่อม", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateStart", "วันที่รับซ่อม", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerName", "ชื่อลูกค้า", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerAddress", "ที่อยู่", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTel", "Tel", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductDetail", "ข้อมูลสินค้าที่รับซ่อม", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "GroupName", "กลุ่ม/ประเภท", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BrandName", "ยี่ห้อ", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Model", "รุ่น", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SN", "Serial Number", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Accessory", "อุปกรณ์ที่นำมา", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Symptom", "อาการที่แจ้งซ่อม", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateFinishEstimate", "วันที่ซ่อมเสร็จโดยประมาณ", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CostRepair", "ค่าซ่อมโดยประมาณ", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "OfficerName", "พนักงานที่รับผิดชอบการซ่อม", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "หมายเหตุ", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Condition", "เงื่อนไขการรับซ่อม", "AngsanaUPC", 14, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ConditionDetail", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect (Text from rpjcomment.txt)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งซ่อม", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับซ่อม", "AngsanaUPC", 14, 3, "");
            }
        }

        /// <summary>
        /// A NULL column becomes ""; any other value is converted to text with trailing spaces
        /// removed. GetOrdinal throws if the column name is not in the result.
        /// </summary>
        private static string ReadString(SqlDataReader rd, string sName)
        {
            int i = rd.GetOrdinal(sName);
            return rd.IsDBNull(i) ? "" : Convert.ToString(rd.GetValue(i)).TrimEnd();
        }

        private void GetRepairJobData()
        {
            // One command serves both queries, and the connection is closed at the end.
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            SqlDataReader rd;
            cn.Open();
            cmd.CommandText = "SELECT RTRIM(Name) AS 'Name',RTRIM(BranchName) AS 'BranchName',RTRIM(Address) AS 'Address',RTRIM(Tel) AS 'Tel',RTRIM(Fax) AS 'Fax' FROM Branch WHERE BranchNumber = @BranchNumber";
            cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            rd = cmd.ExecuteReader();
            // Only the first matching row is read.
            if (rd.Read())
            {
                sShopName = ReadString(rd, "Name");
                sBranchName = ReadString(rd, "BranchName");
                sShopAddress = ReadString(rd, "Address");
                sShopTel = ReadString(rd, "Tel");
                sShopFax = ReadString(rd, "Fax");
            }
            rd.Close();
            // The command still holds @BranchNumber from the first query, so only @ID is added
            // here and the job is matched by branch and ID. The left outer joins keep the job when
            // its customer or officer is missing; those columns then come back NULL and ReadString
            // turns them into "".
            cmd.CommandText = "SELECT RTRIM(RepairJob.BillNumber) AS 'BillNumber',RepairJob.DateStart,RepairJob.DateFinishEstimate,RTRIM(RepairJob.CustomerName) AS 'CustomerName',RTRIM(Customer.Address) AS 'CustomerAddress',RTRIM(RepairJob.CustomerTel) AS 'CustomerTel',RTRIM(RepairJob.CustomerMobile) AS 'CustomerMobile',RTRIM(RepairJob.ProductDetail) AS 'ProductDetail',RTRIM(RepairJob.GroupName) AS 'GroupName',RTRIM(RepairJob.BrandName) AS 'BrandName',RTRIM(RepairJob.Model) AS 'Model',RTRIM(RepairJob.SN) AS 'SN',RTRIM(RepairJob.Accessory) AS 'Accessory',RTRIM(RepairJob.Symptom) AS 'Symptom',RTRIM(RepairJob.FixDetail) AS 'FixDetail',RepairJob.CostRepair,RTRIM(Officer.Name) AS 'OfficerName',RTRIM(RepairJob.Comment) AS 'Comment' FROM RepairJob LEFT OUTER JOIN Customer ON RepairJob.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN Officer ON RepairJob.OfficerNumber = Officer.OfficerNumber WHERE RepairJob.BranchNumber = @BranchNumber AND RepairJob.ID = @ID";
            cmd.Parameters.AddWithValue("@ID", lID);
            rd = cmd.ExecuteReader();
            if (rd.Read())
            {
                sBillNumber = ReadString(rd, "BillNumber");
                // Both date columns are converted without a NULL check, so they must hold values.
                dtDateStart = Convert.ToDateTime(rd["DateStart"]);
                dtDateFinishEstimate = Convert.ToDateTime(rd["DateFinishEstimate"]);
                sCustomerName = ReadString(rd, "CustomerName");
                sCustomerAddress = ReadString(rd, "CustomerAddress");
                sCustomerTel = ReadString(rd, "CustomerTel");
                string sMobile = ReadString(rd, "CustomerMobile");
                // Merges the numbers into one value: tel "02-111" and mobile "081" give "02-111,
                // 081"; an empty tel gives "081"; an empty mobile leaves the tel unchanged.
                if (sMobile != "")
                {
                    sCustomerTel = (sCustomerTel != "") ? sCustomerTel + ", " + sMobile : sMobile;
                }
                sProductDetail = ReadString(rd, "ProductDetail");
                sGroupName = ReadString(rd, "GroupName");
                sBrandName = ReadString(rd, "BrandName");
                sModel = ReadString(rd, "Model");
                sSN = ReadString(rd, "SN");
                sAccessory = ReadString(rd, "Accessory");
                sSymptom = ReadString(rd, "Symptom");
                sFixDetail = ReadString(rd, "FixDetail");
                // A NULL cost prints as 0 in the chosen decimal format.
                dCostRepair = rd.IsDBNull(rd.GetOrdinal("CostRepair")) ? 0 : Convert.ToDecimal(rd["CostRepair"]);
                sOfficerName = ReadString(rd, "OfficerName");
                sComment = ReadString(rd, "Comment");
            }
            rd.Close();
            cn.Close();
        }

        /// <summary>
        /// The repair conditions that fRepairJobPrintSelect saves, one line each (UTF-16).
        /// </summary>
        private void ReadConditionFile()
        {
            // Cleared first so that lines past the end of the file, or all lines when the file
            // can't be read, stay "" and are skipped when drawing.
            for (int i = 0; i < sConditionLines.Length; i++)
            {
                sConditionLines[i] = "";
            }
            try
            {
                // Encoding.Unicode reads the file as UTF-16 little-endian.
                using (StreamReader fp = new StreamReader(File.OpenRead("rpjcomment.txt"), System.Text.Encoding.Unicode))
                {
                    // Stops at eight lines or at the end of the file; further lines are ignored
                    // and trailing white space is cut.
                    for (int i = 0; (i < sConditionLines.Length) && !fp.EndOfStream; i++)
                    {
                        sConditionLines[i] = fp.ReadLine().TrimEnd();
                    }
                }
            }
            catch (IOException) { }
        }

        public void Print()
        {
            // StandardPrintController replaces the default controller, which shows a progress
            // dialog while printing.
            PrintDocument PD = new PrintDocument();
            PD.PrinterSettings.PrinterName = m_strPrinterName;
            PD.PrintController = new StandardPrintController();

            // The data and texts are loaded before the job starts because the page handlers only
            // read these fields. Errors in these steps and in the layout queries below are outside
            // the try block and reach the caller.
            GetRepairJobData();
            ReadConditionFile();
            // Order matters: the empty set, then the defaults, then the file, each later step
            // taking precedence by key.
            myClass.InitLangDataSet(LangPageNormalDataSet);
            LoadDefaultLang(2, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            if ((iPaperSize == 2) || (iPaperSize == 3))
            {
                PD.PrintPage += new PrintPageEventHandler(PD_PrintPageNormal);
            }
            else if (iPaperSize == 4)
            {
                SqlConnection cn = new SqlConnection(myClass.ConnectionString);
                SqlCommand cmd = cn.CreateCommand();
                cn.Open();
                // If more rows matched, the loop would keep the last one; GetInt32 needs integer
                // columns.
                cmd.CommandText = "SELECT PageWidth,PageHeight FROM PrintForm WHERE FormType = 5 AND ID = 1";
                SqlDataReader rd = cmd.ExecuteReader();
                m_lPageWidth = 0;
                m_lPageHeight = 0;
                while (rd.Read())
                {
                    m_lPageWidth = rd.GetInt32(0);
                    m_lPageHeight = rd.GetInt32(1);
                }
                rd.Close();
                // Each row describes one placed field: PosName, ShowOrHide, PosX, PosY, PosWidth,
                // PosHeight, FontName, FontSize, FontStyleValue and FontEffectValue, as
                // PD_PrintPageBlock reads them.
                cmd.CommandText = "SELECT * FROM PrintFormD WHERE FormType = 5 AND ID = 1";
                SqlDataAdapter ad = new SqlDataAdapter(cmd);
                // Cleared before Fill so repeated prints do not add the rows a second time.
                PrintFormDDataSet.Clear();
                ad.Fill(PrintFormDDataSet, "PrintFormD");
                ad.Dispose();
                cn.Close();
                PD.PrintPage += new PrintPageEventHandler(PD_PrintPageBlock);
            }

            // A failure while printing or previewing is shown as a warning instead of being
            // thrown, and PD is disposed on either path.
            try
            {
                if (m_bPrintPreview)
                {
                    PrintPreviewDialog oPrintPreview = new PrintPreviewDialog();
                    oPrintPreview.Document = PD;
                    oPrintPreview.WindowState = FormWindowState.Maximized;
                    // The preview renders its pages through the same PrintPage handler.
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
            PD.Dispose();
        }

        /// <summary>
        /// Draws one row of the grid: the label plus " :" right-aligned in the box from x 1 to 241,
        /// the value left-aligned from x 250 over 650 units, both in the key's font. fTop is in
        /// grid units and is scaled by Y, e.g. fTop 110 with Y = 1.5 puts the row at 165.
        /// </summary>
        private void DrawLabelValue(Graphics g, string sKey, string sValue, float X, float Y, float fTop)
        {
            string sText;
            Font fText;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, sKey, m_fFontLevel, out sText, out fText);
            myClass.myDrawString(g, new RectangleF(X * 1, Y * fTop, X * 240, Y * 25), sText + " :", fText, sfRight, 1);
            myClass.myDrawString(g, new RectangleF(X * 250, Y * fTop, X * 650, Y * 25), sValue, fText, sfLeft, 1);
        }

        /// <summary>
        /// One page on a 900 x 550 (9 x 5.5) or 900 x 1100 (9 x 11) grid scaled to the printable
        /// area. The 9 x 11 page shows eight condition lines, the 9 x 5.5 page four.
        /// </summary>
        private void PD_PrintPageNormal(object sender, PrintPageEventArgs ev)
        {
            // The grid is one unit larger than its 900 x 550 or 900 x 1100 range so the right and
            // bottom lines stay inside the clip. With a printable width of 850, X = 850 / 901 ≈
            // 0.943 and x 900 maps to about 849.
            float fHeight = (iPaperSize == 3) ? 1101f : 551f;
            float X = ev.Graphics.VisibleClipBounds.Width / 901f;
            float Y = ev.Graphics.VisibleClipBounds.Height / fHeight;
            Pen myPen = new Pen(Color.Black, 1);
            string sText;
            Font fText;
            float fTop;

            // Only the font of ShopName is used; the text drawn is the branch name from the
            // database.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sText, out fText);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * 1, X * 600, Y * 30), sShopName, fText, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sText, out fText);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 600, Y * 1, X * 300, Y * 30), sText, fText, sfRight, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BranchName", m_fFontLevel, out sText, out fText);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * 30, X * 600, Y * 25), sText + " - " + sBranchName, fText, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillNumber", m_fFontLevel, out sText, out fText);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 600, Y * 30, X * 300, Y * 25), sText + " " + lBranchNumber.ToString() + "-" + sBillNumber, fText, sfRight, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sText, out fText);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * 55, X * 600, Y * 25), sShopAddress, fText, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateStart", m_fFontLevel, out sText, out fText);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 600, Y * 55, X * 300, Y * 25), sText + " " + dtDateStart.ToString("dd/MM/yyyy (HH:mm)"), fText, sfRight, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sText, out fText);
            // The fax part is added only when the branch has a fax number, and the whole line
            // keeps the ShopTel font.
            string sTel = sText + " : " + sShopTel;
            if (sShopFax != "")
            {
                Font fFax;
                string sFax;
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sFax, out fFax);
                sTel += " " + sFax + " : " + sShopFax;
            }
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * 80, X * 900, Y * 25), sTel, fText, sfLeft, 1);
            ev.Graphics.DrawLine(myPen, X * 1, Y * 105, X * 900, Y * 105);

            // Rows start at 110 and are 25 units apart. With both options on there are twelve
            // rows, so fTop ends at 410; with both off it ends at 360.
            fTop = 110;
            DrawLabelValue(ev.Graphics, "CustomerName", sCustomerName, X, Y, fTop); fTop += 25;
            DrawLabelValue(ev.Graphics, "CustomerTel", sCustomerTel, X, Y, fTop); fTop += 25;
            DrawLabelValue(ev.Graphics, "CustomerAddress", sCustomerAddress, X, Y, fTop); fTop += 25;
            DrawLabelValue(ev.Graphics, "ProductDetail", sProductDetail, X, Y, fTop); fTop += 25;
            // One row carries group, brand and model separated by three spaces, under the
            // GroupName label; the BrandName and Model labels are not used on this layout.
            DrawLabelValue(ev.Graphics, "GroupName", sGroupName + "   " + sBrandName + "   " + sModel, X, Y, fTop); fTop += 25;
            DrawLabelValue(ev.Graphics, "SN", sSN, X, Y, fTop); fTop += 25;
            DrawLabelValue(ev.Graphics, "Accessory", sAccessory, X, Y, fTop); fTop += 25;
            DrawLabelValue(ev.Graphics, "Symptom", sSymptom, X, Y, fTop); fTop += 25;
            if (bPrintDateFinishEstimate)
            {
                DrawLabelValue(ev.Graphics, "DateFinishEstimate", dtDateFinishEstimate.ToString("dd/MM/yyyy"), X, Y, fTop); fTop += 25;
            }
            DrawLabelValue(ev.Graphics, "CostRepair", dCostRepair.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), X, Y, fTop); fTop += 25;
            DrawLabelValue(ev.Graphics, "OfficerName", sOfficerName, X, Y, fTop); fTop += 25;
            if (bPrintComment)
            {
                DrawLabelValue(ev.Graphics, "Comment", sComment, X, Y, fTop); fTop += 25;
            }
            // The rule sits 2 units below the last row, and the Condition heading 5 units below
            // that, after which fTop moves 27 units down.
            ev.Graphics.DrawLine(myPen, X * 1, Y * (fTop + 2), X * 900, Y * (fTop + 2));

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Condition", m_fFontLevel, out sText, out fText);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * (fTop + 5), X * 900, Y * 22), sText, fText, sfLeft, 1);
            fTop += 27;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ConditionDetail", m_fFontLevel, out sText, out fText);
            // With twelve rows on the 9 x 11 page the heading ends at 437, and the eight lines
            // take fTop to 597.
            int iLines = (iPaperSize == 3) ? 8 : 4;
            for (int i = 0; i < iLines; i++)
            {
                // An empty line is not drawn but still takes its 20 units, so the spacing stays
                // the same.
                if (sConditionLines[i] != "")
                {
                    myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * fTop, X * 900, Y * 20), sConditionLines[i], fText, sfLeft, 1);
                }
                fTop += 20;
            }

            // The signature lines are fixed 45 units above the bottom of the grid, at 506 on 9 x
            // 5.5 and 1056 on 9 x 11, not after fTop; each label is centred under its 300-unit
            // line.
            float fSign = fHeight - 45;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out sText, out fText);
            ev.Graphics.DrawLine(myPen, X * 50, Y * fSign, X * 350, Y * fSign);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 50, Y * fSign, X * 300, Y * 25), sText, fText, sfCenter, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out sText, out fText);
            ev.Graphics.DrawLine(myPen, X * 550, Y * fSign, X * 850, Y * fSign);
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 550, Y * fSign, X * 300, Y * 25), sText, fText, sfCenter, 1);
            // The slip is always a single page.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// The slip on the user's own layout (PrintForm type 5): each field is drawn only when its
        /// PrintFormD row says ShowOrHide = 0.
        /// </summary>
        private void PD_PrintPageBlock(object sender, PrintPageEventArgs ev)
        {
            // Factors from layout units to device units, one unit larger than the page as in the
            // normal layout; e.g. a visible width of 850 with PageWidth 849 gives 1.0.
            float WidthFactor = ev.Graphics.VisibleClipBounds.Width / (m_lPageWidth + 1);
            float HeightFactor = ev.Graphics.VisibleClipBounds.Height / (m_lPageHeight + 1);
            // Each pair is a PosName and the text printed for it. Some names differ from the
            // language keys (DocDate, WhenDone, EstimateCost, Officer), and the options blank a
            // value instead of removing it.
            string[,] fields = {
                { "BillNumber", lBranchNumber.ToString() + "-" + sBillNumber },
                { "DocDate", dtDateStart.ToString("dd/MM/yyyy (HH:mm)") },
                { "ShopName", sShopName },
                { "BranchName", sBranchName },
                { "ShopAddress", sShopAddress },
                { "ShopTel", sShopTel },
                { "ShopFax", sShopFax },
                { "CustomerName", sCustomerName },
                { "CustomerAddress", sCustomerAddress },
                { "CustomerTel", sCustomerTel },
                { "ProductDetail", sProductDetail },
                { "GroupName", sGroupName },
                { "BrandName", sBrandName },
                { "Model", sModel },
                { "SN", sSN },
                { "Accessory", sAccessory },
                { "Symptom", sSymptom },
                { "WhenDone", bPrintDateFinishEstimate ? dtDateFinishEstimate.ToString("dd/MM/yyyy") : "" },
                { "FixDetail", sFixDetail },
                { "EstimateCost", dCostRepair.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) },
                { "Officer", sOfficerName },
                { "Comment", bPrintComment ? sComment : "" } };
            // Index -1 is an extra pass for the logo, which takes the PosName "Logo"; the other
            // indexes walk the field table.
            for (int i = -1; i < fields.GetLength(0); i++)
            {
                string sName = (i < 0) ? "Logo" : fields[i, 0];
                DataRow[] rows = PrintFormDDataSet.Tables["PrintFormD"].Select("PosName = '" + sName + "'");
                // A field with no row, or with ShowOrHide not 0, is skipped; only the first
                // matching row is used.
                if ((rows.Length == 0) || (Convert.ToInt32(rows[0]["ShowOrHide"]) != 0))
                {
                    continue;
                }
                // Position and size come from the row scaled by the factors, e.g. PosX 100 with
                // WidthFactor 0.9 starts at 90.
                RectangleF rec = new RectangleF(WidthFactor * Convert.ToInt32(rows[0]["PosX"]), HeightFactor * Convert.ToInt32(rows[0]["PosY"]),
                    WidthFactor * Convert.ToInt32(rows[0]["PosWidth"]), HeightFactor * Convert.ToInt32(rows[0]["PosHeight"]));
                if (i < 0)
                {
                    Image img = null;
                    try
                    {
                        // The logo is read from the current directory; when the file is not found
                        // nothing is drawn.
                        img = Image.FromFile(Directory.GetCurrentDirectory() + "\\" + myClass.m_strLogoImageName);
                    }
                    catch (FileNotFoundException) { }
                    if (img != null)
                    {
                        float w = img.Width, h = img.Height;
                        // Shrinks the image to fit the box and keeps its aspect ratio, never
                        // enlarging it. A 400 x 200 image in a 300 x 100 box becomes 200 x 100 by
                        // the height check; a 600 x 100 image in the same box becomes 300 x 50 by
                        // the width check.
                        if (h > rec.Height) { w = w * rec.Height / h; h = rec.Height; }
                        if (w > rec.Width) { h = h * rec.Width / w; w = rec.Width; }
                        ev.Graphics.DrawImage(img, rec.X, rec.Y, w, h);
                    }
                    continue;
                }
                // The style comes from the row's style and effect values through myClass.
                FontStyle style = myClass.GetFontStyleFromFontStyleAndEffectValue(Convert.ToInt32(rows[0]["FontStyleValue"]), Convert.ToInt32(rows[0]["FontEffectValue"]));
                Font font;
                // If the font can't be made from the row's name, the same size and style are tried
                // again with Microsoft Sans Serif.
                try
                {
                    font = new Font(Convert.ToString(rows[0]["FontName"]).TrimEnd(), Convert.ToInt32(rows[0]["FontSize"]), style);
                }
                catch
                {
                    font = new Font("Microsoft Sans Serif", Convert.ToInt32(rows[0]["FontSize"]), style);
                }
                // Drawn in black, left-aligned inside the rectangle, directly through
                // Graphics.DrawString rather than myDrawString.
                ev.Graphics.DrawString(fields[i, 1], font, Brushes.Black, rec, sfLeft);
            }
            // The block layout is always a single page.
            ev.HasMorePages = false;
        }
    }
}
