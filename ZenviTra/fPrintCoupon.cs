/*
 * Lets the user build a list of discount coupons in a grid, then lays them out on label sheets and
 * prints them with GDI+. The grid is bound to an in-memory "Label" table that the constructor
 * creates; each row carries a copy count, barcode, cash discount, expiry date and two detail
 * lines. Page size, margins, label size and the position, font size and alignment of each printed
 * element start from field defaults. ReadDatFile can override them from a key=value file at load,
 * and the paper-setting dialog can replace them later. Printing is driven by PD_PrintPageCoupon,
 * one call per page, resumable through fields that survive between calls.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Printing;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fPrintCoupon : Form
    {
        /// <summary>
        /// Shared helper for language, number checks, barcode tables and the logo file name. It
        /// must be set before the form loads, because the Load handler calls it straight away.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Handed on unchanged to each child dialog opened from this form.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds the single "Label" table built by InitialDataSet. The grid binds to it, and the
        /// delete handler removes rows from it.
        /// </summary>
        public DataSet LabelDataSet = new DataSet();
        /// <summary>
        /// Language and font set, filled during Load. PD_PrintPageCoupon uses it to get the font
        /// face for each printed element by name.
        /// </summary>
        public DataSet LangPageNormalDataSet = new DataSet();
        /// <summary>
        /// Labels that fit on one page, shown in lbNumLabelPerPage and used as the upper cap for
        /// the start position. ReadDatFile computes it; the paper dialog can replace it.
        /// </summary>
        public long m_lNumLabelPerPage = 0;

        /// <summary>
        /// Label columns that fit across the page. It is recomputed before each print job and
        /// drives the column wrap in the page handler.
        /// </summary>
        int m_iMaxNumLabelWidthPerPage = 0;
        /// <summary>
        /// Label rows that fit down the page. A page stops taking labels once the row index reaches
        /// this value.
        /// </summary>
        int m_iMaxNumLabelHeightPerPage = 0;
        public float m_fPageWidth = 21.0F; // ความกว้างของ Page
        public float m_fPageHeight = 29.7F; // ความสูงของ Page
        public float m_fMarginsLeft = 0.29F; // ความห่าง Margins ด้านซ้าย ของ Page ก่อนเริ่ม Label
        public float m_fMarginsTop = 0.4F; // ความห่าง Margins ด้านบน ของ Page ก่อนเริ่ม Label
        public float m_fMarginsRight = 0.0F; // ความห่าง Margins ด้านขวา ของ Page ก่อนเริ่ม Label
        public float m_fMarginsButtom = 0.4F; // ความห่าง Margins ด้านล่าง ของ Page ก่อนเริ่ม Label
        public float m_fGapWidth = 0.0F; // ความห่าง ของ 2 Label ด้านกว้าง
        public float m_fGapHeight = 0.0F; // ความห่าง ของ 2 Label ด้านสูง
        public float m_fLabelWidth = 10.2F; // ความกว้างของ Label
        public float m_fLabelHeight = 5.75F; // ความสูงของ Label
        public bool m_bShowBorder = true; // แสดง Border ของ Label true = แสดง
        /// <summary>
        /// Each element below has a show flag, an offset from the label's top-left corner (in the
        /// same units as the page size), and a box size. Text elements also have a font size and an
        /// alignment code.
        /// </summary>
        public bool m_bShowLogo = true;
        public float m_fLogoX = 0.1F;
	    public float m_fLogoY = 0.8F;
        public float m_fLogoWidth = 2.5F;
        public float m_fLogoHeight = 1.4F;
        public bool m_bShowCompanyName = true;
        public float m_fCompanyNameX = 0.1F;
        public float m_fCompanyNameY = 0.1F;
        public float m_fCompanyNameWidth = 3.4F;
        public float m_fCompanyNameHeight = 0.7F;
        public float m_fCompanyNameFontsSize = 13.0F;
        /// <summary>
        /// Alignment codes: 0 draws left (Near), 1 centres, and any other value draws right (Far).
        /// </summary>
        public float m_fCompanyNameAlignment = 0.0F;

        /// <summary>
        /// The barcode is drawn only when the current row has a non-empty barcode string.
        /// </summary>
        public bool m_bShowBarcode = true;
        public float m_fBarcodeX = 3.5F;
        public float m_fBarcodeY = 0.1F;
        public float m_fBarcodeWidth = 6.6F;
        public float m_fBarcodeHeight = 1.2F;

        public bool m_bShowText1 = true;
        public float m_fText1X = 0.1F;
        public float m_fText1Y = 2.2F;
        public float m_fText1Width = 3.4F;
        public float m_fText1Height = 1.0F;
        public float m_fText1FontsSize = 20.0F;
        public float m_fText1Alignment = 0.0F;

        /// <summary>
        /// The cash discount amount. Its text is rebuilt from each grid row while printing.
        /// </summary>
        public bool m_bShowDiscountM = true;
        public float m_fDiscountMX = 3.5F;
        public float m_fDiscountMY = 0.2F;
        public float m_fDiscountMWidth = 5.5F;
        public float m_fDiscountMHeight = 3.2F;
        public float m_fDiscountMFontsSize = 80.0F;
        public float m_fDiscountMAlignment = 1.0F;

        /// <summary>
        /// Fixed text printed beside the discount amount. Its text comes from the settings file or
        /// the paper dialog, not from the grid.
        /// </summary>
        public bool m_bShowDiscountMSuffix = true;
        public float m_fDiscountMSuffixX = 8.8F;
        public float m_fDiscountMSuffixY = 2.2F;
        public float m_fDiscountMSuffixWidth = 1.3F;
        public float m_fDiscountMSuffixHeight = 1.0F;
        public float m_fDiscountMSuffixFontsSize = 20.0F;
        public float m_fDiscountMSuffixAlignment = 0.0F;

        /// <summary>
        /// The expiry line. Its text is built per row from the EDate column.
        /// </summary>
        public bool m_bShowEDate = true;
        public float m_fEDateX = 0.1F;
        public float m_fEDateY = 5.0F;
        public float m_fEDateWidth = 10.0F;
        public float m_fEDateHeight = 0.7F;
        public float m_fEDateFontsSize = 13.0F;
        public float m_fEDateAlignment = 0.0F;

        public bool m_bShowDetail1 = true;
        public float m_fDetail1X = 0.1F;
        public float m_fDetail1Y = 3.5F;
        public float m_fDetail1Width = 10.0F;
        public float m_fDetail1Height = 1.5F;
        public float m_fDetail1FontsSize = 13.0F;
        public float m_fDetail1Alignment = 0.0F;

        /// <summary>
        /// The only element hidden by default.
        /// </summary>
        public bool m_bShowDetail2 = false;
        public float m_fDetail2X = 0.1F;
        public float m_fDetail2Y = 5.0F;
        public float m_fDetail2Width = 10.0F;
        public float m_fDetail2Height = 0.7F;
        public float m_fDetail2FontsSize = 13.0F;
        public float m_fDetail2Alignment = 0.0F;
        /// <summary>
        /// These formats get their alignments in the Load handler. Page drawing uses its own local
        /// StringFormat.
        /// </summary>
        public StringFormat sfLeft = new StringFormat();
        public StringFormat sfRight = new StringFormat();
        public StringFormat sfCenter = new StringFormat();
        public StringFormat sfButtomCenter = new StringFormat();
        /// <summary>
        /// Makes the page handler skip the "start at" slots only on the first page of a job. The
        /// handler clears it after the first page and sets it again after the last.
        /// </summary>
        public bool m_bFirstPage = true;
        /// <summary>
        /// Index of the next grid row to print. It persists between page calls so that a job can go
        /// on where the previous page stopped.
        /// </summary>
        public int m_iCountRowLabel = 0;
        /// <summary>
        /// Copies of the current row still to print. A non-zero value left after one page makes the
        /// next page finish that row first.
        /// </summary>
        public long m_lNumber = 0;
        public string m_strCompanyName = "FenvoNix";
        public string m_strText1 = "คูปองส่วนลด";
        /// <summary>
        /// The fields from here to m_strDetail2 hold the current row's text. The page handler fills
        /// them and reuses them for each copy of that row.
        /// </summary>
        public string m_strBarcode = "";
        public string m_strDiscountM = "";
        public string m_strDiscountMSuffix = "บาท";
        public string m_strEDate = "";
        public string m_strDetail1 = "";
        public string m_strDetail2 = "";
		/// <summary>
		/// Relative path, so the file is looked up in the process's working directory.
		/// </summary>
		public string m_strCouponFileName = "printformcoupon.dat";

		public fPrintCoupon()
		{
			InitializeComponent();
            // Creates the "Label" table before the Load handler binds the grid to it.
            InitialDataSet();
		}

        /// <summary>
        /// Load must run in this order. The language data is filled first, then the grid is bound
        /// and its structure retrieved, so that the column setup below can find columns by name.
        /// The layout file is read last, so its values win over the field defaults.
        /// </summary>
        private void fPrintCoupon_Load(object sender, System.EventArgs e)
        {
            // This dialog is never shown here. It is only used to load the default language
            // entries and to supply the language file name.
            fPrintFormCoupon fPF = new fPrintFormCoupon();
            fPF.fParent = this;
            fPF.myClass = myClass;
            fPF.lLoginONumber = lLoginONumber;

            // เซ็ทค่า Text การแสดงผลตาม DataSet ภาษาที่ใช้
            myClass.InitLangDataSet(LangPageNormalDataSet);
            // Defaults are loaded first, then values from the file are loaded over them. Entries
            // the file lacks keep their defaults.
            fPF.LoadDefaultLang(1, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, fPF.m_strLangPageNormalFileName);

            // Binding followed by RetrieveStructure creates grid columns from the table schema.
            // Every RootTable.Columns["..."] lookup below depends on this step.
            dtG01.SetDataBinding(LabelDataSet, "Label");
            dtG01.RetrieveStructure();

            ChangeGridFormat();
            SetColumnColor();
            HideGridColumn();
            ChangeColumnCaption();
            SetCanEditColumn();
            // Sizes the columns after captions and formats are set, so the widths match what is
            // actually shown.
            dtG01.AutoSizeColumns();
            // The item count is set only here, from the table row count at load time.
            lbNumberItems.Text = LabelDataSet.Tables["Label"].Rows.Count.ToString() + " รายการ";

            // sfButtomCenter centres text horizontally and pushes it to the bottom of its
            // rectangle (LineAlignment Far).
            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;

            sfCenter.Alignment = StringAlignment.Center;

            sfButtomCenter.Alignment = StringAlignment.Center;
            sfButtomCenter.LineAlignment = StringAlignment.Far;

            // Fills the paper-size labels and the per-page count, and resets the start position to
            // 1.
            ReadDatFile();
	        this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Lets Escape close the form from any focused control, before the control can handle the
        /// key itself.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the message's WParam with the Escape key code, not keyData, so modifiers
            // held with Escape are not taken into account.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)	// Keys.Escape
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// Builds the table schema the rest of the form depends on. Number is the copy count summed
        /// and printed per row. ID groups rows for deletion. Barcode, DiscountM, EDate, Detail1 and
        /// Detail2 feed the printed label.
        /// </summary>
        private void InitialDataSet()
        {
            DataTable dt;
            DataColumn myDataColumn;

            // The table name "Label" is used as a string key throughout the form, so renaming it
            // here means changing every lookup.
            dt = new DataTable("Label");
            LabelDataSet.Tables.Add(dt);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Number";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "ID";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Barcode";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Name";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Price";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "DiscountM";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.DateTime");
            myDataColumn.ColumnName = "EDate";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Detail1";
            dt.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Detail2";
            dt.Columns.Add(myDataColumn);
        }

        /// <summary>
        /// Formats grid columns by their data type, not by name. A new numeric, decimal or date
        /// column picks up these formats automatically.
        /// </summary>
        private void ChangeGridFormat()
        {
            System.Type type01;

	        foreach (DataColumn myDataColumn in LabelDataSet.Tables["Label"].Columns)
            {
		        type01 = myDataColumn.DataType;

                // Integer columns (Number and ID here) show group separators with no decimals,
                // right-aligned. For example, 1500 shows as "1,500".
                if (type01 == System.Type.GetType("System.Int16") || type01 == System.Type.GetType("System.Int32") || type01 == System.Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (type01 == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns always show two places. For example, 50 shows as "50.00".
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = "#0.00";
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (type01 == System.Type.GetType("System.DateTime"))
                {
                    // Dates show the day, full month name and four-digit year, in the current
                    // culture.
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtG01.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Each column gets its own style object. Number and ID keep the grid default, so they look
        /// different from the shaded columns.
        /// </summary>
        private void SetColumnColor()
        {
            Janus.Windows.GridEX.GridEXFormatStyle col01 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle col02 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle col03 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle col04 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle col05 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle col06 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle col07 = new Janus.Windows.GridEX.GridEXFormatStyle();

            col01.BackColor = Color.Lavender;
            col02.BackColor = Color.Lavender;
            col03.BackColor = Color.Lavender;
            col04.BackColor = Color.Lavender;
            col05.BackColor = Color.Lavender;
            col06.BackColor = Color.Lavender;
            col07.BackColor = Color.Lavender;

            dtG01.RootTable.Columns["Barcode"].CellStyle = col01;
            dtG01.RootTable.Columns["Name"].CellStyle = col02;
            dtG01.RootTable.Columns["Price"].CellStyle = col03;
            dtG01.RootTable.Columns["DiscountM"].CellStyle = col04;
            dtG01.RootTable.Columns["EDate"].CellStyle = col05;
            dtG01.RootTable.Columns["Detail1"].CellStyle = col06;
            dtG01.RootTable.Columns["Detail2"].CellStyle = col07;
        }

        /// <summary>
        /// ID stays in the bound table for deletion but is not shown.
        /// </summary>
        private void HideGridColumn()
        {
            dtG01.RootTable.Columns["ID"].Visible = false;
        }

        /// <summary>
        /// Only these six captions are replaced. Number, ID and Barcode keep their column names as
        /// headers.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["Name"].Caption = "Coupon Name (ชื่อคูปอง)";
            dtG01.RootTable.Columns["Price"].Caption = "Customer Name (ชื่อลูกค้า)";
            dtG01.RootTable.Columns["DiscountM"].Caption = "ส่วนลดเงินสด";
            dtG01.RootTable.Columns["EDate"].Caption = "วันหมดอายุ";
            dtG01.RootTable.Columns["Detail1"].Caption = "Detail 1";
            dtG01.RootTable.Columns["Detail2"].Caption = "Detail 2";
        }

        /// <summary>
        /// These columns are read-only in the grid. Number and Barcode stay editable, and editing a
        /// cell triggers dtG01_CellEdited to recount the totals.
        /// </summary>
        private void SetCanEditColumn()
        {
            dtG01.RootTable.Columns["Name"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns["Price"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns["DiscountM"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns["EDate"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns["Detail1"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns["Detail2"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
        }

        /// <summary>
        /// Reads the layout file into the fields, then derives how many labels fit per page and
        /// shows the results. If the file is missing or any line fails, reading stops; values
        /// already read and the defaults are kept.
        /// </summary>
        private void ReadDatFile()
        {
	        StreamReader myStreamReader = null;
	        string strLine = "";
	        string[] strReadArray = new string[50];
	        int i01 = 0;

	        try
	        {
		        // Uses Encoding.Default, the system ANSI code page, so non-ASCII text such as a
		        // company name must be saved in that encoding.
		        myStreamReader = new StreamReader(File.OpenRead(m_strCouponFileName), Encoding.Default);
                myStreamReader.BaseStream.Seek(0, SeekOrigin.Begin);

		        // Each line is "Key = Value". Keys are matched exactly and are case-sensitive, and
		        // unknown keys are ignored.
		        while (!myStreamReader.EndOfStream)
		        {
			        strLine = myStreamReader.ReadLine();

			        // Splits on every '=', so a value that contains '=' keeps only the part before
			        // its first '='.
			        strReadArray = strLine.Split('=');
			        for (i01 = 0; i01 < strReadArray.Length; i01++)
			        {
				        // Trimming both sides lets the file use spaces around '='.
				        strReadArray[i01] = strReadArray[i01].Trim();
			        }

			        // A Show* line or a numeric key with no '=' has no element [1]. The exception
			        // this throws lands in the empty catch and ends reading at that line.
			        switch (strReadArray[0])
			        {
                        case "ShowBorder":
                            // Only the exact text "yes" turns an element on; any other value,
                            // including "Yes", turns it off.
                            if (strReadArray[1] == "yes")
                            {
                                m_bShowBorder = true;
                            }
                            else
                            {
                                m_bShowBorder = false;
                            }
                            break;
			        case "ShowLogo":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowLogo = true;
				        }
				        else
				        {
					        m_bShowLogo = false;
				        }
				        break;
			        case "ShowCompanyName":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowCompanyName = true;
				        }
				        else
				        {
					        m_bShowCompanyName = false;
				        }
				        break;
			        case "CompanyName":
				        // Text keys check the length first, so "CompanyName" with no '=' leaves
				        // the current name as it is.
				        if (strReadArray.Length > 1)
				        {
					        m_strCompanyName = strReadArray[1];
				        }
				        break;
			        case "ShowBarcode":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowBarcode = true;
				        }
				        else
				        {
					        m_bShowBarcode = false;
				        }
				        break;
			        case "ShowText1":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowText1 = true;
				        }
				        else
				        {
					        m_bShowText1 = false;
				        }
				        break;
			        case "Text1":
				        if (strReadArray.Length > 1)
				        {
					        m_strText1 = strReadArray[1];
				        }
				        break;
			        case "ShowDiscountM":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowDiscountM = true;
				        }
				        else
				        {
					        m_bShowDiscountM = false;
				        }
				        break;
			        case "ShowDiscountMSuffix":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowDiscountMSuffix = true;
				        }
				        else
				        {
					        m_bShowDiscountMSuffix = false;
				        }
				        break;
			        case "DiscountMSuffix":
				        if (strReadArray.Length > 1)
				        {
					        m_strDiscountMSuffix = strReadArray[1];
				        }
				        break;
			        case "ShowEDate":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowEDate = true;
				        }
				        else
				        {
					        m_bShowEDate = false;
				        }
				        break;
			        case "ShowDetail1":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowDetail1 = true;
				        }
				        else
				        {
					        m_bShowDetail1 = false;
				        }
				        break;
			        case "ShowDetail2":
				        if (strReadArray[1] == "yes")
				        {
					        m_bShowDetail2 = true;
				        }
				        else
				        {
					        m_bShowDetail2 = false;
				        }
				        break;
			        case "PageWidth":
			            // Convert.ToDecimal follows the current culture, so the file's decimal
			            // separator must match it. Otherwise the exception ends reading.
			            m_fPageWidth = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "PageHeight":
			            m_fPageHeight = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "MarginsLeft":
			            m_fMarginsLeft = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "MarginsTop":
			            m_fMarginsTop = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "MarginsRight":
			            m_fMarginsRight = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "MarginsButtom":
			            m_fMarginsButtom = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "GapWidth":
			            m_fGapWidth = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "GapHeight":
			            m_fGapHeight = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "LabelWidth":
			            m_fLabelWidth = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "LabelHeight":
			            m_fLabelHeight = (float)Convert.ToDecimal(strReadArray[1]);
			            break;
			        case "LogoX":
				        m_fLogoX = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "LogoY":
				        m_fLogoY = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "LogoWidth":
				        m_fLogoWidth = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "LogoHeight":
				        m_fLogoHeight = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "CompanyNameX":
				        m_fCompanyNameX = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "CompanyNameY":
				        m_fCompanyNameY = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "CompanyNameWidth":
				        m_fCompanyNameWidth = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "CompanyNameHeight":
				        m_fCompanyNameHeight = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "CompanyNameFontsSize":
				        m_fCompanyNameFontsSize = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "CompanyNameAlignment":
				        m_fCompanyNameAlignment = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "BarcodeX":
				        m_fBarcodeX = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "BarcodeY":
				        m_fBarcodeY = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "BarcodeWidth":
				        m_fBarcodeWidth = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "BarcodeHeight":
				        m_fBarcodeHeight = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Text1X":
				        m_fText1X = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Text1Y":
				        m_fText1Y = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Text1Width":
				        m_fText1Width = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Text1Height":
				        m_fText1Height = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Text1FontsSize":
				        m_fText1FontsSize = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Text1Alignment":
				        m_fText1Alignment = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
                    case "DiscountMX":
				        m_fDiscountMX = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMY":
				        m_fDiscountMY = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMWidth":
				        m_fDiscountMWidth = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMHeight":
				        m_fDiscountMHeight = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMFontsSize":
				        m_fDiscountMFontsSize = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMAlignment":
				        m_fDiscountMAlignment = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMSuffixX":
                        m_fDiscountMSuffixX = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMSuffixY":
                        m_fDiscountMSuffixY = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMSuffixWidth":
                        m_fDiscountMSuffixWidth = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMSuffixHeight":
                        m_fDiscountMSuffixHeight = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMSuffixFontsSize":
				        m_fDiscountMSuffixFontsSize = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "DiscountMSuffixAlignment":
				        m_fDiscountMSuffixAlignment = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "EDateX":
				        m_fEDateX = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "EDateY":
				        m_fEDateY = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "EDateWidth":
				        m_fEDateWidth = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "EDateHeight":
				        m_fEDateHeight = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "EDateFontsSize":
				        m_fEDateFontsSize = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "EDateAlignment":
				        m_fEDateAlignment = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail1X":
				        m_fDetail1X = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail1Y":
				        m_fDetail1Y = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail1Width":
				        m_fDetail1Width = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail1Height":
				        m_fDetail1Height = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail1FontsSize":
				        m_fDetail1FontsSize = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail1Alignment":
				        m_fDetail1Alignment = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail2X":
				        m_fDetail2X = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail2Y":
				        m_fDetail2Y = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail2Width":
				        m_fDetail2Width = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail2Height":
				        m_fDetail2Height = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail2FontsSize":
				        m_fDetail2FontsSize = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        case "Detail2Alignment":
				        m_fDetail2Alignment = (float)Convert.ToDecimal(strReadArray[1]);
				        break;
			        }
		        }
	        }
	        catch
	        {
	        }

	        // Closed outside the try, so the file is released whether the loop ended normally or
	        // through the catch.
	        if (myStreamReader != null) 
	        {
		        myStreamReader.Close();
	        }

	        // The guard avoids dividing by zero when label size plus gap is not positive. In that
	        // case no label fits and the per-page count becomes 0.
	        if (m_fLabelWidth + m_fGapWidth > 0) 
            {
                // Usable width divided by label pitch, truncated to a whole number. With the
                // defaults, (21 − 0.29 − 0) / (10.2 + 0) = 2.03, so 2 columns.
                m_iMaxNumLabelWidthPerPage = (int)((m_fPageWidth - m_fMarginsLeft - m_fMarginsRight) / (m_fLabelWidth + m_fGapWidth));
	        }
	        else 
            {
		        m_iMaxNumLabelWidthPerPage = 0;
	        }

	        if (m_fLabelHeight + m_fGapHeight > 0) 
            {
		        // With the defaults, (29.7 − 0.4 − 0.4) / (5.75 + 0) = 5.03, so 5 rows.
		        m_iMaxNumLabelHeightPerPage = (int)((m_fPageHeight - m_fMarginsTop - m_fMarginsButtom) / (m_fLabelHeight + m_fGapHeight));
	        }
	        else 
            {
		        m_iMaxNumLabelHeightPerPage = 0;
	        }

	        // With the defaults, 2 × 5 = 10 labels per page.
	        m_lNumLabelPerPage = m_iMaxNumLabelWidthPerPage * m_iMaxNumLabelHeightPerPage;

	        // All sizes are shown with two decimals, in the units the form labels as cm.
	        lbPageWidth.Text = m_fPageWidth.ToString("#0.00");
	        lbPageHeight.Text = m_fPageHeight.ToString("#0.00");
	        lbLabelWidth.Text = m_fLabelWidth.ToString("#0.00");
	        lbLabelHeight.Text = m_fLabelHeight.ToString("#0.00");
	        lbGapLabelWidth.Text = m_fGapWidth.ToString("#0.00");
	        lbGapLabelHeight.Text = m_fGapHeight.ToString("#0.00");
	        lbNumLabelPerPage.Text = m_lNumLabelPerPage.ToString();

	        // The start position goes back to the first slot, because the per-page count may have
	        // changed.
	        tbStartAt.Text = "1";
        }

        /// <summary>
        /// Opens the coupon entry dialog, recounts the labels from whatever rows the grid then
        /// holds, and moves focus to the grid if it has any rows.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
	        btAddClick();
            CalTotalNumLabel();

      		if (dtG01.RowCount > 0) 
	        { 
              dtG01.Focus();
	        }
        }

        /// <summary>
        /// Shown modally, so the totals below are recalculated only after the dialog closes. The
        /// dialog gets this form through fPPrintCoupon, together with mode 1.
        /// </summary>
        private void btAddClick()
        {
	        fCoupon fC = new fCoupon();
	        fC.fPPrintCoupon = this;
	        fC.m_iMode = 1;
	        fC.WindowState = FormWindowState.Normal;
	        fC.myClass = myClass;
	        fC.lLoginONumber = lLoginONumber;
	        fC.ShowDialog();
        }

        /// <summary>
        /// Sums the Number column over the grid's rows, not the table's. For example, rows with 5,
        /// 2 and 10 copies show "17 ดวง".
        /// </summary>
        public void CalTotalNumLabel()
        {
	        long lTotalLabel = 0;
	        int i01 = 0;

	        for (i01 = 0; i01 < dtG01.RowCount; i01++)
	        {
                lTotalLabel = lTotalLabel + Convert.ToInt32(dtG01.GetRow(i01).Cells["Number"].Value);
	        }

	        lbTotalNumLabel.Text = lTotalLabel.ToString() + " ดวง";
        }

        /// <summary>
        /// Collects the IDs of all selected rows first, then deletes every table row that has each
        /// ID. Reading IDs before deleting keeps row indexes stable while they are read. A shared
        /// ID removes every row that carries it.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
	        string strFilter = "";
	        DataRow[] rows;
	        int i02 = 0;
	        long lBarcode = 0;
	        int iCountRow = 0;
	        
	        // Nothing is deleted unless at least one row is selected.
	        if (dtG01.SelectedItems.Count > 0)
	        {
                long[] IDDeleteArray;

                IDDeleteArray = new long[dtG01.SelectedItems.Count];

		        for (i02 = 0; i02 < dtG01.SelectedItems.Count; i02++)
		        {
                    // Maps the selected grid item to its underlying table row index, so grid
                    // sorting does not pick the wrong row.
                    iCountRow = dtG01.GetRow(dtG01.SelectedItems[i02].Position).RowIndex;
			        lBarcode = Convert.ToInt32(LabelDataSet.Tables["Label"].Rows[iCountRow]["ID"]);
			        IDDeleteArray[i02] = lBarcode;
                }

                for (int i01 = 0; i01 < IDDeleteArray.Length; i01++)
                {
			        strFilter = "ID = " + IDDeleteArray[i01].ToString();
			        rows = LabelDataSet.Tables["Label"].Select(strFilter);
			        for (int i03 = 0; i03 < rows.Length; i03++)
			        {
				        rows[i03].Delete();
			        }
		        }

		        // Commits the deletes, so the rows leave the table and the grid instead of staying
		        // as rows marked deleted.
		        LabelDataSet.Tables["Label"].AcceptChanges();
		        CalTotalNumLabel();
	        }
	        else
	        {
		        MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการจะลบ ก่อนกดปุ่ม Delete (ลบรายการ)", "Guide Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        }
        }

        /// <summary>
        /// Closes the form; the designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
	        this.Close();
        }

        /// <summary>
        /// Selecting all text on entry lets a typed digit replace the old value.
        /// </summary>
        private void tbStartAt_Enter(object sender, System.EventArgs e)
        {
	        tbStartAt.SelectAll();
        }

        /// <summary>
        /// Keys that myClass.CheckNumber rejects are swallowed. Enter selects the whole field
        /// again.
        /// </summary>
        private void tbStartAt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
	        if (!myClass.CheckNumber(e.KeyChar))
		        e.Handled = true;
	        if (e.KeyChar == (char)13)
		        tbStartAt.SelectAll();
        }

        private void tbStartAt_Leave(object sender, System.EventArgs e)
        {
	        tbStartAtLeave();
        }

        /// <summary>
        /// Normalises the start position. Text that does not parse becomes 0, and values above the
        /// per-page count are capped. For example, 15 with 10 labels per page becomes 10.
        /// </summary>
        private void tbStartAtLeave()
        {
	        long lStartAt = 0;

	        try 
	        {
                // Convert.ToInt32 throws on empty text, non-digits or overflow, and the catch then
                // turns any of these into 0.
                lStartAt = Convert.ToInt32(tbStartAt.Text);
	        }
	        catch 
	        {
		        lStartAt = 0;	
	        }

	        // Only the upper bound is checked. A value of 0 is kept, and printing then starts at
	        // the first slot.
	        if (lStartAt > m_lNumLabelPerPage)
	        {
		        lStartAt = m_lNumLabelPerPage;
	        }

	        tbStartAt.Text = lStartAt.ToString();
        }

        /// <summary>
        /// Opens the paper and layout dialog. Only a Yes result copies its values back; any other
        /// result leaves the current settings alone.
        /// </summary>
        private void btPaperSetting_Click(object sender, System.EventArgs e)
        {
	        fPrintFormCoupon fPF = new fPrintFormCoupon();

            fPF.fParent = this;
	        fPF.myClass = myClass;
	        fPF.lLoginONumber = lLoginONumber;
	        
	        // Every layout and display value is taken from the dialog, so the next print uses
	        // them. Column and row counts are recomputed when printing starts.
	        if (fPF.ShowDialog() == DialogResult.Yes)
	        {
		        // The per-page count is taken from the dialog, not recomputed here from the copied
		        // sizes.
		        m_lNumLabelPerPage = fPF.m_lNumLabelPerPage;
                // The three texts come straight from the dialog's text boxes, with trailing spaces
                // trimmed.
                m_strCompanyName = fPF.tbCompanyName.Text.TrimEnd();
                m_strText1 = fPF.tbText1.Text.TrimEnd();
                m_strDiscountMSuffix = fPF.tbDiscountMSuffix.Text.TrimEnd();
		        m_bShowCompanyName = fPF.m_bShowCompanyName;
                m_bShowBarcode = fPF.m_bShowBarcode;
                m_bShowText1 = fPF.m_bShowText1;
                m_bShowDiscountM = fPF.m_bShowDiscountM;
                m_bShowEDate = fPF.m_bShowEDate;
                m_bShowDetail1 = fPF.m_bShowDetail1;
                m_bShowDetail2 = fPF.m_bShowDetail2;
		        m_bShowLogo = fPF.m_bShowLogo;
		        m_bShowBorder = fPF.m_bShowBorder;
		        m_fPageWidth = fPF.m_fPageWidth;
		        m_fPageHeight = fPF.m_fPageHeight;
		        m_fMarginsLeft = fPF.m_fMarginsLeft;
		        m_fMarginsTop = fPF.m_fMarginsTop;
		        m_fMarginsRight = fPF.m_fMarginsRight;
		        m_fMarginsButtom = fPF.m_fMarginsButtom;
		        m_fGapWidth = fPF.m_fGapWidth;
		        m_fGapHeight = fPF.m_fGapHeight;
		        m_fLabelWidth = fPF.m_fLabelWidth;
		        m_fLabelHeight = fPF.m_fLabelHeight;
		        m_fLogoX = fPF.m_fLogoX;
	            m_fLogoY = fPF.m_fLogoY;
                m_fLogoWidth = fPF.m_fLogoWidth;
                m_fLogoHeight = fPF.m_fLogoHeight;
		        m_fCompanyNameX = fPF.m_fCompanyNameX;
		        m_fCompanyNameY = fPF.m_fCompanyNameY;
		        m_fCompanyNameWidth = fPF.m_fCompanyNameWidth;
		        m_fCompanyNameHeight = fPF.m_fCompanyNameHeight;
		        m_fCompanyNameFontsSize = fPF.m_fCompanyNameFontsSize;
		        m_fCompanyNameAlignment = fPF.m_fCompanyNameAlignment;
		        m_fBarcodeX = fPF.m_fBarcodeX;
		        m_fBarcodeY = fPF.m_fBarcodeY;
		        m_fBarcodeWidth = fPF.m_fBarcodeWidth;
		        m_fBarcodeHeight = fPF.m_fBarcodeHeight;
		        m_fText1X = fPF.m_fText1X;
		        m_fText1Y = fPF.m_fText1Y;
		        m_fText1Width = fPF.m_fText1Width;
		        m_fText1Height = fPF.m_fText1Height;
		        m_fText1FontsSize = fPF.m_fText1FontsSize;
		        m_fText1Alignment = fPF.m_fText1Alignment;
		        m_fDiscountMX = fPF.m_fDiscountMX;
		        m_fDiscountMY = fPF.m_fDiscountMY;
		        m_fDiscountMWidth = fPF.m_fDiscountMWidth;
		        m_fDiscountMHeight = fPF.m_fDiscountMHeight;
		        m_fDiscountMFontsSize = fPF.m_fDiscountMFontsSize;
		        m_fDiscountMAlignment = fPF.m_fDiscountMAlignment;
		        m_fDiscountMSuffixX = fPF.m_fDiscountMSuffixX;
		        m_fDiscountMSuffixY = fPF.m_fDiscountMSuffixY;
		        m_fDiscountMSuffixWidth = fPF.m_fDiscountMSuffixWidth;
		        m_fDiscountMSuffixHeight = fPF.m_fDiscountMSuffixHeight;
		        m_fDiscountMSuffixFontsSize = fPF.m_fDiscountMSuffixFontsSize;
		        m_fDiscountMSuffixAlignment = fPF.m_fDiscountMSuffixAlignment;
		        m_fEDateX = fPF.m_fEDateX;
		        m_fEDateY = fPF.m_fEDateY;
		        m_fEDateWidth = fPF.m_fEDateWidth;
		        m_fEDateHeight = fPF.m_fEDateHeight;
		        m_fEDateFontsSize = fPF.m_fEDateFontsSize;
		        m_fEDateAlignment = fPF.m_fEDateAlignment;
		        m_fDetail1X = fPF.m_fDetail1X;
		        m_fDetail1Y = fPF.m_fDetail1Y;
		        m_fDetail1Width = fPF.m_fDetail1Width;
		        m_fDetail1Height = fPF.m_fDetail1Height;
		        m_fDetail1FontsSize = fPF.m_fDetail1FontsSize;
		        m_fDetail1Alignment = fPF.m_fDetail1Alignment;
		        m_fDetail2X = fPF.m_fDetail2X;
		        m_fDetail2Y = fPF.m_fDetail2Y;
		        m_fDetail2Width = fPF.m_fDetail2Width;
		        m_fDetail2Height = fPF.m_fDetail2Height;
		        m_fDetail2FontsSize = fPF.m_fDetail2FontsSize;
		        m_fDetail2Alignment = fPF.m_fDetail2Alignment;

                // Refreshes the displayed sizes and per-page count to match the copied values.
                lbPageWidth.Text = m_fPageWidth.ToString("#0.00");
                lbPageHeight.Text = m_fPageHeight.ToString("#0.00");
                lbLabelWidth.Text = m_fLabelWidth.ToString("#0.00");
                lbLabelHeight.Text = m_fLabelHeight.ToString("#0.00");
                lbGapLabelWidth.Text = m_fGapWidth.ToString("#0.00");
                lbGapLabelHeight.Text = m_fGapHeight.ToString("#0.00");
		        lbNumLabelPerPage.Text = m_lNumLabelPerPage.ToString();
                // Resets the start position to the first slot, since the old position may not fit
                // the new layout.
                tbStartAt.Text = "1";
	        }
        }

        /// <summary>
        /// Any cell edit, including a changed copy count in Number, refreshes the total label
        /// count.
        /// </summary>
        private void dtG01_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
	        CalTotalNumLabel();
        }

        private void btPrint_Click(object sender, System.EventArgs e)
        {
	        btPrintClick();
        }

        /// <summary>
        /// Makes sure the start position is valid before printing, even if the text box never lost
        /// focus.
        /// </summary>
        private void MakeTrueValue()
        {
	        tbStartAtLeave();
        }

        /// <summary>
        /// Runs one print job. It asks for a printer, validates the start slot, recomputes the grid
        /// of labels, resets the job state, then prints or previews through PD_PrintPageCoupon.
        /// </summary>
        private void btPrintClick()
        {
	        // With an empty grid, no dialog opens and a message asks the user to add items first.
	        if (dtG01.RowCount > 0) 
	        {
		        fPrinterSelect fPSct = new fPrinterSelect();
		        fPSct.myClass = myClass;

		        if (fPSct.ShowDialog() == DialogResult.OK)
		        {
				    // StandardPrintController sends pages without the status dialog that WinForms
				    // shows by default.
				    StandardPrintController pc = new StandardPrintController();
				    System.Drawing.Printing.PrintDocument PD = new System.Drawing.Printing.PrintDocument();

			        // Must run before the page handler reads tbStartAt on the first page.
			        MakeTrueValue();

			        // Recomputed here because the paper dialog may have changed sizes since load.
			        // Uses the same formula and zero guard as ReadDatFile.
			        if (m_fLabelWidth + m_fGapWidth > 0) 
			        {
                        m_iMaxNumLabelWidthPerPage = (int)((m_fPageWidth - m_fMarginsLeft - m_fMarginsRight) / (m_fLabelWidth + m_fGapWidth));
			        }
			        else 
			        {
				        m_iMaxNumLabelWidthPerPage = 0;
			        }

			        if (m_fLabelHeight + m_fGapHeight > 0) 
			        {
				        m_iMaxNumLabelHeightPerPage = (int)((m_fPageHeight - m_fMarginsTop - m_fMarginsButtom) / (m_fLabelHeight + m_fGapHeight));
			        }
			        else 
			        {
				        m_iMaxNumLabelHeightPerPage = 0;
			        }

			        // Resets the job state, so the first page applies the start offset and the
			        // rows are read from the top again.
			        m_bFirstPage = true;
			        m_iCountRowLabel = 0;

				    // Uses the printer name chosen in the selection dialog.
				    PD.PrinterSettings.PrinterName = fPSct.cbPrinter.Text;
				    PD.PrintController = pc;
				    // Each page, whether printed or previewed, comes from this handler, which
				    // reads and updates the form's job-state fields.
				    PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageCoupon);

				    try 
				    {
					    // In preview mode the dialog renders the document through the same handler
					    // instead of sending it to the printer.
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
				    catch (Exception Ex) 
				    {
					    MessageBox.Show(Ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				    }

				    // Disposed after printing or preview finishes, and also after a failure that
				    // the message box reported.
				    if (PD != null)
				    {
					    PD.Dispose();
					    PD = null;
				    }
		        }
	        }
	        else
	        {
		        MessageBox.Show("กรุณาเพิ่มรายการที่ต้องการจะพิมพ์ Label Barcode\nก่อนกดปุ่ม " + btPrint.Text, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        }
        }

        /// <summary>
        /// Draws one page of labels. It fills slots left to right, then top to bottom. First it
        /// finishes copies left over from the previous page, then takes grid rows from
        /// m_iCountRowLabel onward until the page's rows run out. Job state lives in fields so each
        /// page resumes where the last one stopped.
        /// </summary>
        private void PD_PrintPageCoupon(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float fPixelX;
            float fPixelY;

            Pen pen01 = new Pen(Color.Black, 1);
            float fStartX = 0;
            float fStartY = 0;

            SizeF sizeNumber;
            float fBarcodeFontSize = 0;
            Font BarcodeFonts = null;
            Font CompanyNameFonts = null;
            Font Text1Fonts = null;
            Font DiscountMFonts = null;
            Font DiscountMSuffixFonts = null;
            Font EDateFonts = null;
            Font Detail1Fonts = null;
            Font Detail2Fonts = null;
            long lNumber = 0;
            int iColumn = 0;
            int iRow = 0;

            // One format object is shared by every text element. Each element sets its alignment
            // again before it draws.
            StringFormat sfLeftCenter = new StringFormat();
            float barcodePixelX = 0;
            Font workingFont = null;
            string strFontName = "";
            Image ImageFile = null;
            string strCurrentDir = "";
            float fLogoPositionX = 0;
            float fLogoPositionY = 0;
            string strBarcode = "";
            decimal decTemp;

            // Only the font face comes from the language data. Each size comes from the layout
            // fields, and the barcode face also uses the company-name size as its base.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Barcode", 0f, out strFontName, out workingFont);
            BarcodeFonts = new Font(workingFont.Name, m_fCompanyNameFontsSize);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CompanyName", 0f, out strFontName, out workingFont);
            CompanyNameFonts = new Font(workingFont.Name, m_fCompanyNameFontsSize);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Text1", 0f, out strFontName, out workingFont);
            Text1Fonts = new Font(workingFont.Name, m_fText1FontsSize);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DiscountM", 0f, out strFontName, out workingFont);
            DiscountMFonts = new Font(workingFont.Name, m_fDiscountMFontsSize);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DiscountMSuffix", 0f, out strFontName, out workingFont);
            DiscountMSuffixFonts = new Font(workingFont.Name, m_fDiscountMSuffixFontsSize);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "EDate", 0f, out strFontName, out workingFont);
            EDateFonts = new Font(workingFont.Name, m_fEDateFontsSize);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Detail1", 0f, out strFontName, out workingFont);
            Detail1Fonts = new Font(workingFont.Name, m_fDetail1FontsSize);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Detail2", 0f, out strFontName, out workingFont);
            Detail2Fonts = new Font(workingFont.Name, m_fDetail2FontsSize);

	        // On the first page only, skips (start − 1) slots. For example, start 4 with 2 columns
	        // gives row 0 col 1, then row 1 col 0, then row 1 col 1, so printing begins in the
	        // fourth slot.
	        if (m_bFirstPage)
	        {
		        // A start of 0 gives −1 here, so the skip loop does not run and printing starts at
		        // the first slot.
		        lNumber = Convert.ToInt32(tbStartAt.Text) - 1;
		        while (lNumber > 0)
		        {
			        iColumn = iColumn + 1;
			        if (iColumn >= m_iMaxNumLabelWidthPerPage)
			        {
				        iColumn = 0;
				        iRow = iRow + 1;
			        }
			        lNumber = lNumber - 1;
		        }
		        m_bFirstPage = false;
	        }

            // Drawing units per page unit on each axis. For example, a clip width of 827 units
            // over a 21-wide page gives about 39.4 per unit. Every position and size below is
            // scaled by these factors.
            fPixelX = (float)ev.Graphics.VisibleClipBounds.Width / (float)m_fPageWidth;
            fPixelY = (float)ev.Graphics.VisibleClipBounds.Height / (float)m_fPageHeight;

	        // The logo is reloaded on each page from the working directory. If the file is not
	        // found, the image stays null and the logo is skipped.
	        try 
	        {
		        strCurrentDir = System.IO.Directory.GetCurrentDirectory();
                ImageFile = Image.FromFile(strCurrentDir + "\\" + myClass.m_strLogoImageName);
	        }
	        catch (FileNotFoundException) 
	        {
	        }

	        // Finishes copies of the row that the previous page could not fit, reusing the row
	        // text still held in the m_str fields.
	        while (m_lNumber > 0 && iRow < m_iMaxNumLabelHeightPerPage)
	        {
                // รูป Logo
		        
		        if (m_bShowLogo && ImageFile != null)
		        {
			        // ปรับขนาดของรูป ให้อยู่ใน Rectangle ที่กำหนด
			        float fLogoHeightFile = ImageFile.Height;
			        // Scales the logo to fit its box while keeping the aspect ratio, then centres
			        // it. For example, a 400×200 image in a 100×56 box goes to 112×56 (fit
			        // height), then 100×50 (fit width), with a vertical offset of 3.
			        float fLogoWidthFile = ImageFile.Width;
			        float fLogoWidthTemp = m_fLogoWidth;
			        float fLogoHeightTemp = m_fLogoHeight;
                    if (fLogoHeightFile > fPixelY * fLogoHeightTemp)
			        {
                        fLogoWidthFile = (float)(fLogoWidthFile * (fPixelY * fLogoHeightTemp) / fLogoHeightFile);
                        fLogoHeightFile = (float)(fPixelY * fLogoHeightTemp);
			        }
                    if (fLogoWidthFile > fPixelX * fLogoWidthTemp)
			        {
				        fLogoHeightFile = (float)(fLogoHeightFile * (fPixelX * fLogoWidthTemp) / fLogoWidthFile);
				        fLogoWidthFile = (float)(fPixelX * fLogoWidthTemp);
			        }

                    // The centring offsets are set only when the scaled image is smaller than the
                    // box on that axis.
                    if (fLogoWidthFile < fPixelX * fLogoWidthTemp)
			        {
                        fLogoPositionX = (float)((fPixelX * fLogoWidthTemp - fLogoWidthFile) / 2);
			        }

                    if (fLogoHeightFile < fPixelY * fLogoHeightTemp)
			        {
                        fLogoPositionY = (float)((fPixelY * fLogoHeightTemp - fLogoHeightFile) / 2);
			        }

			        // Each element's position is the page margin, plus the column or row times the
			        // label pitch (label size plus gap), plus the element's offset inside the
			        // label.
			        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fLogoX;
			        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fLogoY;
		            ev.Graphics.DrawImage(ImageFile, (float)(fPixelX * fStartX) + fLogoPositionX, (float)(fPixelY * fStartY) + fLogoPositionY, fLogoWidthFile, fLogoHeightFile);
                }

		        // ชื่อ Shop
		        if (m_bShowCompanyName)
		        {
                    // Company name: positioned like the logo, and drawn into its box with the
                    // chosen horizontal alignment.
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fCompanyNameX;
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fCompanyNameY;

			        // Alignment is a float code compared exactly: 0 left, 1 centre, anything else
			        // right.
			        if (m_fCompanyNameAlignment == 0)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Near;
			        }
			        else if (m_fCompanyNameAlignment == 1)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Center;
			        }
			        else
			        {
				        sfLeftCenter.Alignment = StringAlignment.Far;
			        }
			        // Text always starts at the top of its box. Text that does not fit is clipped
			        // by the rectangle.
			        sfLeftCenter.LineAlignment = StringAlignment.Near;

			        // The company name comes from settings, not from the grid row, so it is the
			        // same on every label.
			        ev.Graphics.DrawString(m_strCompanyName, CompanyNameFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fCompanyNameWidth, fPixelY * m_fCompanyNameHeight), sfLeftCenter);
		        }

		        // Text1
		        if (m_bShowText1)
		        {
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fText1X;
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fText1Y;

			        if (m_fText1Alignment == 0)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Near;
			        }
			        else if (m_fText1Alignment == 1)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Center;
			        }
			        else
			        {
				        sfLeftCenter.Alignment = StringAlignment.Far;
			        }
			        sfLeftCenter.LineAlignment = StringAlignment.Near;

			        ev.Graphics.DrawString(m_strText1, Text1Fonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fText1Width, fPixelY * m_fText1Height), sfLeftCenter);
                }

		        // DiscountM
		        if (m_bShowDiscountM)
		        {
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDiscountMX;
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDiscountMY;

			        if (m_fDiscountMAlignment == 0)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Near;
			        }
			        else if (m_fDiscountMAlignment == 1)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Center;
			        }
			        else
			        {
				        sfLeftCenter.Alignment = StringAlignment.Far;
			        }
			        sfLeftCenter.LineAlignment = StringAlignment.Near;

			        ev.Graphics.DrawString(m_strDiscountM, DiscountMFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDiscountMWidth, fPixelY * m_fDiscountMHeight), sfLeftCenter);
                }

		        // DiscountMSuffix
		        if (m_bShowDiscountMSuffix)
		        {
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDiscountMSuffixX;
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDiscountMSuffixY;

			        if (m_fDiscountMSuffixAlignment == 0)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Near;
			        }
			        else if (m_fDiscountMSuffixAlignment == 1)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Center;
			        }
			        else
			        {
				        sfLeftCenter.Alignment = StringAlignment.Far;
			        }
			        sfLeftCenter.LineAlignment = StringAlignment.Near;

			        ev.Graphics.DrawString(m_strDiscountMSuffix, DiscountMSuffixFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDiscountMSuffixWidth, fPixelY * m_fDiscountMSuffixHeight), sfLeftCenter);
                }

		        // m_bShowEDate
		        if (m_bShowEDate)
		        {
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fEDateX;
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fEDateY;

			        if (m_fEDateAlignment == 0)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Near;
			        }
			        else if (m_fEDateAlignment == 1)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Center;
			        }
			        else
			        {
				        sfLeftCenter.Alignment = StringAlignment.Far;
			        }
			        sfLeftCenter.LineAlignment = StringAlignment.Near;

			        ev.Graphics.DrawString(m_strEDate, EDateFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fEDateWidth, fPixelY * m_fEDateHeight), sfLeftCenter);
                }

		        // m_bShowDetail1
		        if (m_bShowDetail1)
		        {
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDetail1X;
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDetail1Y;

			        if (m_fDetail1Alignment == 0)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Near;
			        }
			        else if (m_fDetail1Alignment == 1)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Center;
			        }
			        else
			        {
				        sfLeftCenter.Alignment = StringAlignment.Far;
			        }
			        sfLeftCenter.LineAlignment = StringAlignment.Near;

			        ev.Graphics.DrawString(m_strDetail1, Detail1Fonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDetail1Width, fPixelY * m_fDetail1Height), sfLeftCenter);
			        // Detail1 alone also gets a one-unit outline around its text box.
			        ev.Graphics.DrawRectangle(pen01, fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDetail1Width, fPixelY * m_fDetail1Height);
		        }

		        // m_bShowDetail2
		        if (m_bShowDetail2)
		        {
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDetail2X;
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDetail2Y;

			        if (m_fDetail2Alignment == 0)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Near;
			        }
			        else if (m_fDetail2Alignment == 1)
			        {
				        sfLeftCenter.Alignment = StringAlignment.Center;
			        }
			        else
			        {
				        sfLeftCenter.Alignment = StringAlignment.Far;
			        }
			        sfLeftCenter.LineAlignment = StringAlignment.Near;

			        ev.Graphics.DrawString(m_strDetail2, Detail2Fonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDetail2Width, fPixelY * m_fDetail2Height), sfLeftCenter);
                }

		        // Barcode
                if (m_bShowBarcode)
		        {
			        // Rows with an empty barcode print everything except the bars and the barcode
			        // text.
			        if (m_strBarcode != "")
			        {
				        string strRunningString = "";
				        DataRow[] rsBarcode128 = null;
				        string strValueWeight = "";
				        long lTempASCII = 0;
				        long lTempValue = 0;
				        long lTemp = 0;
				        float fBarcodeWidthPerOne = 0;
                        float fBarcodeWidthHalf = 0;

                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fBarcodeX;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fBarcodeY;

                        strBarcode = m_strBarcode;

				        // Builds a Code 128 bar string: a start symbol whose value 104 seeds the
				        // checksum, one symbol per character looked up by ASCII code, a checksum
				        // symbol, then a stop pattern. GetBarAndSpaceFromBarSpaceWeights turns
				        // each weight string into the characters tested for '1' below.
				        strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights("211214");
				        lTemp = lTemp + 104;

				        // The checksum adds each character's table value times its 1-based
				        // position. For example, values 33 and 34 give 104 + 33×1 + 34×2 = 205.
				        for (int i04 = 0; i04 < strBarcode.Length; i04++)
				        {
					        // A character missing from the table adds no weight pattern from the
					        // table and counts as value 0 in the checksum.
					        rsBarcode128 = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("ASCII = " + Convert.ToInt64(strBarcode[i04]).ToString());
					        strValueWeight = "";
					        lTempValue = 0;
					        if (rsBarcode128.Length > 0)
					        {
						        lTempValue = Convert.ToInt32(rsBarcode128[0]["Value"]);
						        strValueWeight = Convert.ToString(rsBarcode128[0]["BarSpaceWeights"]).TrimEnd();
					        }
					        strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights(strValueWeight);

					        lTemp = lTemp + (lTempValue * (i04 + 1));
				        }

				        // The checksum is the sum modulo 103. For example, 205 % 103 = 102, and
				        // the symbol whose Value is 102 is then appended.
				        lTempASCII = lTemp % 103;

				        rsBarcode128 = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("Value = " + lTempASCII.ToString());
				        strValueWeight = "";
				        if (rsBarcode128.Length > 0)
				        {
					        strValueWeight = Convert.ToString(rsBarcode128[0]["BarSpaceWeights"]).TrimEnd();
				        }

				        strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights(strValueWeight);
				        // Appends the stop pattern after the checksum symbol.
				        strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights("2331112");

				        // Module width is the barcode box width in drawing units divided by the
				        // number of modules. For example, 260 units over 90 modules gives 2.89.
				        fBarcodeWidthPerOne = (float)(fPixelX * m_fBarcodeWidth / strRunningString.Length);
				        // ปัดเศษเข้า ถ้าความกว้างของ 1 Point ต่ำกว่า 1(Point) เพื่อได้ Barcode ที่ชัด
				        if ((float)(int)fBarcodeWidthPerOne >= 1) 
				        {
					        // Widths of 1 or more are truncated to whole units, so every bar has
					        // the same width. For example, 2.89 becomes 2.
					        fBarcodeWidthPerOne = (int)fBarcodeWidthPerOne;
				        }
				        else 
				        {
					        // Handles widths below 1 unit. barcodePixelX stays 0 in this method,
					        // so each threshold is infinite, no step matches, and the loop ends
					        // with a width of 0.
					        for (int i04 = 10; i04 > 0; i04--) 
					        {
						        if (fBarcodeWidthPerOne >= i04 * (100f / barcodePixelX)) 
						        {
							        fBarcodeWidthPerOne = i04 * (100f / barcodePixelX);
							        i04 = 0;
						        }

						        if (i04 == 1)
						        {
							        fBarcodeWidthPerOne = 0;
						        }
					        }
				        }

				        // Left padding that centres the bars in the box. For example, (260 − 2 ×
				        // 90) / 2 = 40.
				        fBarcodeWidthHalf = (float)((fPixelX * m_fBarcodeWidth - fBarcodeWidthPerOne * strRunningString.Length) / 2);

				        for (int i04 = 0; i04 < strRunningString.Length; i04++)
				        {
					        if (strRunningString[i04] == '1') 
					        {
				                // Draws one bar per '1' module, filling the top 70% of the barcode
				                // box. The rest is left for the text below.
				                ev.Graphics.FillRectangle(new SolidBrush(Color.Black), (int)(fPixelX * fStartX + fBarcodeWidthHalf) + (i04 * fBarcodeWidthPerOne), fPixelY * fStartY, fBarcodeWidthPerOne, fPixelY * m_fBarcodeHeight * ((float)0.7));
					        }
				        }

				        // Finds the font size for the barcode text by growing it in steps of 0.1
				        // until the text would be wider than the box, or its height divided by 1.3
				        // would reach half the box height.
				        sizeNumber = new SizeF(0, 0);
				        fBarcodeFontSize = 0;
				        while ((sizeNumber.Width < fPixelX * m_fBarcodeWidth) && ((sizeNumber.Height / 1.3) < fPixelY * m_fBarcodeHeight * (float)0.5))
				        {
					        fBarcodeFontSize = fBarcodeFontSize + (float)0.1;
				            sizeNumber = ev.Graphics.MeasureString(strBarcode, new Font(BarcodeFonts.Name, fBarcodeFontSize, FontStyle.Regular));
				        }
				        // Steps back one increment, to the last size that still fit.
				        fBarcodeFontSize = fBarcodeFontSize - (float)0.1;
				        sfLeftCenter.Alignment = StringAlignment.Center;
                        // With zero module width no bars are drawn, and the text is framed with
                        // dashes.
                        if (fBarcodeWidthPerOne == 0)
				        {
					        strBarcode = "-" + strBarcode + "-";
				        }
                        // The text box starts at 70% of the barcode height, raised by a third of
                        // the measured text height so that it sits against the bars.
                        ev.Graphics.DrawString(strBarcode, new Font(BarcodeFonts.Name, fBarcodeFontSize, FontStyle.Regular), Brushes.Black, new RectangleF(fPixelX * fStartX, (float)(fPixelY * fStartY + fPixelY * m_fBarcodeHeight * 0.7f - sizeNumber.Height / 3.2f), fPixelX * m_fBarcodeWidth, fPixelY * m_fBarcodeHeight * ((float)0.5)), sfLeftCenter);
			        }
		        }

		        // Border
		        if (m_bShowBorder)
		        {
                    fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth);
                    fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight);
			        // The border is drawn inset by one unit, so its right and bottom edges stay
			        // inside the label's width and height.
			        ev.Graphics.DrawRectangle(pen01, (float)(fPixelX * fStartX) + 1, (float)(fPixelY * fStartY) + 1, fPixelX * m_fLabelWidth - 1, fPixelY * m_fLabelHeight - 1);
		        }

		        // Moves to the next slot, wrapping to the next row after the last column. The
		        // outer loop condition stops the page once the row count is reached.
		        iColumn = iColumn + 1;
		        if (iColumn >= m_iMaxNumLabelWidthPerPage)
		        {
			        iColumn = 0;
			        iRow = iRow + 1;
		        }
		        // Decrements for every slot used, so a row interrupted by the page end keeps its
		        // remaining count for the next page.
		        m_lNumber = m_lNumber - 1;
	        }

	        // Takes further grid rows while the page still has room. Each row loads its values
	        // into the m_str fields, then prints its Number copies.
	        while (m_iCountRowLabel < dtG01.RowCount && iRow < m_iMaxNumLabelHeightPerPage)
	        {
		        // The copy count comes from the row's Number cell. A count of 0 prints nothing,
		        // and the row is still marked done.
		        m_lNumber = Convert.ToInt32(dtG01.GetRow(m_iCountRowLabel).Cells["Number"].Value);
                m_strBarcode = Convert.ToString(dtG01.GetRow(m_iCountRowLabel).Cells["Barcode"].Value).TrimEnd();
                
        		// Whole amounts print with group separators and no decimals. For example, 1500
        		// becomes "1,500"; other amounts use myClass's decimal format.
        		decTemp = Convert.ToDecimal(dtG01.GetRow(m_iCountRowLabel).Cells["DiscountM"].Value);
		        if (myClass.IsInteger(decTemp))
		        {
                    m_strDiscountM = decTemp.ToString("#,##0");
		        }
		        else
		        {
                    m_strDiscountM = decTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		        }

                // The expiry date uses the current culture's long date format, after a fixed Thai
                // prefix.
                m_strEDate = "หมดเขตการใช้คูปอง : " + Convert.ToDateTime(dtG01.GetRow(m_iCountRowLabel).Cells["EDate"].Value).ToLongDateString();
                m_strDetail1 = Convert.ToString(dtG01.GetRow(m_iCountRowLabel).Cells["Detail1"].Value).TrimEnd();
                m_strDetail2 = Convert.ToString(dtG01.GetRow(m_iCountRowLabel).Cells["Detail2"].Value).TrimEnd();

		        // Prints this row's copies with the same steps as the carry-over loop above. A
		        // change to one element's drawing has to be made in both loops.
		        while (m_lNumber > 0 && iRow < m_iMaxNumLabelHeightPerPage)
		        {
                    // รูป Logo
		        
		            if (m_bShowLogo && ImageFile != null)
		            {
			            // ปรับขนาดของรูป ให้อยู่ใน Rectangle ที่กำหนด
			            float fLogoHeightFile = ImageFile.Height;
			            // The scaling and centring match the carry-over loop: fit height, then
			            // width, then centre inside the logo box.
			            float fLogoWidthFile = ImageFile.Width;
			            float fLogoWidthTemp = m_fLogoWidth;
			            float fLogoHeightTemp = m_fLogoHeight;
                        if (fLogoHeightFile > fPixelY * fLogoHeightTemp)
			            {
                            fLogoWidthFile = (float)(fLogoWidthFile * (fPixelY * fLogoHeightTemp) / fLogoHeightFile);
                            fLogoHeightFile = (float)(fPixelY * fLogoHeightTemp);
			            }
                        if (fLogoWidthFile > fPixelX * fLogoWidthTemp)
			            {
				            fLogoHeightFile = (float)(fLogoHeightFile * (fPixelX * fLogoWidthTemp) / fLogoWidthFile);
				            fLogoWidthFile = (float)(fPixelX * fLogoWidthTemp);
			            }

                        if (fLogoWidthFile < fPixelX * fLogoWidthTemp)
			            {
                            fLogoPositionX = (float)((fPixelX * fLogoWidthTemp - fLogoWidthFile) / 2);
			            }

                        if (fLogoHeightFile < fPixelY * fLogoHeightTemp)
			            {
                            fLogoPositionY = (float)((fPixelY * fLogoHeightTemp - fLogoHeightFile) / 2);
			            }

			            fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fLogoX;
			            fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fLogoY;
		                ev.Graphics.DrawImage(ImageFile, (float)(fPixelX * fStartX) + fLogoPositionX, (float)(fPixelY * fStartY) + fLogoPositionY, fLogoWidthFile, fLogoHeightFile);
                    }

		            // ชื่อ Shop
		            if (m_bShowCompanyName)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fCompanyNameX;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fCompanyNameY;

			            if (m_fCompanyNameAlignment == 0)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Near;
			            }
			            else if (m_fCompanyNameAlignment == 1)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Center;
			            }
			            else
			            {
				            sfLeftCenter.Alignment = StringAlignment.Far;
			            }
			            sfLeftCenter.LineAlignment = StringAlignment.Near;

			            ev.Graphics.DrawString(m_strCompanyName, CompanyNameFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fCompanyNameWidth, fPixelY * m_fCompanyNameHeight), sfLeftCenter);
		            }

		            // Text1
		            if (m_bShowText1)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fText1X;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fText1Y;

			            if (m_fText1Alignment == 0)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Near;
			            }
			            else if (m_fText1Alignment == 1)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Center;
			            }
			            else
			            {
				            sfLeftCenter.Alignment = StringAlignment.Far;
			            }
			            sfLeftCenter.LineAlignment = StringAlignment.Near;

			            ev.Graphics.DrawString(m_strText1, Text1Fonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fText1Width, fPixelY * m_fText1Height), sfLeftCenter);
                    }

		            // DiscountM
		            if (m_bShowDiscountM)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDiscountMX;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDiscountMY;

			            if (m_fDiscountMAlignment == 0)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Near;
			            }
			            else if (m_fDiscountMAlignment == 1)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Center;
			            }
			            else
			            {
				            sfLeftCenter.Alignment = StringAlignment.Far;
			            }
			            sfLeftCenter.LineAlignment = StringAlignment.Near;

			            ev.Graphics.DrawString(m_strDiscountM, DiscountMFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDiscountMWidth, fPixelY * m_fDiscountMHeight), sfLeftCenter);
                    }

		            // DiscountMSuffix
		            if (m_bShowDiscountMSuffix)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDiscountMSuffixX;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDiscountMSuffixY;

			            if (m_fDiscountMSuffixAlignment == 0)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Near;
			            }
			            else if (m_fDiscountMSuffixAlignment == 1)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Center;
			            }
			            else
			            {
				            sfLeftCenter.Alignment = StringAlignment.Far;
			            }
			            sfLeftCenter.LineAlignment = StringAlignment.Near;

			            ev.Graphics.DrawString(m_strDiscountMSuffix, DiscountMSuffixFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDiscountMSuffixWidth, fPixelY * m_fDiscountMSuffixHeight), sfLeftCenter);
                    }

		            // m_bShowEDate
		            if (m_bShowEDate)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fEDateX;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fEDateY;

			            if (m_fEDateAlignment == 0)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Near;
			            }
			            else if (m_fEDateAlignment == 1)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Center;
			            }
			            else
			            {
				            sfLeftCenter.Alignment = StringAlignment.Far;
			            }
			            sfLeftCenter.LineAlignment = StringAlignment.Near;

			            ev.Graphics.DrawString(m_strEDate, EDateFonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fEDateWidth, fPixelY * m_fEDateHeight), sfLeftCenter);
                    }

		            // m_bShowDetail1
		            if (m_bShowDetail1)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDetail1X;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDetail1Y;

			            if (m_fDetail1Alignment == 0)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Near;
			            }
			            else if (m_fDetail1Alignment == 1)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Center;
			            }
			            else
			            {
				            sfLeftCenter.Alignment = StringAlignment.Far;
			            }
			            sfLeftCenter.LineAlignment = StringAlignment.Near;

			            ev.Graphics.DrawString(m_strDetail1, Detail1Fonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDetail1Width, fPixelY * m_fDetail1Height), sfLeftCenter);
			            ev.Graphics.DrawRectangle(pen01, fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDetail1Width, fPixelY * m_fDetail1Height);
		            }

		            // m_bShowDetail2
		            if (m_bShowDetail2)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fDetail2X;
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fDetail2Y;

			            if (m_fDetail2Alignment == 0)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Near;
			            }
			            else if (m_fDetail2Alignment == 1)
			            {
				            sfLeftCenter.Alignment = StringAlignment.Center;
			            }
			            else
			            {
				            sfLeftCenter.Alignment = StringAlignment.Far;
			            }
			            sfLeftCenter.LineAlignment = StringAlignment.Near;

			            ev.Graphics.DrawString(m_strDetail2, Detail2Fonts, Brushes.Black, new RectangleF(fPixelX * fStartX, fPixelY * fStartY, fPixelX * m_fDetail2Width, fPixelY * m_fDetail2Height), sfLeftCenter);
                    }

		            // Barcode
                    if (m_bShowBarcode)
		            {
			            // Bar string, checksum and text sizing follow the same steps as the
			            // barcode block in the carry-over loop.
			            if (m_strBarcode != "")
			            {
				            string strRunningString = "";
				            DataRow[] rsBarcode128 = null;
				            string strValueWeight = "";
				            long lTempASCII = 0;
				            long lTempValue = 0;
				            long lTemp = 0;
				            float fBarcodeWidthPerOne = 0;
                            float fBarcodeWidthHalf = 0;

                            fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth) + m_fBarcodeX;
                            fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight) + m_fBarcodeY;

                            strBarcode = m_strBarcode;

				            strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights("211214");
				            lTemp = lTemp + 104;

				            for (int i04 = 0; i04 < strBarcode.Length; i04++)
				            {
					            rsBarcode128 = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("ASCII = " + Convert.ToInt64(strBarcode[i04]).ToString());
					            strValueWeight = "";
					            lTempValue = 0;
					            if (rsBarcode128.Length > 0)
					            {
						            lTempValue = Convert.ToInt32(rsBarcode128[0]["Value"]);
						            strValueWeight = Convert.ToString(rsBarcode128[0]["BarSpaceWeights"]).TrimEnd();
					            }
					            strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights(strValueWeight);

					            lTemp = lTemp + (lTempValue * (i04 + 1));
				            }

				            lTempASCII = lTemp % 103;

				            rsBarcode128 = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("Value = " + lTempASCII.ToString());
				            strValueWeight = "";
				            if (rsBarcode128.Length > 0)
				            {
					            strValueWeight = Convert.ToString(rsBarcode128[0]["BarSpaceWeights"]).TrimEnd();
				            }

				            strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights(strValueWeight);
				            strRunningString = strRunningString + myClass.GetBarAndSpaceFromBarSpaceWeights("2331112");

				            fBarcodeWidthPerOne = (float)(fPixelX * m_fBarcodeWidth / strRunningString.Length);
				            // ปัดเศษเข้า ถ้าความกว้างของ 1 Point ต่ำกว่า 1(Point) เพื่อได้ Barcode ที่ชัด
				            if ((float)(int)fBarcodeWidthPerOne >= 1) 
				            {
					            fBarcodeWidthPerOne = (int)fBarcodeWidthPerOne;
				            }
				            else 
				            {
					            for (int i04 = 10; i04 > 0; i04--) 
					            {
						            if (fBarcodeWidthPerOne >= i04 * (100f / barcodePixelX)) 
						            {
							            fBarcodeWidthPerOne = i04 * (100f / barcodePixelX);
							            i04 = 0;
						            }

						            if (i04 == 1)
						            {
							            fBarcodeWidthPerOne = 0;
						            }
					            }
				            }

				            fBarcodeWidthHalf = (float)((fPixelX * m_fBarcodeWidth - fBarcodeWidthPerOne * strRunningString.Length) / 2);

				            for (int i04 = 0; i04 < strRunningString.Length; i04++)
				            {
					            if (strRunningString[i04] == '1') 
					            {
				                    // Each '1' module becomes one black bar, offset from the
				                    // centred left edge by its module index.
				                    ev.Graphics.FillRectangle(new SolidBrush(Color.Black), (int)(fPixelX * fStartX + fBarcodeWidthHalf) + (i04 * fBarcodeWidthPerOne), fPixelY * fStartY, fBarcodeWidthPerOne, fPixelY * m_fBarcodeHeight * ((float)0.7));
					            }
				            }

				            sizeNumber = new SizeF(0, 0);
				            fBarcodeFontSize = 0;
				            while ((sizeNumber.Width < fPixelX * m_fBarcodeWidth) && ((sizeNumber.Height / 1.3) < fPixelY * m_fBarcodeHeight * (float)0.5))
				            {
					            fBarcodeFontSize = fBarcodeFontSize + (float)0.1;
				                sizeNumber = ev.Graphics.MeasureString(strBarcode, new Font(BarcodeFonts.Name, fBarcodeFontSize, FontStyle.Regular));
				            }
				            fBarcodeFontSize = fBarcodeFontSize - (float)0.1;
				            sfLeftCenter.Alignment = StringAlignment.Center;
                            if (fBarcodeWidthPerOne == 0)
				            {
					            strBarcode = "-" + strBarcode + "-";
				            }
                            ev.Graphics.DrawString(strBarcode, new Font(BarcodeFonts.Name, fBarcodeFontSize, FontStyle.Regular), Brushes.Black, new RectangleF(fPixelX * fStartX, (float)(fPixelY * fStartY + fPixelY * m_fBarcodeHeight * 0.7f - sizeNumber.Height / 3.2f), fPixelX * m_fBarcodeWidth, fPixelY * m_fBarcodeHeight * ((float)0.5)), sfLeftCenter);
			            }
		            }

		            // Border
		            if (m_bShowBorder)
		            {
                        fStartX = m_fMarginsLeft + iColumn * (m_fLabelWidth + m_fGapWidth);
                        fStartY = m_fMarginsTop + iRow * (m_fLabelHeight + m_fGapHeight);
			            ev.Graphics.DrawRectangle(pen01, (float)(fPixelX * fStartX) + 1, (float)(fPixelY * fStartY) + 1, fPixelX * m_fLabelWidth - 1, fPixelY * m_fLabelHeight - 1);
		            }

		            iColumn = iColumn + 1;
		            if (iColumn >= m_iMaxNumLabelWidthPerPage)
		            {
			            iColumn = 0;
			            iRow = iRow + 1;
		            }
		            // If the page fills up partway through a row, the remaining count stays here
		            // for the next page.
		            m_lNumber = m_lNumber - 1;
		        }
		        // Advances to the next row even if this one was cut short. The leftover copies
		        // live in m_lNumber and are printed first on the next page.
		        m_iCountRowLabel = m_iCountRowLabel + 1;
	        }

	        // Asks for another page while rows remain in the table or copies of the current row
	        // are left over.
	        if (m_iCountRowLabel < LabelDataSet.Tables["Label"].Rows.Count || m_lNumber > 0)
	        {
		        ev.HasMorePages = true;
	        }
	        else
	        {
		        // On the last page the job state is reset, so a later job, or a rerun of the same
		        // document such as the preview's print, starts from the first row and applies the
		        // start offset again.
		        ev.HasMorePages = false;
		        m_bFirstPage = true;
		        m_iCountRowLabel = 0;
	        }
        }
    }
}
