/*
 * Keeps a table of label rows and prints Number copies of each row as labels laid out on a grid of
 * cells. Rows come from scanning a barcode or serial number, from the pickers, or from outside
 * through the public BarcodeDataSet. ReadDatFile merges built-in defaults with the saved layout
 * file of the current mode into m_Layout, and every size, position, show flag and label text is
 * read from there. btPrintClick resets three paging fields, and PD_PrintPageBarcode advances them
 * one page at a time. DrawLabel, DrawText and DrawBarcode turn a row into text and a Code 128
 * symbol, using fonts from LangPageNormalDataSet, which is filled at load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Prints barcode labels: m_iMode 1 product barcodes (Data > Label Printing > Print Barcode
    /// Product, and the barcode buttons of fBuyDetail, fProduceDetail, fStock, fProduct and
    /// fProductSet, which fill BarcodeDataSet first), m_iMode 2 serial-number labels (the SN is the
    /// barcode). Each row prints Number labels in the layout that fPrintFormBarcode saves to
    /// m_strBarcodeProductFileName or m_strBarcodeSNFileName, from the label cell tbStartAt on.
    /// </summary>
    public partial class fPrintBarcode : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public int m_iMode = 1;
        public DataSet BarcodeDataSet = new DataSet();
        public DataSet LangPageNormalDataSet = new DataSet();
        public string m_strBarcodeProductFileName = "printformbarcodeproduct.dat";
        public string m_strBarcodeSNFileName = "printformbarcodesn.dat";

        /// <summary>The layout (key = value lines of the .dat file) over the defaults of fPrintFormBarcode.</summary>
        public Dictionary<string, string> m_Layout = new Dictionary<string, string>();
        /// <summary>
        /// Index of the next grid row to start; the row being printed is the one just before it. It
        /// survives between PrintPage calls and is reset by btPrintClick.
        /// </summary>
        private int m_iCountRowLabel = 0;
        /// <summary>
        /// Labels the current row still needs. Zero means the next row must be fetched, and a row
        /// split across pages carries its remainder here.
        /// </summary>
        private long m_lNumberLeft = 0;
        /// <summary>
        /// True until the first page has been drawn, so only that page honours tbStartAt.
        /// </summary>
        private bool m_bFirstPage = true;

        public fPrintBarcode()
        {
            InitializeComponent();
            // The table is built in the constructor, not in Load, so callers can add rows to
            // BarcodeDataSet between creating the form and showing it.
            InitialDataSet();
        }

        private void InitialDataSet()
        {
            // Number is the label count of a row. PN and NumSPerLUnit are stored but hidden in the
            // grid, and SN is only filled in mode 2.
            DataTable dt = new DataTable("Barcode");
            BarcodeDataSet.Tables.Add(dt);
            dt.Columns.Add("Number", typeof(long));
            dt.Columns.Add("PN", typeof(int));
            dt.Columns.Add("ProductCode", typeof(string));
            dt.Columns.Add("Barcode", typeof(string));
            dt.Columns.Add("SN", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("ProductColorName", typeof(string));
            dt.Columns.Add("ProductSizeName", typeof(string));
            dt.Columns.Add("LUnit", typeof(string));
            dt.Columns.Add("NumSPerLUnit", typeof(decimal));
            dt.Columns.Add("Price1", typeof(decimal));
            dt.Columns.Add("Price2", typeof(decimal));
            dt.Columns.Add("Price3", typeof(decimal));
            dt.Columns.Add("Warranty", typeof(int));
            dt.Columns.Add("Comment", typeof(string));
            dt.Columns.Add("Location", typeof(string));
        }

        private void fPrintBarcode_Load(object sender, EventArgs e)
        {
            // As fPrintCoupon: the layout editor is not shown, it gives the label fonts.
            fPrintFormBarcode fPF = new fPrintFormBarcode();
            fPF.fParent = this;
            fPF.myClass = myClass;
            fPF.lLoginONumber = lLoginONumber;
            // The editor's defaults go in first and the saved language file overrides them. The
            // editor is disposed once LangPageNormalDataSet holds the font entries that DrawText
            // and DrawBarcode look up.
            myClass.InitLangDataSet(LangPageNormalDataSet);
            fPF.LoadDefaultLang(1, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, fPF.m_strLangPageNormalFileName);
            fPF.Dispose();

            // Mode 2 hides both pickers, so serial rows come only from the typed input or from the
            // caller.
            if (m_iMode == 2)
            {
                this.Text = "Print Barcode Serial Number (พิมพ์บาร์โค้ด Serial Number)";
                lbAutoInput.Text = "Serial Number";
                btAddProduct.Visible = false;
                btAddProductSet.Visible = false;
            }

            dtG01.SetDataBinding(BarcodeDataSet, "Barcode");
            // RetrieveStructure builds the grid columns from the bound table, and the per-column
            // settings below depend on it.
            dtG01.RetrieveStructure();
            foreach (DataColumn dc in BarcodeDataSet.Tables["Barcode"].Columns)
            {
                // Only Number is editable. Decimal columns are formatted with thousands separators
                // and right-aligned.
                dtG01.RootTable.Columns[dc.ColumnName].EditType = dc.ColumnName == "Number" ? Janus.Windows.GridEX.EditType.TextBox : Janus.Windows.GridEX.EditType.NoEdit;
                if (dc.DataType == typeof(decimal))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "#,##0.00";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
            }
            dtG01.RootTable.Columns["PN"].Visible = false;
            dtG01.RootTable.Columns["NumSPerLUnit"].Visible = false;
            dtG01.RootTable.Columns["SN"].Visible = m_iMode == 2;
            dtG01.RootTable.Columns["Number"].Caption = "จำนวน Label";
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtG01.RootTable.Columns["Price1"].Caption = "ราคาขาย 1";
            dtG01.RootTable.Columns["Price2"].Caption = "ราคาขาย 2";
            dtG01.RootTable.Columns["Price3"].Caption = "ราคาขาย 3";
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            CalTotalNumLabel();
            // m_iMode must already be set by the caller, because it decides which layout file is
            // read here.
            ReadDatFile();
            this.WindowState = FormWindowState.Maximized;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The total of labels to print (the sum of Number) and the labels a page holds.</summary>
        public void CalTotalNumLabel()
        {
            long lTotal = 0;
            foreach (DataRow row in BarcodeDataSet.Tables["Barcode"].Rows)
            {
                // Deleted rows are skipped because reading their fields throws; empty Number cells
                // count as nothing.
                if (row.RowState != DataRowState.Deleted && row["Number"] != DBNull.Value)
                {
                    lTotal += Convert.ToInt64(row["Number"]);
                }
            }
            lbTotalNumLabel.Text = lTotal.ToString("#,##0") + " ดวง";
        }

        private void dtG01_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // UpdateData commits the edited cell into the DataTable before the total is summed.
            dtG01.UpdateData();
            CalTotalNumLabel();
        }

        /// <summary>
        /// Reads the layout file of this mode ("Key = value" lines, as fPrintFormBarcode saves
        /// them; a missing file keeps the defaults) and shows how many labels fit on a page.
        /// </summary>
        public void ReadDatFile()
        {
            // Key, value pairs. No "Copy" keys are listed, so the copy elements stay hidden unless
            // the file adds them.
            string[] astrDefault = new string[] {
                "PageWidth", "21", "PageHeight", "29.7", "MarginsLeft", "0.29", "MarginsTop", "0.4", "MarginsRight", "0.29", "MarginsButtom", "0.4",
                "GapWidth", "0.2", "GapHeight", "0.2", "LabelWidth", "4.9", "LabelHeight", "3",
                "ShowCompanyName", "yes", "CompanyName", "", "ShowProductName", "yes", "ShowComment", "yes", "ShowProductCode", "no",
                "ShowBarcode", "yes", "ShowPrice", "yes", "ShowWarranty", "no", "ShowLocation", "no",
                "ShowPrice1", "yes", "ShowPrice2", "no", "ShowPrice3", "no", "MakeSpaceBetweenProduct", "no", "PricePrefix", "ราคา", "PriceSuffix", "",
                "CompanyNameX", "0", "CompanyNameY", "0", "CompanyNameWidth", "4.9", "CompanyNameHeight", "0.5", "CompanyNameFontsSize", "11", "CompanyNameAlignment", "1",
                "ProductNameX", "0", "ProductNameY", "0.5", "ProductNameWidth", "4.9", "ProductNameHeight", "0.5", "ProductNameFontsSize", "11", "ProductNameAlignment", "1",
                "CommentX", "0", "CommentY", "1", "CommentWidth", "4.9", "CommentHeight", "0.5", "CommentFontsSize", "11", "CommentAlignment", "1",
                "ProductCodeX", "3", "ProductCodeY", "1", "ProductCodeWidth", "1.9", "ProductCodeHeight", "0.5", "ProductCodeFontsSize", "11", "ProductCodeAlignment", "1",
                "BarcodeX", "0", "BarcodeY", "1.5", "BarcodeWidth", "4.9", "BarcodeHeight", "0.9",
                "PriceX", "0", "PriceY", "2.4", "PriceWidth", "4.9", "PriceHeight", "0.6", "PriceFontsSize", "11", "PriceAlignment", "1",
                "WarrantyX", "0", "WarrantyY", "1", "WarrantyWidth", "4.9", "WarrantyHeight", "0.5", "WarrantyFontsSize", "11", "WarrantyAlignment", "1",
                "LocationX", "0", "LocationY", "1", "LocationWidth", "2.5", "LocationHeight", "0.5", "LocationFontsSize", "11", "LocationAlignment", "1" };
            string strLine;
            int iPos;

            m_Layout.Clear();
            // The index steps by two: even slots hold keys, odd slots hold values.
            for (int i = 0; i < astrDefault.Length; i += 2)
            {
                m_Layout[astrDefault[i]] = astrDefault[i + 1];
            }
            try
            {
                // A byte-order mark picks the encoding; without one the system default code page
                // is used.
                using (StreamReader sr = new StreamReader(m_iMode == 2 ? m_strBarcodeSNFileName : m_strBarcodeProductFileName, System.Text.Encoding.Default, true))
                {
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        // iPos > 0 skips lines without '=' and lines that start with it. Only the
                        // first '=' splits, so a value may contain '='. A key that repeats takes
                        // its last value.
                        iPos = strLine.IndexOf('=');
                        if (iPos > 0)
                        {
                            m_Layout[strLine.Substring(0, iPos).Trim()] = strLine.Substring(iPos + 1).Trim();
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (Exception ex)
            {
                // Any other error keeps the defaults plus the lines read so far.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // With the defaults this shows 4 × 9 = 36.
            lbNumLabelPerPage.Text = (NumLabelAcross() * NumLabelDown()).ToString() + " ดวง / หน้า";
        }

        private float LayoutValue(string strKey)
        {
            float f;
            string s;
            // A missing key or text float.TryParse cannot read in the current culture gives 0.
            // Callers then treat the size or position as zero.
            if (m_Layout.TryGetValue(strKey, out s) && float.TryParse(s, out f)) { return f; }
            return 0;
        }

        private bool Show(string strKey)
        {
            string s;
            // Looks up "Show" + key and is true only for the exact, case-sensitive "yes". A
            // missing key is false.
            return m_Layout.TryGetValue("Show" + strKey, out s) && s == "yes";
        }

        private int NumLabelAcross()
        {
            // n labels have only n−1 gaps, so one gap is added to the usable width before
            // dividing. With the defaults: (21 − 0.29 − 0.29 + 0.2) / (4.9 + 0.2) = 20.62 / 5.1 ≈
            // 4.04, which gives 4. If label plus gap is not positive, the result is 0.
            return LayoutValue("LabelWidth") + LayoutValue("GapWidth") > 0 ? (int)((LayoutValue("PageWidth") - LayoutValue("MarginsLeft") - LayoutValue("MarginsRight") + LayoutValue("GapWidth")) / (LayoutValue("LabelWidth") + LayoutValue("GapWidth"))) : 0;
        }

        private int NumLabelDown()
        {
            // Same rule going down. With the defaults: (29.7 − 0.4 − 0.4 + 0.2) / (3 + 0.2) = 29.1
            // / 3.2 ≈ 9.09, which gives 9.
            return LayoutValue("LabelHeight") + LayoutValue("GapHeight") > 0 ? (int)((LayoutValue("PageHeight") - LayoutValue("MarginsTop") - LayoutValue("MarginsButtom") + LayoutValue("GapHeight")) / (LayoutValue("LabelHeight") + LayoutValue("GapHeight"))) : 0;
        }

        private void tbAutoInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) adds the row. Handled stops the key from reaching the text box.
            if (e.KeyChar == 13)
            {
                AddFromAutoInput();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds one label row for the barcode (mode 1: Product.Barcode or ProductCode) or the
        /// serial number (mode 2: StockSerial of this branch) typed in tbAutoInput; a row already
        /// in the list gets one more label.
        /// </summary>
        public void AddFromAutoInput()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataReader rd;
            DataRow row = null;
            DataRow[] rows;
            string strInput = tbAutoInput.Text.Trim();

            // Blank input only returns focus; no query is run.
            if (strInput == "")
            {
                tbAutoInput.Focus();
                return;
            }
            // Both modes read the same product columns. Mode 2 adds SN and starts from
            // StockSerial, so only serials of known products match.
            cmd.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Warranty,RTRIM(Product.Comment) AS 'Comment'";
            if (m_iMode == 2)
            {
                cmd.CommandText += ",RTRIM(StockSerial.SN) AS 'SN' FROM StockSerial INNER JOIN Product ON StockSerial.PN = Product.PN";
            }
            else
            {
                cmd.CommandText += " FROM Product";
            }
            cmd.CommandText += " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID";
            // Mode 1 matches barcode or product code, but only for products whose Status is NULL.
            // Mode 2 matches the serial within this branch. @BranchNumber is added in both modes
            // even though mode 1 does not reference it.
            cmd.CommandText += m_iMode == 2 ? " WHERE StockSerial.SN = @Input AND StockSerial.BranchNumber = @BranchNumber" : " WHERE (Product.Barcode = @Input OR Product.ProductCode = @Input) AND Product.Status IS NULL";
            cmd.Parameters.AddWithValue("@Input", strInput);
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            try
            {
                conn.Open();
                rd = cmd.ExecuteReader();
                // Only the first result row is used, even if several products match.
                if (rd.Read())
                {
                    // The DataTable filter is built as text, so single quotes are doubled. Mode 1
                    // finds an existing row by product and unit; mode 2 finds it by serial.
                    rows = BarcodeDataSet.Tables["Barcode"].Select(m_iMode == 2 ? "SN = '" + strInput.Replace("'", "''") + "'" : "PN = " + rd.GetInt32(0).ToString() + " AND LUnit = '" + rd["SUnit"].ToString().Replace("'", "''") + "'");
                    if (rows.Length > 0)
                    {
                        // In mode 1 a repeat scan raises the count, for example from 3 to 4. In
                        // mode 2 the existing row is left as it is.
                        if (m_iMode != 2) { rows[0]["Number"] = Convert.ToInt64(rows[0]["Number"]) + 1; }
                    }
                    else
                    {
                        row = BarcodeDataSet.Tables["Barcode"].NewRow();
                        row["Number"] = 1;
                        row["PN"] = rd.GetInt32(0);
                        row["ProductCode"] = rd["ProductCode"];
                        row["Barcode"] = rd["Barcode"];
                        row["Name"] = rd["Name"];
                        row["ProductColorName"] = rd["ProductColorName"];
                        row["ProductSizeName"] = rd["ProductSizeName"];
                        // Mode 1 stores an empty SN rather than null, so the column always holds
                        // text.
                        row["SN"] = m_iMode == 2 ? rd["SN"] : "";
                        row["LUnit"] = rd["SUnit"];
                        // Each row is one small unit, so NumSPerLUnit is fixed at 1.
                        row["NumSPerLUnit"] = 1;
                        row["Price1"] = rd["Price1"];
                        row["Price2"] = rd["Price2"];
                        row["Price3"] = rd["Price3"];
                        row["Warranty"] = rd["Warranty"];
                        row["Comment"] = rd["Comment"];
                        BarcodeDataSet.Tables["Barcode"].Rows.Add(row);
                    }
                    // The input is cleared only on a match; text that was not found stays for
                    // correction.
                    tbAutoInput.Text = "";
                }
                else
                {
                    MessageBox.Show((m_iMode == 2 ? "ไม่พบ Serial Number : " : "ไม่พบสินค้า Barcode : ") + strInput, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                rd.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The catch above swallows every exception, so the connection is always closed here.
            conn.Close();
            dtG01.AutoSizeColumns();
            // Moves the grid cursor to the last row, where a new row appears.
            if (dtG01.RowCount > 0) { dtG01.Row = dtG01.RowCount - 1; }
            lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            CalTotalNumLabel();
            tbAutoInput.Focus();
        }

        private void btAddProduct_Click(object sender, EventArgs e)
        {
            AddFromProduct();
            // The picker is modal, so the total is recounted after it closes.
            CalTotalNumLabel();
        }

        private void btAddProductSet_Click(object sender, EventArgs e)
        {
            AddFromProductSet();
            CalTotalNumLabel();
        }

        /// <summary>fProduct (iMode 11) and fProductSet (iMode 4) add their picks here: fPrintBarcode.ProductPicker.cs.</summary>
        partial void AddFromProduct();
        partial void AddFromProductSet();

        private void btDelete_Click(object sender, EventArgs e)
        {
            List<DataRow> rows = new List<DataRow>();
            // Nothing is removed without a selection.
            if (dtG01.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการลบ ก่อนกดปุ่ม " + btDelete.Text, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The rows are collected first because removing them changes the positions of the
            // remaining selected items. GetRow(...).RowIndex maps each grid position back to its
            // table row.
            for (int i = 0; i < dtG01.SelectedItems.Count; i++)
            {
                rows.Add(BarcodeDataSet.Tables["Barcode"].Rows[dtG01.GetRow(dtG01.SelectedItems[i].Position).RowIndex]);
            }
            foreach (DataRow row in rows)
            {
                BarcodeDataSet.Tables["Barcode"].Rows.Remove(row);
            }
            lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            CalTotalNumLabel();
        }

        private void btPaperSetting_Click(object sender, EventArgs e)
        {
            fPrintFormBarcode f = new fPrintFormBarcode();
            f.fParent = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.m_iMode = m_iMode;
            f.ShowDialog();
            // The editor saves the layout file, so it is read again after the editor closes.
            ReadDatFile();
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            btPrintClick();
        }

        public void btPrintClick()
        {
            // An empty list would print only blank pages, so printing stops here with a message.
            if (dtG01.RowCount == 0)
            {
                MessageBox.Show("กรุณาเพิ่มรายการที่ต้องการจะพิมพ์ Label Barcode\nก่อนกดปุ่ม " + btPrint.Text, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fPrinterSelect fPSct = new fPrinterSelect();
            fPSct.myClass = myClass;
            // Cancelling the printer choice aborts without printing.
            if (fPSct.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            PrintDocument PD = new PrintDocument();
            PD.PrinterSettings.PrinterName = fPSct.cbPrinter.Text;
            // StandardPrintController sends the job without showing the progress dialog.
            PD.PrintController = new StandardPrintController();
            PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageBarcode);
            // Paging state is reset before every print or preview, so each run starts at the first
            // row.
            m_bFirstPage = true;
            m_iCountRowLabel = 0;
            m_lNumberLeft = 0;
            try
            {
                if (fPSct.cbPrintPreview.Checked)
                {
                    PrintPreviewDialog ppd = new PrintPreviewDialog();
                    ppd.Document = PD;
                    ppd.WindowState = FormWindowState.Maximized;
                    ppd.ShowDialog();
                }
                else
                {
                    PD.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            PD.Dispose();
        }

        /// <summary>
        /// Draws one page: the labels of the grid rows in order, Number labels a row, across then
        /// down; the first page starts at the cell tbStartAt, and a row whose labels don't all fit
        /// goes on on the next page. With MakeSpaceBetweenProduct a cell is left empty between rows.
        /// </summary>
        public void PD_PrintPageBarcode(object sender, PrintPageEventArgs ev)
        {
            // A page has iAcross × iDown cells, numbered across and then down. iCell is the cell
            // drawn next.
            int iAcross = NumLabelAcross(), iDown = NumLabelDown();
            int iCell = 0;
            // These factors convert layout units to graphics units. For example, a clip width of
            // 800 over a PageWidth of 20 gives 40 units per layout unit.
            float fPixelX = ev.Graphics.VisibleClipBounds.Width / LayoutValue("PageWidth");
            float fPixelY = ev.Graphics.VisibleClipBounds.Height / LayoutValue("PageHeight");
            DataRow row;

            if (m_bFirstPage)
            {
                int iStart;
                int.TryParse(tbStartAt.Text, out iStart);
                // tbStartAt is 1-based. With 4 across, an entry of 6 gives cell 5, which is column
                // 1 of row 1. Text that does not parse becomes 0 and starts at cell 0; values that
                // are too large are clamped to the page's last cell.
                iCell = Math.Max(0, Math.Min(iStart - 1, iAcross * iDown - 1));
                m_bFirstPage = false;
            }
            while (iCell < iAcross * iDown && iAcross > 0)
            {
                // When the current row is used up, the next row is loaded. A row with Number 0
                // loads nothing, so the loop moves on without drawing.
                if (m_lNumberLeft == 0)
                {
                    if (m_iCountRowLabel >= dtG01.RowCount) { break; }
                    // With MakeSpaceBetweenProduct, one cell is skipped before each row except the
                    // first, and never at the top of a page.
                    if (m_iCountRowLabel > 0 && Show("MakeSpaceBetweenProduct") && iCell > 0) { iCell++; }
                    m_lNumberLeft = Convert.ToInt64(dtG01.GetRow(m_iCountRowLabel).Cells["Number"].Value);
                    m_iCountRowLabel++;
                    // continue re-checks the page bound, because the skipped cell may have filled
                    // the page.
                    continue;
                }
                // The counter has already moved past the current row, hence the − 1.
                row = BarcodeDataSet.Tables["Barcode"].Rows[dtG01.GetRow(m_iCountRowLabel - 1).RowIndex];
                // Column is iCell % iAcross and row is iCell / iAcross. With the defaults, cell 5
                // sits at x = 0.29 + 1 × 5.1 = 5.39 and y = 0.4 + 1 × 3.2 = 3.6.
                DrawLabel(ev.Graphics, row, fPixelX, fPixelY, LayoutValue("MarginsLeft") + (iCell % iAcross) * (LayoutValue("LabelWidth") + LayoutValue("GapWidth")), LayoutValue("MarginsTop") + (iCell / iAcross) * (LayoutValue("LabelHeight") + LayoutValue("GapHeight")));
                m_lNumberLeft--;
                iCell++;
            }
            // More pages follow while labels or rows remain. iAcross 0 ends the job because no
            // cell could ever be drawn.
            ev.HasMorePages = iAcross > 0 && (m_lNumberLeft > 0 || m_iCountRowLabel < dtG01.RowCount);
        }

        private void DrawLabel(Graphics g, DataRow row, float fPixelX, float fPixelY, float fX, float fY)
        {
            string strPrice = "";
            string strWarranty = "";
            string strTemp;
            Font font;
            // An empty Warranty counts as 0, which leaves the warranty text empty.
            long lDays = row["Warranty"] == DBNull.Value ? 0 : Convert.ToInt64(row["Warranty"]);
            // Each price shown in the layout and present in the row is appended, joined by " / "
            // and formatted by myClass.
            for (int i = 1; i <= 3; i++)
            {
                if (Show("Price" + i.ToString()) && row["Price" + i.ToString()] != DBNull.Value)
                {
                    strPrice += (strPrice == "" ? "" : " / ") + Convert.ToDecimal(row["Price" + i.ToString()]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
            }
            // Prefix and suffix are always added, so with the default "ราคา" the price text is
            // never blank.
            strPrice = m_Layout["PricePrefix"] + " " + strPrice + " " + m_Layout["PriceSuffix"];
            if (lDays > 0)
            {
                // Warranty days as fProductAddEdit keeps them: 365-day years and 30-day months.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "WarrantyPrefix", 0f, out strWarranty, out font);
                // Years win over months. For example, 730 days is 2 years, 360 days is 12 months
                // (360 % 365 ≠ 0) and 45 days is 45 days.
                if (lDays % 365 == 0) { myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Year", 0f, out strTemp, out font); strWarranty += " " + (lDays / 365).ToString() + " " + strTemp; }
                else if (lDays % 30 == 0) { myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Month", 0f, out strTemp, out font); strWarranty += " " + (lDays / 30).ToString() + " " + strTemp; }
                else { myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Day", 0f, out strTemp, out font); strWarranty += " " + lDays.ToString() + " " + strTemp; }
            }
            // Color and size names are appended after the name when they are not blank.
            string strName = Convert.ToString(row["Name"]);
            foreach (string s in new string[] { "ProductColorName", "ProductSizeName" })
            {
                if (row[s] != DBNull.Value && Convert.ToString(row[s]).Trim() != "") { strName += " " + Convert.ToString(row[s]).Trim(); }
            }
            // Mode 2 encodes the serial number instead of the product barcode.
            string strBarcode = m_iMode == 2 ? Convert.ToString(row["SN"]).Trim() : Convert.ToString(row["Barcode"]).Trim();

            // Each element is drawn twice: under its own keys and under the same keys with "Copy"
            // appended. Both positions are offset from the label's corner (fX, fY).
            foreach (string strCopy in new string[] { "", "Copy" })
            {
                DrawText(g, "CompanyName" + strCopy, "CompanyName", m_Layout["CompanyName"], fPixelX, fPixelY, fX, fY);
                DrawText(g, "ProductName" + strCopy, "ProductName", strName, fPixelX, fPixelY, fX, fY);
                DrawText(g, "Comment" + strCopy, "Comment", Convert.ToString(row["Comment"]), fPixelX, fPixelY, fX, fY);
                DrawText(g, "ProductCode" + strCopy, "ProductCode", Convert.ToString(row["ProductCode"]), fPixelX, fPixelY, fX, fY);
                DrawText(g, "Price" + strCopy, "Price", strPrice, fPixelX, fPixelY, fX, fY);
                DrawText(g, "Warranty" + strCopy, "Warranty", strWarranty, fPixelX, fPixelY, fX, fY);
                // Location is drawn with the font entry of Comment.
                DrawText(g, "Location" + strCopy, "Comment", Convert.ToString(row["Location"]), fPixelX, fPixelY, fX, fY);
                // An empty code draws no barcode.
                if (Show("Barcode" + strCopy) && strBarcode != "")
                {
                    DrawBarcode(g, strBarcode, new RectangleF(fPixelX * (fX + LayoutValue("Barcode" + strCopy + "X")), fPixelY * (fY + LayoutValue("Barcode" + strCopy + "Y")), fPixelX * LayoutValue("Barcode" + strCopy + "Width"), fPixelY * LayoutValue("Barcode" + strCopy + "Height")));
                }
            }
        }

        private void DrawText(Graphics g, string strField, string strFontKey, string strText, float fPixelX, float fPixelY, float fX, float fY)
        {
            string strFontName;
            Font font;
            // Hidden elements and blank text draw nothing.
            if (!Show(strField) || strText == null || strText.Trim() == "") { return; }
            // Only the font's name is taken from the language entry; its size comes from the
            // layout.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, strFontKey, 0f, out strFontName, out font);
            StringFormat sf = new StringFormat();
            // An alignment of 0 is Near, 1 is Center, and any other value is Far.
            sf.Alignment = LayoutValue(strField + "Alignment") == 0 ? StringAlignment.Near : LayoutValue(strField + "Alignment") == 1 ? StringAlignment.Center : StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Near;
            // A missing or non-positive FontsSize falls back to 11.
            using (Font f = new Font(font.Name, LayoutValue(strField + "FontsSize") > 0 ? LayoutValue(strField + "FontsSize") : 11))
            {
                g.DrawString(strText.Trim(), f, Brushes.Black, new RectangleF(fPixelX * (fX + LayoutValue(strField + "X")), fPixelY * (fY + LayoutValue(strField + "Y")), fPixelX * LayoutValue(strField + "Width"), fPixelY * LayoutValue(strField + "Height")), sf);
            }
        }

        /// <summary>Code 128 (set B, as fPrintCoupon draws it): bars in the top 70 %, the text below.</summary>
        private void DrawBarcode(Graphics g, string strBarcode, RectangleF rect)
        {
            // The symbol opens with these start weights, and the check sum begins at 104.
            string strModules = myClass.GetBarAndSpaceFromBarSpaceWeights("211214");
            long lCheck = 104;
            DataRow[] rs;
            for (int i = 0; i < strBarcode.Length; i++)
            {
                // Each character is looked up by its character code. A character the table lacks
                // adds neither bars nor check weight.
                rs = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("ASCII = " + Convert.ToInt64(strBarcode[i]).ToString());
                if (rs.Length > 0)
                {
                    strModules += myClass.GetBarAndSpaceFromBarSpaceWeights(Convert.ToString(rs[0]["BarSpaceWeights"]).TrimEnd());
                    // Each value is weighted by its 1-based position.
                    lCheck += Convert.ToInt32(rs[0]["Value"]) * (i + 1);
                }
            }
            // The remainder mod 103 selects the check symbol. For example, if the table gives A
            // the value 33 and B 34, "AB" sums to 104 + 33 + 2 × 34 = 205, and 205 % 103 = 102.
            rs = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("Value = " + (lCheck % 103).ToString());
            if (rs.Length > 0)
            {
                strModules += myClass.GetBarAndSpaceFromBarSpaceWeights(Convert.ToString(rs[0]["BarSpaceWeights"]).TrimEnd());
            }
            // These stop weights close the symbol.
            strModules += myClass.GetBarAndSpaceFromBarSpaceWeights("2331112");

            // When a module is at least one unit wide, its width is cut to whole units so all bars
            // match. The unused width is split evenly on both sides; for example, 200 wide over 90
            // modules gives 2.22, cut to 2, leaving 20 and an offset of 10.
            float fModule = rect.Width / strModules.Length;
            if (fModule >= 1) { fModule = (int)fModule; }
            float fLeft = rect.X + (rect.Width - fModule * strModules.Length) / 2;
            for (int i = 0; i < strModules.Length; i++)
            {
                if (strModules[i] == '1')
                {
                    // A '1' in the module string is a bar. Other modules stay blank.
                    g.FillRectangle(Brushes.Black, fLeft + i * fModule, rect.Y, fModule, rect.Height * 0.7f);
                }
            }
            string strFontName;
            Font font;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Barcode", 0f, out strFontName, out font);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            // The text uses the lower 30% of the box. 0.72 converts hundredths of an inch, the
            // default print page unit, into points, and 0.8 leaves a margin. The size never drops
            // below 1.
            using (Font f = new Font(font.Name, Math.Max(1f, rect.Height * 0.3f * 0.72f * 0.8f)))
            {
                g.DrawString(strBarcode, f, Brushes.Black, new RectangleF(rect.X, rect.Y + rect.Height * 0.7f, rect.Width, rect.Height * 0.3f), sf);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
