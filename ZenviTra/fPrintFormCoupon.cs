/*
 * Lets the user lay out a sheet of coupon labels and place nine elements on one coupon, then
 * stores the result as a text file of Key = value lines. On load it seeds font entries, builds two
 * DataSets, binds them to a page grid and a label grid, and reads the parent's coupon file into
 * the fields, after which InitialValue copies the fields into the grid rows. Edits flow the other
 * way: the page cell handler and UpdateLabelValue limit a changed row, copy it into the fields and
 * call DrawPaper, which redraws a scaled sheet and an enlarged coupon with the selected part in
 * cyan. Clicking the enlarged coupon selects the element under the cursor, and Save, Export and
 * Import all go through SaveToFile and ReadDatFile.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace ZenviTra
{
    /// <summary>
    /// Settings window for the coupon label layout. All sizes and positions are in cm, and element
    /// positions are measured from the label's top-left corner. The fields are the working copy:
    /// the grids display them, and edits flow back through the cell handlers and nudge buttons.
    /// </summary>
    public class fPrintFormCoupon : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before the form loads. Its m_strCouponFileName is read on open and written
        /// by Save.
        /// </summary>
        public fPrintCoupon fParent;
        /// <summary>
        /// Must be set before the form loads. It supplies the language data, number format, Code
        /// 128 table and base folder used throughout.
        /// </summary>
        public MyClass myClass;

        public long lLoginONumber = 0;
        /// <summary>
        /// Labels per sheet, recomputed on every DrawPaper.
        /// </summary>
        public long m_lNumLabelPerPage = 0;

        /// <summary>
        /// The defaults describe an A4 sheet with 10.2 × 5.75 cm coupons, two across and five down.
        /// </summary>
        public float m_fPageWidth = 21;//Unit = cm.
        /// <summary>
        /// Page width and height scale the sheet preview and bound the label count.
        /// dtGPageCellUpdated also uses them as the upper limit for margins, gaps and label size
        /// when one of those is edited.
        /// </summary>
        public float m_fPageHeight = 29.7f;
        public float m_fMarginsLeft = 0.29f;
        public float m_fMarginsTop = 0.4f;
        public float m_fMarginsRight = 0;
        public float m_fMarginsButtom = 0.40f;
        /// <summary>
        /// Gaps add to the pitch between neighbouring labels. With label width 10.2 and a gap width
        /// of 0.5, the second column starts at 0.29 + 10.7 = 10.99 cm, and (21 − 0.29) / 10.7 =
        /// 1.94 leaves room for only one column.
        /// </summary>
        public float m_fGapWidth = 0;
        public float m_fGapHeight = 0;
        /// <summary>
        /// Label width and height set the scale of the enlarged coupon preview and the upper limit
        /// for element positions and sizes in UpdateLabelValue. Every nudge button takes 1% or 5%
        /// of one of them as its step.
        /// </summary>
        public float m_fLabelWidth = 10.2f;
        public float m_fLabelHeight = 5.75f;

        /// <summary>
        /// Kept in step with cbPrintBorder. The check box handler writes this field, and
        /// ReadDatFile writes the field and then pushes it into the check box.
        /// </summary>
        public bool m_bShowBorder = true;

        /// <summary>
        /// Each element's Show flag hides it from the preview, from click selection, and from
        /// printing through the saved file.
        /// </summary>
        public bool m_bShowLogo = true; 
        /// <summary>
        /// With the defaults the logo box spans 0.1 to 2.6 cm across and 0.8 to 2.2 cm down,
        /// directly under the company name box, which ends at 0.8 cm.
        /// </summary>
        public float m_fLogoX = 0.1f;//Unit = cm.
        public float m_fLogoY = 0.8f;
        public float m_fLogoWidth = 2.5f;
        public float m_fLogoHeight = 1.4f;

        public bool m_bShowCompanyName = true; 
        /// <summary>
        /// Each text element has the same six numbers: X, Y, width, height, font size and
        /// alignment. In the settings file each one is keyed as the element name followed by X, Y,
        /// Width, Height, FontsSize or Alignment.
        /// </summary>
        public float m_fCompanyNameX = 0.1f;//Unit = cm.
        public float m_fCompanyNameY = 0.1f;
        public float m_fCompanyNameWidth = 3.4f;
        public float m_fCompanyNameHeight = 0.7f;
        public float m_fCompanyNameFontsSize = 13f;//Unit = Points.
        /// <summary>
        /// Alignment is stored as a float but used as a whole number; UpdateLabelValue truncates it
        /// and limits it to 0..2.
        /// </summary>
        public float m_fCompanyNameAlignment = 0;//0 = Near, 1 = Center, 2 = Far.

        /// <summary>
        /// The default barcode box (3.5..10.1 cm across, 0.1..1.3 cm down) overlaps the discount
        /// box, which starts at 0.2 cm down. The discount box is both drawn after it and checked
        /// before it in the click test.
        /// </summary>
        public bool m_bShowBarcode = true;
        public float m_fBarcodeX = 3.5f;//Unit = cm.
        public float m_fBarcodeY =0.1f;
        public float m_fBarcodeWidth = 6.6f;
        public float m_fBarcodeHeight = 1.2f;

        public bool m_bShowText1 = true;
        public float m_fText1X = 0.1f;//Unit = cm.
        public float m_fText1Y = 2.2f;
        public float m_fText1Width = 3.4f;
        public float m_fText1Height = 1;
        public float m_fText1FontsSize = 20f;//Unit = Points.
        public float m_fText1Alignment = 0;//0 = Near, 1 = Center, 2 = Far.

        /// <summary>
        /// The discount amount box is the largest by default, 5.5 × 3.2 cm. Its text is 80 pt and
        /// centred across (alignment 1).
        /// </summary>
        public bool m_bShowDiscountM = true;
        public float m_fDiscountMX = 3.5f;//Unit = cm.
        public float m_fDiscountMY =0.2f;
        public float m_fDiscountMWidth = 5.5f;
        public float m_fDiscountMHeight = 3.2f;
        public float m_fDiscountMFontsSize = 80f;//Unit = Points.
        public float m_fDiscountMAlignment = 1;//0 = Near, 1 = Center, 2 = Far.

        /// <summary>
        /// By default the suffix box spans 8.8 to 10.1 cm across, inside the 10.2 cm label width.
        /// </summary>
        public bool m_bShowDiscountMSuffix = true;
        public float m_fDiscountMSuffixX = 8.8f;//Unit = cm.
        public float m_fDiscountMSuffixY =2.2f;
        public float m_fDiscountMSuffixWidth = 1.3f;
        public float m_fDiscountMSuffixHeight = 1f;
        public float m_fDiscountMSuffixFontsSize = 20f;//Unit = Points.
        public float m_fDiscountMSuffixAlignment = 0;//0 = Near, 1 = Center, 2 = Far.

        /// <summary>
        /// By default the end-date box runs from 5.0 to 5.7 cm down, so its bottom edge sits 0.05
        /// cm above the bottom of a 5.75 cm label.
        /// </summary>
        public bool m_bShowEDate = true;
        public float m_fEDateX = 0.1f;//Unit = cm.
        public float m_fEDateY =5.0f;
        public float m_fEDateWidth = 10f;
        public float m_fEDateHeight = 0.7f;
        public float m_fEDateFontsSize = 13f;//Unit = Points.
        public float m_fEDateAlignment = 0;//0 = Near, 1 = Center, 2 = Far.

        public bool m_bShowDetail1 = true;
        public float m_fDetail1X = 0.1f;//Unit = cm.
        public float m_fDetail1Y = 3.5f;
        public float m_fDetail1Width = 10f;
        public float m_fDetail1Height = 1.5f;
        public float m_fDetail1FontsSize = 13f;//Unit = Points.
        public float m_fDetail1Alignment = 0;//0 = Near, 1 = Center, 2 = Far.

        /// <summary>
        /// Detail 2 starts hidden. When shown with its defaults it covers the same box as the end
        /// date, and because the click test checks Detail 2 first, a click there selects Detail 2.
        /// </summary>
        public bool m_bShowDetail2 = false;
        public float m_fDetail2X = 0.1f;//Unit = cm.
        public float m_fDetail2Y = 5.0f;
        public float m_fDetail2Width = 10f;
        public float m_fDetail2Height = 0.7f;
        public float m_fDetail2FontsSize = 13f;//Unit = Points.
        public float m_fDetail2Alignment = 0;//0 = Near, 1 = Center, 2 = Far.

        /// <summary>
        /// Paper rows hold page and sheet settings keyed by ID. Label rows hold one row per
        /// element. InitialValue rebuilds both.
        /// </summary>
        DataSet PaperDataSet = new DataSet();
        DataSet LabelDataSet = new DataSet();

        public DataSet LangPageNormalDataSet = new DataSet();
        /// <summary>
        /// Name of the language and font file loaded when the window opens.
        /// </summary>
        public String m_strLangPageNormalFileName = "PrintFormCoupon.dat";

        /// <summary>
        /// The sixteen buttons that follow each change one value of the label grid's current row
        /// (height, width, X or Y) in the Label table and then call UpdateLabelValue, which limits
        /// the row, copies it into the fields and redraws.
        /// </summary>
        private System.Windows.Forms.Button btHeightI1;
        private System.Windows.Forms.Button btHeightI5;
        private System.Windows.Forms.Button btHeightD5;
        private System.Windows.Forms.Button btHeightD1;
        private System.Windows.Forms.Button btWidthI1;
        private System.Windows.Forms.Button btWidthI5;
        private System.Windows.Forms.Button btWidthD5;
        private System.Windows.Forms.Button btWidthD1;
        private System.Windows.Forms.Button btRight;
        private System.Windows.Forms.Button btRight5;
        private System.Windows.Forms.Button btLeft5;
        private System.Windows.Forms.Button btLeft;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btUp5;
        private System.Windows.Forms.Button btDown5;
        private System.Windows.Forms.Button btExportToFile;
        private System.Windows.Forms.Button btImportFromFile;
        /// <summary>
        /// Bound to the Label table. Its current row decides which element DrawPaper tints cyan and
        /// which table row the nudge buttons change, and a click on the coupon preview moves that
        /// row.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGLabel;
        /// <summary>
        /// Both captions also serve as layout anchors: their Top values set the lower edge of the
        /// sheet preview and of the coupon preview.
        /// </summary>
        private System.Windows.Forms.Label lbPositionInLabel;
        private System.Windows.Forms.Label lbPagePosition;
        /// <summary>
        /// Bound to the Paper table. DrawPaper reads its current row's GroupID and ID and uses the
        /// grid's Right edge to size the sheet preview.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGPage;
        private System.Windows.Forms.Label lbLabelType;
        /// <summary>
        /// Shows the labels-per-sheet count. Its Bottom, plus 2 px, is the top edge of the coupon
        /// preview, and the click test also uses its Left as the preview's left edge.
        /// </summary>
        private System.Windows.Forms.Label lbLabel;
        /// <summary>
        /// Default resets the fields, Save writes the parent's file and closes, and Close leaves
        /// without writing anything.
        /// </summary>
        private System.Windows.Forms.Button btDefault;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// These three text boxes hold the coupon's company name, Text 1 and suffix text. They are
        /// loaded from and saved to the file, but the preview draws fixed sample words instead of
        /// their contents.
        /// </summary>
        public System.Windows.Forms.TextBox tbDiscountMSuffix;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbCompanyName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbText1;
        private System.Windows.Forms.CheckBox cbPrintBorder;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the controls are built here. The data sets, grid bindings and file load wait for
        /// Load, because they need myClass and fParent to be set by the caller.
        /// </summary>
        public fPrintFormCoupon()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The language data set gets its defaults before the language file is
        /// loaded. The tables exist before ReadDatFile refills them. The parent's file is read
        /// last, so its values replace the field defaults. myClass and fParent must be set before
        /// the form is shown.
        /// </summary>
        private void fPrintFormCoupon_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            myClass.InitLangDataSet(LangPageNormalDataSet);
            // DrawPaper looks up a font by element ID and uses its Name, so every element drawn
            // needs an entry here.
            LoadDefaultLang(1, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            // Creates the tables and binds the grids once. Later calls to ReadDatFile and the
            // Default button only clear and refill rows.
            InitialDataSet();

            // If the parent's file is missing or cannot be read, ReadDatFile swallows the error
            // and the grids show the field defaults instead.
            ReadDatFile(fParent.m_strCouponFileName);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Seeds one font entry per element ID. Only ObjectType 1 is handled; other values add
        /// nothing. Drawing takes only the font name from these entries.
        /// </summary>
        public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
        {
            if (ObjectType == 1)
            {
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Logo", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CompanyName", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Barcode", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Text1", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DiscountM", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DiscountMSuffix", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "EDate", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Detail1", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Detail2", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)");
            }
        }

        /// <summary>
        /// Escape closes the window without saving, the same as the Close button. Other keys keep
        /// their normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam carries the key code of the message, so Escape is caught here even while a
            // grid cell or text box has focus. Returning true marks the key as handled, so the
            // focused control never receives it.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            } 
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Builds the Paper and Label tables, fills them, then binds the grids. RetrieveStructure
        /// must follow each binding and come before the formatting, hiding, caption and edit calls,
        /// which look columns up by name.
        /// </summary>
        private void InitialDataSet()
        {
            // The Paper table has GroupID, ID and Name as strings and Value as Decimal. The cell
            // handler, DrawPaper and SaveToFile read these columns by name.
            DataColumn colPaper;
            DataTable tablePaper = new DataTable("Paper");
            PaperDataSet.Tables.Add(tablePaper);
                colPaper = new DataColumn();
                colPaper.DataType = System.Type.GetType("System.String");
                colPaper.ColumnName = "GroupID";
                tablePaper.Columns.Add(colPaper);
                colPaper = new DataColumn();
                colPaper.DataType = System.Type.GetType("System.String");
                colPaper.ColumnName = "ID";
                tablePaper.Columns.Add(colPaper);
                colPaper = new DataColumn();
                colPaper.DataType = System.Type.GetType("System.String");
                colPaper.ColumnName = "Name";
                tablePaper.Columns.Add(colPaper);
                colPaper = new DataColumn();
                colPaper.DataType = System.Type.GetType("System.Decimal");
                colPaper.ColumnName = "Value";
                tablePaper.Columns.Add(colPaper);

            // One column per label-grid column. All numbers are Decimal, and the handlers convert
            // them to float when copying them into the fields.
            DataColumn colLabel;
            DataTable tableLabel = new DataTable("Label");
            LabelDataSet.Tables.Add(tableLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.String");
                colLabel.ColumnName = "ID";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.Boolean");
                colLabel.ColumnName = "Show";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.String");
                colLabel.ColumnName = "Name";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.Decimal");
                colLabel.ColumnName = "PosX";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.Decimal");
                colLabel.ColumnName = "PosY";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.Decimal");
                colLabel.ColumnName = "Width";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.Decimal");
                colLabel.ColumnName = "Height";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.Decimal");
                colLabel.ColumnName = "FontsSize";
                tableLabel.Columns.Add(colLabel);
                colLabel = new DataColumn();
                colLabel.DataType = System.Type.GetType("System.Decimal");
                colLabel.ColumnName = "Alignment";
                tableLabel.Columns.Add(colLabel);

            // Rows are filled before binding, so AutoSizeColumns below can size the columns to
            // real values.
            InitialValue();

            dtGPage.SetDataBinding(PaperDataSet, "Paper");
            dtGPage.RetrieveStructure();
            ChangeGridFormatPage();
            HideGridColumnPage();
            ChangeCaptionPage();
            SetEditColumnPage();
            dtGPage.AutoSizeColumns();
            
            dtGLabel.SetDataBinding(LabelDataSet, "Label");
            dtGLabel.RetrieveStructure();
            ChangeGridFormatLabel();
            HideGridColumnLabel();
            ChangeCaptionLabel();
            SetEditColumnLabel();
            dtGLabel.AutoSizeColumns();
        }

        /// <summary>
        /// Rebuilds both tables from the fields, so it must be called after any change to the
        /// fields made outside the grids. Row order here is the order shown in the grids and the
        /// order page values are saved. Name is display text only; ID is the key matched by the
        /// cell handlers, the file reader and the click hit test.
        /// </summary>
        private void InitialValue()
        {
            // Clearing first lets ReadDatFile and the Default button call this again without
            // duplicating rows.
            DataRow rowPaper = null;
            PaperDataSet.Tables["Paper"].Rows.Clear();
                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Page";
                rowPaper["ID"] = "PageWidth";
                rowPaper["Name"] = "กระดาษ - กว้าง";
                rowPaper["Value"] = m_fPageWidth;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Page";
                rowPaper["ID"] = "PageHeight";
                rowPaper["Name"] = "กระดาษ - สูง";
                rowPaper["Value"] = m_fPageHeight;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Page";
                rowPaper["ID"] = "MarginsLeft";
                rowPaper["Name"] = "กระดาษ - ระยะขอบซ้ายถึงฉลาก";
                rowPaper["Value"] = m_fMarginsLeft;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Page";
                rowPaper["ID"] = "MarginsTop";
                rowPaper["Name"] = "กระดาษ - ระยะด้านบนถึงฉลาก";
                rowPaper["Value"] = m_fMarginsTop;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Page";
                rowPaper["ID"] = "MarginsRight";
                rowPaper["Name"] = "กระดาษ - ระยะขอบขวาถึงฉลาก";
                rowPaper["Value"] = m_fMarginsRight;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Page";
                rowPaper["ID"] = "MarginsButtom";
                rowPaper["Name"] = "กระดาษ - ระยะด้านล่างถึงฉลาก";
                rowPaper["Value"] = m_fMarginsButtom;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                // Gap, label width and label height belong to group "Label". The page grid tints
                // and highlights rows by group.
                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Label";
                rowPaper["ID"] = "GapWidth";
                rowPaper["Name"] = "ฉลาก - ระยะห่างด้านกว้าง";
                rowPaper["Value"] = m_fGapWidth;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Label";
                rowPaper["ID"] = "GapHeight";
                rowPaper["Name"] = "ฉลาก - ระยะห่างด้านสูง";
                rowPaper["Value"] = m_fGapHeight;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Label";
                rowPaper["ID"] = "LabelWidth";
                rowPaper["Name"] = "ฉลาก - กว้าง";
                rowPaper["Value"] = m_fLabelWidth;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);

                rowPaper = PaperDataSet.Tables["Paper"].NewRow();
                rowPaper["GroupID"] = "Label";
                rowPaper["ID"] = "LabelHeight";
                rowPaper["Name"] = "ฉลาก - สูง";
                rowPaper["Value"] = m_fLabelHeight;
                PaperDataSet.Tables["Paper"].Rows.Add(rowPaper);


            // Nine rows, one per element, in this order: Logo, CompanyName, Barcode, Text1,
            // DiscountM, DiscountMSuffix, EDate, Detail1, Detail2. The nudge buttons and
            // UpdateLabelValue reach a row through the grid's row index, so this order is also
            // each element's table index.
            DataRow rowLabel = null;
            LabelDataSet.Tables["Label"].Rows.Clear();
                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "Logo";
                rowLabel["Show"] = m_bShowLogo;
                rowLabel["Name"] = "Logo";
                rowLabel["PosX"] = m_fLogoX;
                rowLabel["PosY"] = m_fLogoY;
                rowLabel["Width"] = m_fLogoWidth;
                rowLabel["Height"] = m_fLogoHeight;
                // The logo has no text, so its font size and alignment show as 0 and are never
                // copied back to fields.
                rowLabel["FontsSize"] = 0;
                rowLabel["Alignment"] = 0;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "CompanyName";
                rowLabel["Show"] = m_bShowCompanyName;
                rowLabel["Name"] = "ชื่อกิจการ";
                rowLabel["PosX"] = m_fCompanyNameX;
                rowLabel["PosY"] = m_fCompanyNameY;
                rowLabel["Width"] = m_fCompanyNameWidth;
                rowLabel["Height"] = m_fCompanyNameHeight;
                rowLabel["FontsSize"] = m_fCompanyNameFontsSize;
                rowLabel["Alignment"] = m_fCompanyNameAlignment;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "Barcode";
                rowLabel["Show"] = m_bShowBarcode;
                rowLabel["Name"] = "Barcode";
                rowLabel["PosX"] = m_fBarcodeX;
                rowLabel["PosY"] = m_fBarcodeY;
                rowLabel["Width"] = m_fBarcodeWidth;
                rowLabel["Height"] = m_fBarcodeHeight;
                rowLabel["FontsSize"] = 0;
                rowLabel["Alignment"] = 0;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "Text1";
                rowLabel["Show"] = m_bShowText1;
                rowLabel["Name"] = "Text 1";
                rowLabel["PosX"] = m_fText1X;
                rowLabel["PosY"] = m_fText1Y;
                rowLabel["Width"] = m_fText1Width;
                rowLabel["Height"] = m_fText1Height;
                rowLabel["FontsSize"] = m_fText1FontsSize;
                rowLabel["Alignment"] = m_fText1Alignment;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "DiscountM";
                rowLabel["Show"] = m_bShowDiscountM;
                rowLabel["Name"] = "Discount Money";
                rowLabel["PosX"] = m_fDiscountMX;
                rowLabel["PosY"] = m_fDiscountMY;
                rowLabel["Width"] = m_fDiscountMWidth;
                rowLabel["Height"] = m_fDiscountMHeight;
                rowLabel["FontsSize"] = m_fDiscountMFontsSize;
                rowLabel["Alignment"] = m_fDiscountMAlignment;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "DiscountMSuffix";
                rowLabel["Show"] = m_bShowDiscountMSuffix;
                rowLabel["Name"] = "Suffix";
                rowLabel["PosX"] = m_fDiscountMSuffixX;
                rowLabel["PosY"] = m_fDiscountMSuffixY;
                rowLabel["Width"] = m_fDiscountMSuffixWidth;
                rowLabel["Height"] = m_fDiscountMSuffixHeight;
                rowLabel["FontsSize"] = m_fDiscountMSuffixFontsSize;
                rowLabel["Alignment"] = m_fDiscountMSuffixAlignment;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "EDate";
                rowLabel["Show"] = m_bShowEDate;
                rowLabel["Name"] = "End Date";
                rowLabel["PosX"] = m_fEDateX;
                rowLabel["PosY"] = m_fEDateY;
                rowLabel["Width"] = m_fEDateWidth;
                rowLabel["Height"] = m_fEDateHeight;
                rowLabel["FontsSize"] = m_fEDateFontsSize;
                rowLabel["Alignment"] = m_fEDateAlignment;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "Detail1";
                rowLabel["Show"] = m_bShowDetail1;
                rowLabel["Name"] = "Detail 1";
                rowLabel["PosX"] = m_fDetail1X;
                rowLabel["PosY"] = m_fDetail1Y;
                rowLabel["Width"] = m_fDetail1Width;
                rowLabel["Height"] = m_fDetail1Height;
                rowLabel["FontsSize"] = m_fDetail1FontsSize;
                rowLabel["Alignment"] = m_fDetail1Alignment;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);

                rowLabel = LabelDataSet.Tables["Label"].NewRow();
                rowLabel["ID"] = "Detail2";
                rowLabel["Show"] = m_bShowDetail2;
                rowLabel["Name"] = "Detail 2";
                rowLabel["PosX"] = m_fDetail2X;
                rowLabel["PosY"] = m_fDetail2Y;
                rowLabel["Width"] = m_fDetail2Width;
                rowLabel["Height"] = m_fDetail2Height;
                rowLabel["FontsSize"] = m_fDetail2FontsSize;
                rowLabel["Alignment"] = m_fDetail2Alignment;
                LabelDataSet.Tables["Label"].Rows.Add(rowLabel);
        }

        /// <summary>
        /// Sets display formats by column type. Page values use the shared decimal-places format,
        /// while the label grid uses two decimals.
        /// </summary>
        private void ChangeGridFormatPage()
        {
            Type DataColumnType;

            // In this table only Value is Decimal and the other columns are String. Value
            // therefore gets the shared format, right-aligned, while the text columns keep the
            // grid's default look.
            foreach (DataColumn colDetail in PaperDataSet.Tables["Paper"].Columns)
            {
                DataColumnType = colDetail.DataType;
                if (DataColumnType == System.Type.GetType("System.Int16") || DataColumnType == System.Type.GetType("System.Int32") || DataColumnType == System.Type.GetType("System.Int64"))
                {
                    dtGPage.RootTable.Columns[colDetail.ColumnName].FormatString = "N0";
                    dtGPage.RootTable.Columns[colDetail.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataColumnType == System.Type.GetType("System.Decimal"))
                {
                    // The number of places shown follows myClass's shared setting, while
                    // SaveToFile always writes page values with two decimals.
                    dtGPage.RootTable.Columns[colDetail.ColumnName].FormatString = myClass.GetDecimalPlacesFormatString();
                    dtGPage.RootTable.Columns[colDetail.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataColumnType == System.Type.GetType("System.DateTime"))
                {
                    dtGPage.RootTable.Columns[colDetail.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGPage.RootTable.Columns[colDetail.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// GroupID and ID stay in the table as keys; they are only hidden from view.
        /// </summary>
        private void HideGridColumnPage()
        {
            dtGPage.RootTable.Columns["GroupID"].Visible = false;
            dtGPage.RootTable.Columns["ID"].Visible = false;
        }

        private void ChangeCaptionPage()
        {
            dtGPage.RootTable.Columns["Value"].Caption = "Value (cm)";
        }

        /// <summary>
        /// Only the Value column can be edited.
        /// </summary>
        private void SetEditColumnPage()
        {
            dtGPage.RootTable.Columns["GroupID"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGPage.RootTable.Columns["ID"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGPage.RootTable.Columns["Name"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
        }

        private void ChangeGridFormatLabel()
        {
            Type DataColumnType;

            // Every numeric column of the Label table is Decimal, so PosX through Alignment all
            // show two decimals. Alignment 1, for example, appears as 1.00.
            foreach (DataColumn colDetail in LabelDataSet.Tables["Label"].Columns)
            {
                DataColumnType = colDetail.DataType;
                if (DataColumnType == System.Type.GetType("System.Int16") || DataColumnType == System.Type.GetType("System.Int32") || DataColumnType == System.Type.GetType("System.Int64"))
                {
                    dtGLabel.RootTable.Columns[colDetail.ColumnName].FormatString = "N0";
                    dtGLabel.RootTable.Columns[colDetail.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataColumnType == System.Type.GetType("System.Decimal"))
                {
                    dtGLabel.RootTable.Columns[colDetail.ColumnName].FormatString = "#0.00";
                    dtGLabel.RootTable.Columns[colDetail.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataColumnType == System.Type.GetType("System.DateTime"))
                {
                    dtGLabel.RootTable.Columns[colDetail.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGLabel.RootTable.Columns[colDetail.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnLabel()
        {
            // Hidden only from view. UpdateLabelValue and the click hit test still read ID from
            // the row cells to know which element a row belongs to.
            dtGLabel.RootTable.Columns["ID"].Visible = false;
        }

        private void ChangeCaptionLabel()
        {
            dtGLabel.RootTable.Columns["PosX"].Caption = "ตำแหน่ง X";
            dtGLabel.RootTable.Columns["PosY"].Caption = "ตำแหน่ง Y";
            dtGLabel.RootTable.Columns["Width"].Caption = "กว้าง";
            dtGLabel.RootTable.Columns["Height"].Caption = "สูง";
            dtGLabel.RootTable.Columns["FontsSize"].Caption = "ขนาดตัวอักษร";
            dtGLabel.RootTable.Columns["Alignment"].Caption = "การจัดแนว";
        }

        /// <summary>
        /// Name is fixed. ID is hidden and never edited, since the cell handlers switch on it.
        /// </summary>
        private void SetEditColumnLabel()
        {
            dtGLabel.RootTable.Columns["Name"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
        }

        /// <summary>
        /// Loads a settings file of "Key = value" lines into the fields, then rebuilds both grids
        /// from them. Unknown keys are ignored, so the BarcodeFontsSize and BarcodeAlignment lines
        /// that SaveToFile writes are skipped. Keys missing from the file keep their current
        /// values, and later duplicate lines override earlier ones.
        /// </summary>
        private void ReadDatFile(String FileNameIn)
        {
            StreamReader objIN = null;
            string myDataLine = ""; 
            string[] myDataLineArray = null;
            string FileNameForLoad = "";

            FileNameForLoad = FileNameIn;
            try
            {
                // This (Stream, Encoding) constructor honours a byte order mark, so the UTF-16
                // files written by SaveToFile read back correctly. Files without a mark are read
                // in the system ANSI code page.
                objIN = new StreamReader(File.OpenRead(FileNameForLoad), System.Text.Encoding.Default);
                objIN.BaseStream.Seek(0, SeekOrigin.Begin);
                // Reads line by line to the end. A blank line splits into a single empty key that
                // matches no case, so it is skipped without touching index 1.
                while (!objIN.EndOfStream) 
                {
                    myDataLine = objIN.ReadLine();
                    // Splits on every '='. Only the text before a second '=' is used, so a value
                    // cannot contain '='. Key and value are trimmed of surrounding spaces.
                    myDataLineArray = myDataLine.Split(new char[] { '=' });
                    for (int i = 0; i < myDataLineArray.Length; i++)
                    {
                        myDataLineArray[i] = myDataLineArray[i].Trim();
                    }

                    // Keys are matched exactly after trimming, and case counts, so a line such as
                    // "pagewidth = 3" is ignored.
                    switch (myDataLineArray[0])
                    {
                        case "ShowBorder":
                            // Only the exact lower-case "yes" turns an element on. Any other
                            // value, including "Yes", turns it off.
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowBorder = true;
                            } 
                            else
                            {
                                m_bShowBorder = false;
                            }
                            // ShowBorder is the only flag pushed straight into a control. Changing
                            // Checked runs cbPrintBorder_CheckedChanged, which redraws.
                            cbPrintBorder.Checked = m_bShowBorder;
                            break;
                        case "ShowLogo":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowLogo = true;
                            } 
                            else
                            {
                                m_bShowLogo = false;
                            }
                            break;
                        case "ShowCompanyName":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowCompanyName = true;
                            } 
                            else
                            {
                                m_bShowCompanyName = false;
                            }
                            break;
                        case "CompanyName":
                            // The value may be empty. Without an '=' the text box keeps its
                            // current text.
                            if  (myDataLineArray.Length>1)
                            {
                                tbCompanyName.Text = myDataLineArray[1];
                            } 
                            break;
                        case "ShowBarcode":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowBarcode = true;
                            } 
                            else
                            {
                                m_bShowBarcode = false;
                            }
                            break;
                        case "ShowText1":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowText1 = true;
                            } 
                            else
                            {
                                m_bShowText1 = false;
                            }
                            break;
                        case "Text1":
                            if  (myDataLineArray.Length>1)
                            {
                                tbText1.Text = myDataLineArray[1];
                            } 
                            break;
                        case "ShowDiscountM":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowDiscountM = true;
                            } 
                            else
                            {
                                m_bShowDiscountM = false;
                            }
                            break;
                        case "ShowDiscountMSuffix":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowDiscountMSuffix = true;
                            } 
                            else
                            {
                                m_bShowDiscountMSuffix = false;
                            }
                            break;
                        case "DiscountMSuffix":
                            if  (myDataLineArray.Length>1)
                            {
                                tbDiscountMSuffix.Text = myDataLineArray[1];
                            } 
                            break;
                        case "ShowEDate":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowEDate = true;
                            } 
                            else
                            {
                                m_bShowEDate = false;
                            }
                            break;
                        case "ShowDetail1":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowDetail1 = true;
                            } 
                            else
                            {
                                m_bShowDetail1 = false;
                            }
                            break;
                        case "ShowDetail2":
                            if  (myDataLineArray[1]=="yes")
                            {
                                m_bShowDetail2 = true;
                            } 
                            else
                            {
                                m_bShowDetail2 = false;
                            }
                            break;
                        case "PageWidth":
                            // Numbers are parsed in the current culture, matching how SaveToFile
                            // writes them. A value that does not parse throws.
                            m_fPageWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "PageHeight":
                            m_fPageHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "MarginsLeft":
                            m_fMarginsLeft = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "MarginsTop":
                            m_fMarginsTop = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "MarginsRight":
                            m_fMarginsRight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "MarginsButtom":
                            m_fMarginsButtom = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "GapWidth":
                            m_fGapWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "GapHeight":
                            m_fGapHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "LabelWidth":
                            m_fLabelWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "LabelHeight":
                            m_fLabelHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        // Element values are stored exactly as read, with no limits. A LogoX of 12
                        // on a 10.2 cm label is kept, and the box then lies wholly outside the
                        // clipped preview until its row is edited.
                        case "LogoX":
                            m_fLogoX = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "LogoY":
                            m_fLogoY = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "LogoWidth":
                            m_fLogoWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "LogoHeight":
                            m_fLogoHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "CompanyNameX":
                            m_fCompanyNameX = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "CompanyNameY":
                            m_fCompanyNameY = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "CompanyNameWidth":
                            m_fCompanyNameWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "CompanyNameHeight":
                            m_fCompanyNameHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "CompanyNameFontsSize":
                            m_fCompanyNameFontsSize = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "CompanyNameAlignment":
                            // Stored unrounded here. UpdateLabelValue truncates alignment only
                            // when that element's row is next edited.
                            m_fCompanyNameAlignment = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "BarcodeX":
                            m_fBarcodeX = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "BarcodeY":
                            m_fBarcodeY = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "BarcodeWidth":
                            m_fBarcodeWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "BarcodeHeight":
                            m_fBarcodeHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Text1X":
                            m_fText1X = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Text1Y":
                            m_fText1Y = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Text1Width":
                            m_fText1Width = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Text1Height":
                            m_fText1Height = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Text1FontsSize":
                            m_fText1FontsSize = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Text1Alignment":
                            m_fText1Alignment = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMX":
                            m_fDiscountMX = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMY":
                            m_fDiscountMY = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMWidth":
                            m_fDiscountMWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMHeight":
                            m_fDiscountMHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMFontsSize":
                            m_fDiscountMFontsSize = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMAlignment":
                            m_fDiscountMAlignment = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMSuffixX":
                            m_fDiscountMSuffixX = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMSuffixY":
                            m_fDiscountMSuffixY = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMSuffixWidth":
                            m_fDiscountMSuffixWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMSuffixHeight":
                            m_fDiscountMSuffixHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMSuffixFontsSize":
                            m_fDiscountMSuffixFontsSize = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "DiscountMSuffixAlignment":
                            m_fDiscountMSuffixAlignment = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "EDateX":
                            m_fEDateX = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "EDateY":
                            m_fEDateY = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "EDateWidth":
                            m_fEDateWidth = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "EDateHeight":
                            m_fEDateHeight = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "EDateFontsSize":
                            m_fEDateFontsSize = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "EDateAlignment":
                            m_fEDateAlignment = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail1X":
                            m_fDetail1X = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail1Y":
                            m_fDetail1Y = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail1Width":
                            m_fDetail1Width = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail1Height":
                            m_fDetail1Height = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail1FontsSize":
                            m_fDetail1FontsSize = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail1Alignment":
                            m_fDetail1Alignment = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail2X":
                            m_fDetail2X = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail2Y":
                            m_fDetail2Y = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail2Width":
                            m_fDetail2Width = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail2Height":
                            m_fDetail2Height = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail2FontsSize":
                            m_fDetail2FontsSize = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;
                        case "Detail2Alignment":
                            m_fDetail2Alignment = (float)Convert.ToDecimal(myDataLineArray[1]);
                            break;

                    }
                }
            }
            catch
            {
            }

            // An exception while opening or parsing lands in the empty catch above. Causes include
            // a missing file, a Show line with nothing after '=', or a bad number. Lines read
            // before it keep their effect and the rest of the file is skipped.
            if (objIN != null)
            {
                // Closing outside the try block also runs after a caught exception, so a partly
                // read file is released as well.
                objIN.Close();
            }

            // Must run after reading so the grids show the loaded values. It clears and refills
            // both tables, so InitialDataSet must already have created them.
            InitialValue();
        }

        /// <summary>
        /// Repaints the whole preview from the fields: a scaled sheet with every whole label that
        /// fits, then one coupon enlarged, with each shown element as a box holding sample text or
        /// a generated Code 128 symbol, and finally the border. It is called from Paint, from both
        /// grids' selection and edit handlers, from every nudge button through UpdateLabelValue,
        /// from Default and from the border check box.
        /// </summary>
        private void DrawPaper()
        {
            // Both grids must have rows, because the current row of each is read below.
            if (dtGPage.RowCount > 0 && dtGLabel.RowCount > 0)
            {
                // One black pen is shared by the label outlines, the element boxes and the coupon
                // border.
                Pen BorderPen = new Pen(Color.Black);
                Graphics objGr;

                float fRatioWidth = 0;
                float fRatioHeight = 0;
                float fDrawX = 0;
                float fDrawY = 0;
                int iRepWidth = 0;
                int iRepHeight = 0;
                int iRightUsable = 0;
                int iButtomUsable = 0;
                int iWidthUsable = 0;
                int iHeightUsable = 0;
                float fDrawXStart = 0;
                float fDrawYStart = 0;
                string GroupIDSelected = "";
                // One StringFormat is reused for every element, so a block that sets only
                // Alignment inherits LineAlignment from the last element that set it.
                StringFormat format1 = new StringFormat();
                String IDSelectedPage = "";
                string IDSelectedLabel = "";
                string FamilyName = "";
                string strDrawLabel = "";
                Font FontsUsed = null;
                SizeF FontsSizeF;
                float fLowestFontsSize = 0;
                string strText = "";
                DataRow[] myDataRowArray = null;
                // Barcode working values: the expanded bar and space string, the running weighted
                // checksum, and the width of one module in pixels together with its centring
                // margin.
                string strBarcode = "";
                long lCodeID = 0;
                long lCodeValue = 0;
                long lBarcodeSum = 0;
                float fBarcodeCharWidthReal = 0;
                float fBarcodeCharWidthReal05 = 0;


                // Highlighting follows the selected rows. The page grid's GroupID picks page or
                // label cells; the label grid's ID picks one element.
                GroupIDSelected = Convert.ToString(dtGPage.GetRow().Cells["GroupID"].Value).TrimEnd();
                IDSelectedPage = Convert.ToString(dtGPage.GetRow().Cells["ID"].Value).TrimEnd();
                IDSelectedLabel = Convert.ToString(dtGLabel.GetRow().Cells["ID"].Value).TrimEnd();

                // Draws on a new Graphics for the form rather than the Paint event's, so the same
                // routine can redraw after grid edits and button clicks. Clear wipes the whole
                // client area first, so each call repaints everything.
                objGr = this.CreateGraphics();
                objGr.Clear(SystemColors.Control);

                // The page preview fits a box as wide as the page grid's right edge, ending 5 px
                // above the page-grid caption, and keeps the paper's aspect ratio.
                iRepWidth = dtGPage.Right;
                iRepHeight = lbPagePosition.Top-5; //320 for A4

                // Width is fitted first. With the designer layout, 352 px wide gives 352 × 29.7 /
                // 21 = 497 px, too tall for the 273 px available.
                iRepHeight = (int)(iRepWidth * m_fPageHeight / m_fPageWidth);
                if (iRepHeight > lbPagePosition.Top - 5)
                {
                    // In the height-limited case, 273 px tall gives 273 × 21 / 29.7 = 193 px wide.
                    iRepHeight = lbPagePosition.Top - 5;

                    iRepWidth = (int)(iRepHeight * m_fPageWidth / m_fPageHeight);
                }

                // Pixels per centimetre for the page preview. Integer truncation above can make
                // the two ratios differ slightly.
                fRatioWidth = (float)iRepWidth / (float)m_fPageWidth;
                fRatioHeight = (float)iRepHeight / (float)m_fPageHeight;

                //draw page
                if (GroupIDSelected=="Page")
                {
                    // Cyan marks the part being edited. The whole page turns cyan when a Page row
                    // is selected in the page grid; the label cells turn cyan when a Label row is
                    // selected.
                    objGr.FillRectangle(new SolidBrush(Color.Cyan), 0, 0, iRepWidth + 1, iRepHeight + 1);
                }
                else
                {
                    objGr.FillRectangle(new SolidBrush(Color.White), 0, 0, iRepWidth + 1, iRepHeight + 1);
                }                
                objGr.DrawRectangle(new Pen(Color.Black), 0, 0, iRepWidth + 1, iRepHeight + 1);

                //draw label
                if (m_fLabelWidth + m_fGapWidth > 0)
                {
                    // Counts whole labels only. Defaults: (21 − 0.29 − 0) / (10.2 + 0) = 2.03, so
                    // 2 across.
                    iRightUsable = (int)((m_fPageWidth - m_fMarginsLeft - m_fMarginsRight) / (m_fLabelWidth + m_fGapWidth));
                }
                else
                {
                    iRightUsable = 0;
                }
                if (m_fLabelHeight + m_fGapHeight > 0)
                {
                    // Defaults: (29.7 − 0.4 − 0.4) / (5.75 + 0) = 5.03, so 5 down.
                    iButtomUsable = (int)((m_fPageHeight - m_fMarginsTop - m_fMarginsButtom) / (m_fLabelHeight + m_fGapHeight));
                }
                else
                {
                    iButtomUsable = 0;
                }
                
                // Written only here, on every redraw. The defaults give 2 × 5 = 10 coupons per
                // sheet.
                m_lNumLabelPerPage = iRightUsable * iButtomUsable;
                
                // The computed count is shown in lbLabel's caption each time the preview is drawn.
                lbLabel.Text = "Label (ฉลาก) : ทั้งหมด " + m_lNumLabelPerPage.ToString() + " ดวง";

                // The outer loop goes across and the inner loop goes down, so labels are drawn
                // column by column. With zero or positive gaps the cells never overlap, so the
                // order does not change the picture.
                for (int x = 0; x < iRightUsable; x++)
                {
                    for (int y = 0; y < iButtomUsable; y++)
                    {
                        // Labels are laid out from the left and top margins at a pitch of label
                        // size plus gap. The right and bottom margins only limit how many fit.
                        fDrawX = m_fMarginsLeft + x * (m_fLabelWidth + m_fGapWidth);
                        // Example with the defaults: the sheet preview is 193 px wide, about 9.19
                        // px per cm. The fifth row starts at 0.4 + 4 × 5.75 = 23.4 cm, which is
                        // 215 px down, and each label is about 93.7 × 52.8 px.
                        fDrawY = m_fMarginsTop+ y * (m_fLabelHeight + m_fGapHeight);

                        if (GroupIDSelected=="Label")
                        {
                            objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fRatioWidth * fDrawX), (float)(fRatioHeight * fDrawY), (float)(fRatioWidth * m_fLabelWidth), (float)(fRatioHeight * m_fLabelHeight));
                        } 
                        else
                        {
                            objGr.FillRectangle(new SolidBrush(Color.White), (float)(fRatioWidth * fDrawX), (float)(fRatioHeight * fDrawY), (float)(fRatioWidth * m_fLabelWidth), (float)(fRatioHeight * m_fLabelHeight));
                        }
                        objGr.DrawRectangle(BorderPen, (float)(fRatioWidth * fDrawX), (float)(fRatioHeight * fDrawY), (float)(fRatioWidth * m_fLabelWidth), (float)(fRatioHeight * m_fLabelHeight));
                    }
                }

                // The enlarged label preview spans from the label grid's left edge to 5 px before
                // the import button. Vertically it runs from 2 px below the count caption to 5 px
                // above the label-grid caption.
                iWidthUsable = (btImportFromFile.Left-5) - dtGLabel.Left;
                iHeightUsable = (lbPositionInLabel.Top-5) - (lbLabel.Bottom+2); //310
                
                // Same aspect-ratio fit as the page preview. With the designer layout, 444 px wide
                // gives 444 × 5.75 / 10.2 = 250 px, over the 239 px limit. Height is then set to
                // 239 px and width to 239 × 10.2 / 5.75 = 423 px, about 41.5 px per cm.
                iHeightUsable = (int)(iWidthUsable * m_fLabelHeight / m_fLabelWidth);
                if (iHeightUsable > (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2))
                {
                    iHeightUsable = (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2);

                    iWidthUsable = (int)(iHeightUsable * m_fLabelWidth / m_fLabelHeight);
                }

                // From here on the two ratios convert label centimetres to preview pixels,
                // replacing the page ratios used above.
                fRatioWidth = (float)iWidthUsable / (float)m_fLabelWidth;
                // With the designer layout these are 423 / 10.2 = 41.47 px per cm across and 239 /
                // 5.75 = 41.57 down. The small difference comes from the integer width.
                fRatioHeight = (float)iHeightUsable / (float)m_fLabelHeight;
                fDrawXStart = (float)dtGLabel.Left;
                fDrawYStart = (float)lbLabel.Bottom + 2;

                if (IDSelectedLabel=="Label")
                {
                    objGr.FillRectangle(new SolidBrush(Color.Cyan), fDrawXStart, fDrawYStart, iWidthUsable + 1, iHeightUsable + 1);
                } 
                else
                {
                    objGr.FillRectangle(new SolidBrush(Color.White), fDrawXStart, fDrawYStart, iWidthUsable + 1, iHeightUsable + 1);
                }
                objGr.DrawRectangle(new Pen(Color.Black), fDrawXStart, fDrawYStart, iWidthUsable + 1, iHeightUsable + 1);

                
                // Clips all element drawing to the label preview, so a box or text that runs past
                // the label edge is cut off instead of painting over the rest of the form.
                objGr.SetClip(new Rectangle((int)fDrawXStart, (int)fDrawYStart, iWidthUsable, iHeightUsable));

                // Elements are drawn in a fixed order: logo, company name, Text 1, barcode,
                // discount, suffix, end date, Detail 1, Detail 2. Where boxes overlap, a later
                // element paints over an earlier one.
                if (m_bShowLogo)
                {
                    //draw Logo Area
                    if (IDSelectedLabel=="Logo")
                    {
                        // Each element box is the coupon's top-left corner plus its position times
                        // the ratio, with its size times the ratio. The default logo gives x = 370
                        // + 0.1 × 41.47 ≈ 374.1, y = 34 + 0.8 × 41.57 ≈ 67.3, and a box of 103.7 ×
                        // 58.2 px.
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fLogoX), (float)(fDrawYStart + fRatioHeight * m_fLogoY), (float)(fRatioWidth * m_fLogoWidth), (float)(fRatioHeight * m_fLogoHeight));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fLogoX), (float)(fDrawYStart + fRatioHeight * m_fLogoY), (float)(fRatioWidth * m_fLogoWidth), (float)(fRatioHeight * m_fLogoHeight));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fLogoX), (float)(fDrawYStart + fRatioHeight * m_fLogoY), (float)(fRatioWidth * m_fLogoWidth), (float)(fRatioHeight * m_fLogoHeight));

                    //Draw Logo demo text
                    strDrawLabel = "Logo";
                    // The logo placeholder text is centred both across and down its box.
                    format1.Alignment = StringAlignment.Center;
                    format1.LineAlignment = StringAlignment.Center;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Logo", 0f, out FamilyName, out FontsUsed);
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fCompanyNameFontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fLogoX, fDrawYStart + fRatioHeight * m_fLogoY, (fRatioWidth * m_fLogoWidth + 0), fRatioHeight * m_fLogoHeight), format1);
                }

                if (m_bShowCompanyName)
                {
                    //draw CompanyName Area
                    if (IDSelectedLabel=="CompanyName")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fCompanyNameX), (float)(fDrawYStart + fRatioHeight * m_fCompanyNameY), (float)(fRatioWidth * m_fCompanyNameWidth), (float)(fRatioHeight * m_fCompanyNameHeight));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fCompanyNameX), (float)(fDrawYStart + fRatioHeight * m_fCompanyNameY), (float)(fRatioWidth * m_fCompanyNameWidth), (float)(fRatioHeight * m_fCompanyNameHeight));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fCompanyNameX), (float)(fDrawYStart + fRatioHeight * m_fCompanyNameY), (float)(fRatioWidth * m_fCompanyNameWidth), (float)(fRatioHeight * m_fCompanyNameHeight));

                    //Draw CompanyName demo text
                    strDrawLabel = "Company Name";
                    // Alignment 0 is Near and 1 is Center. Any other value, including a fraction
                    // or a number above 2 read from a file, is drawn Far.
                    if (m_fCompanyNameAlignment == 0)//"0 = Near, 1 = Center, 2 = Far";
                    {
                        format1.Alignment = StringAlignment.Near;
                    }
                    else if (m_fCompanyNameAlignment == 1)
                    {
                        format1.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        format1.Alignment = StringAlignment.Far;
                    }
                    // Text starts at the top of its box.
                    format1.LineAlignment = StringAlignment.Near;
                    // Only the font name from the language data set is used. The size comes from
                    // the element's FontsSize field in points and is not scaled to the preview.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CompanyName", 0f, out FamilyName, out FontsUsed);
                    // DrawString wraps the sample text inside the box. With the default format
                    // flags, any part that falls outside the box rectangle is cut off.
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fCompanyNameFontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fCompanyNameX, fDrawYStart + fRatioHeight * m_fCompanyNameY, (fRatioWidth * m_fCompanyNameWidth + 0), fRatioHeight * m_fCompanyNameHeight), format1);
                }

                //draw Text1 Area
                if (m_bShowText1)
                {
                    // Drawn the same way as the company name: fill, outline, then sample text
                    // using this element's own font size and alignment.
                    if (IDSelectedLabel=="Text1")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fText1X), (float)(fDrawYStart + fRatioHeight * m_fText1Y), (float)(fRatioWidth * m_fText1Width), (float)(fRatioHeight * m_fText1Height));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fText1X), (float)(fDrawYStart + fRatioHeight * m_fText1Y), (float)(fRatioWidth * m_fText1Width), (float)(fRatioHeight * m_fText1Height));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fText1X), (float)(fDrawYStart + fRatioHeight * m_fText1Y), (float)(fRatioWidth * m_fText1Width), (float)(fRatioHeight * m_fText1Height));

                    //Draw demo text
                    strDrawLabel = "Text 1";
                    if (m_fText1Alignment == 0)//"0 = Near, 1 = Center, 2 = Far";
                    {
                        format1.Alignment = StringAlignment.Near;
                    }
                    else if (m_fText1Alignment == 1)
                    {
                        format1.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        format1.Alignment = StringAlignment.Far;
                    }
                    format1.LineAlignment = StringAlignment.Near;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Text1", 0f, out FamilyName, out FontsUsed);
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fText1FontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fText1X, fDrawYStart + fRatioHeight * m_fText1Y, (fRatioWidth * m_fText1Width + 0), fRatioHeight * m_fText1Height), format1);
                }

                if (m_bShowBarcode)
                {
                    //draw Barcode Area
                    if (IDSelectedLabel=="Barcode")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fBarcodeX), (float)(fDrawYStart + fRatioHeight * m_fBarcodeY), (float)(fRatioWidth * m_fBarcodeWidth), (float)(fRatioHeight * m_fBarcodeHeight));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fBarcodeX), (float)(fDrawYStart + fRatioHeight * m_fBarcodeY), (float)(fRatioWidth * m_fBarcodeWidth), (float)(fRatioHeight * m_fBarcodeHeight));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fBarcodeX), (float)(fDrawYStart + fRatioHeight * m_fBarcodeY), (float)(fRatioWidth * m_fBarcodeWidth), (float)(fRatioHeight * m_fBarcodeHeight));

                    //Draw Barcode
                    strText = "Barcode";
                    // The preview encodes the word "Barcode" itself, so the screen shows a real
                    // symbol of that text rather than a blank box.
                    strBarcode = "";
                    lBarcodeSum = 0;
                    // The Code 128 symbol opens with the Start B pattern, and its value 104 seeds
                    // the checksum. Each text character is then looked up in the Code 128 table by
                    // its character code.
                    strBarcode += myClass.GetBarAndSpaceFromBarSpaceWeights("211214");
                    lBarcodeSum += (104);
                    for (int i = 0; i < strText.Length; i++)
                    {
                        // Lookup is by character code. A character with no row adds an empty
                        // pattern and value 0, so it leaves no bars and adds nothing to the
                        // checksum.
                        myDataRowArray = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("ASCII = " + ((long)strText[i]).ToString());

                        strDrawLabel = "";
                        lCodeValue = 0;

                        if (myDataRowArray.Length != 0)
                        {
                            lCodeValue = Convert.ToInt32(myDataRowArray[0]["Value"]);
                            strDrawLabel = Convert.ToString(myDataRowArray[0]["BarSpaceWeights"]).TrimEnd();
                        }

                        strBarcode += myClass.GetBarAndSpaceFromBarSpaceWeights(strDrawLabel);
                        // Each character's value is weighted by its 1-based position. For values
                        // 34 and 65 the sum grows from 104 to 104 + 34·1 + 65·2 = 268.
                        lBarcodeSum += lCodeValue * (i + 1);
                    }
                    // Check value is the weighted sum modulo 103, so it always falls in 0..102.
                    // Continuing the example, 268 % 103 = 62, and the table row whose Value is 62
                    // supplies the check pattern. If no row matches, an empty pattern is added and
                    // the symbol has no check character.
                    lCodeID = lBarcodeSum % 103;
                    myDataRowArray = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("Value = " + lCodeID.ToString());

                    strDrawLabel = "";
                    if (myDataRowArray.Length != 0)
                    {
                        strDrawLabel = Convert.ToString(myDataRowArray[0]["BarSpaceWeights"]).TrimEnd();
                    }

                    strBarcode += myClass.GetBarAndSpaceFromBarSpaceWeights(strDrawLabel);
                    // The stop pattern closes the symbol. It has seven elements where start, data
                    // and check patterns have six.
                    strBarcode += myClass.GetBarAndSpaceFromBarSpaceWeights("2331112");

                    // Each character of the expanded pattern gets the same width, truncated to
                    // whole pixels so every module prints evenly. Example: a 6.6 cm area at about
                    // 41.47 px/cm is 273.7 px. With 112 pattern characters that is 2.44 px,
                    // truncated to 2 px.
                    fBarcodeCharWidthReal = (fRatioWidth * m_fBarcodeWidth) / strBarcode.Length;
                    if ((int)fBarcodeCharWidthReal > fBarcodeCharWidthReal)
                    {
                        fBarcodeCharWidthReal = (int)fBarcodeCharWidthReal - 1;
                    }
                    else
                    {
                        fBarcodeCharWidthReal = (int)fBarcodeCharWidthReal;
                    }

                    // Half of the width left over after the whole-pixel bars. It is used as an
                    // equal margin on each side so the symbol sits centred in its area: (273.7 − 2
                    // × 112) / 2 = 24.9 px.
                    fBarcodeCharWidthReal05 = ((fRatioWidth * m_fBarcodeWidth) - (fBarcodeCharWidthReal * strBarcode.Length)) / (2);

                    for (int i = 0; i < strBarcode.Length; i++)
                    {
                        // Only '1' characters become black bars; any other character stays
                        // background. Bars fill the top 70% of the area, leaving the lower part
                        // for the caption.
                        if (strBarcode[i] == '1')
                        {
                            // Bar x = area left + centring margin + index × bar width. Every bar
                            // has the same height, 70% of the area height.
                            objGr.FillRectangle(new SolidBrush(Color.Black), fDrawXStart + (float)(fRatioWidth * m_fBarcodeX) + fBarcodeCharWidthReal05 + i * fBarcodeCharWidthReal, (float)(fDrawYStart + fRatioHeight * m_fBarcodeY), fBarcodeCharWidthReal, (float)(fRatioHeight * m_fBarcodeHeight) * 0.7f);
                        }
                    }
                    
                    // Starting from 0 × 0 makes the fitting loop below run at least once whenever
                    // the barcode box has a positive width and height.
                    FontsSizeF = new SizeF(0, 0);

                    fLowestFontsSize = 0.0f;//default
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Barcode", 0f, out FamilyName, out FontsUsed);
                    // The caption font grows in 0.1 pt steps until the text is wider than the
                    // barcode area, or until its height divided by 1.3 reaches half the area
                    // height. Example: a 1.2 cm area at 41.47 px/cm is 49.8 px tall, so growth
                    // stops once the measured height passes 1.3 × 24.9 = 32.4 px.
                    while (FontsSizeF.Width < (float)(fRatioWidth * m_fBarcodeWidth) && FontsSizeF.Height / 1.3 < (float)(fRatioHeight * m_fBarcodeHeight) * 0.5f)
                    {
                        fLowestFontsSize += 0.1f;
                        // Each step creates a new Font 0.1 pt larger and measures the caption
                        // again, so reaching 20 pt takes 200 passes.
                        FontsSizeF = objGr.MeasureString(strText, new Font(FontsUsed.Name, fLowestFontsSize, FontStyle.Regular));
                    }
                    // Steps back to the last size before the one that ended the loop. The area
                    // must fit at least the first 0.1 pt size; otherwise the size drops to 0, and
                    // creating a Font with size 0 throws.
                    fLowestFontsSize -= 0.1f;
                    format1.Alignment = StringAlignment.Center;
                    // The caption box starts 70% of the way down the area, raised by a third of
                    // the text height so it sits against the bars. It is half the area tall and
                    // centred across the full area width.
                    objGr.DrawString(strText, new System.Drawing.Font(FontsUsed.Name, fLowestFontsSize, FontStyle.Regular), System.Drawing.Brushes.Black, new RectangleF(fDrawXStart + (float)(fRatioWidth * m_fBarcodeX), fDrawYStart + (float)(fRatioHeight * m_fBarcodeY) + (float)(fRatioHeight * m_fBarcodeHeight) * 0.7f - FontsSizeF.Height / 3.2f, (float)(fRatioWidth * m_fBarcodeWidth), (float)(fRatioHeight * m_fBarcodeHeight) * 0.5f), format1);
                }

                // Drawn after the barcode, so with the defaults the discount box's white fill
                // covers the part of the barcode area from 0.2 to 1.3 cm down, where the two boxes
                // overlap.
                if (m_bShowDiscountM)
                {
                    //draw DiscountMoney Area
                    if (IDSelectedLabel=="DiscountM")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fDiscountMX), (float)(fDrawYStart + fRatioHeight * m_fDiscountMY), (float)(fRatioWidth * m_fDiscountMWidth), (float)(fRatioHeight * m_fDiscountMHeight));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fDiscountMX), (float)(fDrawYStart + fRatioHeight * m_fDiscountMY), (float)(fRatioWidth * m_fDiscountMWidth), (float)(fRatioHeight * m_fDiscountMHeight));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fDiscountMX), (float)(fDrawYStart + fRatioHeight * m_fDiscountMY), (float)(fRatioWidth * m_fDiscountMWidth), (float)(fRatioHeight * m_fDiscountMHeight));

                    //Draw DiscountMoney demo text
                    strDrawLabel = "Discount Money";
                    if (m_fDiscountMAlignment == 0)//"0 = Near, 1 = Center, 2 = Far";
                    {
                        format1.Alignment = StringAlignment.Near;
                    }
                    else if (m_fDiscountMAlignment == 1)
                    {
                        format1.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        format1.Alignment = StringAlignment.Far;
                    }
                    format1.LineAlignment = StringAlignment.Near;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DiscountM", 0f, out FamilyName, out FontsUsed);
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fDiscountMFontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fDiscountMX, fDrawYStart + fRatioHeight * m_fDiscountMY, (fRatioWidth * m_fDiscountMWidth + 0), fRatioHeight * m_fDiscountMHeight), format1);
                }

                if (m_bShowDiscountMSuffix)
                {
                    //draw DiscountMSuffix Area
                    if (IDSelectedLabel=="DiscountMSuffix")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fDiscountMSuffixX), (float)(fDrawYStart + fRatioHeight * m_fDiscountMSuffixY), (float)(fRatioWidth * m_fDiscountMSuffixWidth), (float)(fRatioHeight * m_fDiscountMSuffixHeight));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fDiscountMSuffixX), (float)(fDrawYStart + fRatioHeight * m_fDiscountMSuffixY), (float)(fRatioWidth * m_fDiscountMSuffixWidth), (float)(fRatioHeight * m_fDiscountMSuffixHeight));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fDiscountMSuffixX), (float)(fDrawYStart + fRatioHeight * m_fDiscountMSuffixY), (float)(fRatioWidth * m_fDiscountMSuffixWidth), (float)(fRatioHeight * m_fDiscountMSuffixHeight));

                    //Draw DiscountMSuffix demo text
                    strDrawLabel = "Discount Money";
                    if (m_fDiscountMSuffixAlignment == 0)//"0 = Near, 1 = Center, 2 = Far";
                    {
                        format1.Alignment = StringAlignment.Near;
                    }
                    else if (m_fDiscountMSuffixAlignment == 1)
                    {
                        format1.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        format1.Alignment = StringAlignment.Far;
                    }
                    format1.LineAlignment = StringAlignment.Near;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DiscountMSuffix", 0f, out FamilyName, out FontsUsed);
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fDiscountMSuffixFontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fDiscountMSuffixX, fDrawYStart + fRatioHeight * m_fDiscountMSuffixY, (fRatioWidth * m_fDiscountMSuffixWidth + 0), fRatioHeight * m_fDiscountMSuffixHeight), format1);
                }

                if (m_bShowEDate)
                {
                    //draw EDate Area
                    if (IDSelectedLabel=="EDate")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fEDateX), (float)(fDrawYStart + fRatioHeight * m_fEDateY), (float)(fRatioWidth * m_fEDateWidth), (float)(fRatioHeight * m_fEDateHeight));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fEDateX), (float)(fDrawYStart + fRatioHeight * m_fEDateY), (float)(fRatioWidth * m_fEDateWidth), (float)(fRatioHeight * m_fEDateHeight));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fEDateX), (float)(fDrawYStart + fRatioHeight * m_fEDateY), (float)(fRatioWidth * m_fEDateWidth), (float)(fRatioHeight * m_fEDateHeight));

                    //Draw EDate demo text
                    strDrawLabel = "End Date";
                    if (m_fEDateAlignment == 0)//"0 = Near, 1 = Center, 2 = Far";
                    {
                        format1.Alignment = StringAlignment.Near;
                    }
                    else if (m_fEDateAlignment == 1)
                    {
                        format1.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        format1.Alignment = StringAlignment.Far;
                    }
                    format1.LineAlignment = StringAlignment.Near;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "EDate", 0f, out FamilyName, out FontsUsed);
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fEDateFontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fEDateX, fDrawYStart + fRatioHeight * m_fEDateY, (fRatioWidth * m_fEDateWidth + 0), fRatioHeight * m_fEDateHeight), format1);
                }

                // With the defaults Detail 1 runs from 3.5 to 5.0 cm down and ends exactly where
                // the end-date box begins, so the two meet but do not overlap.
                if (m_bShowDetail1)
                {
                    //draw Detail1 Area
                    if (IDSelectedLabel=="Detail1")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fDetail1X), (float)(fDrawYStart + fRatioHeight * m_fDetail1Y), (float)(fRatioWidth * m_fDetail1Width), (float)(fRatioHeight * m_fDetail1Height));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fDetail1X), (float)(fDrawYStart + fRatioHeight * m_fDetail1Y), (float)(fRatioWidth * m_fDetail1Width), (float)(fRatioHeight * m_fDetail1Height));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fDetail1X), (float)(fDrawYStart + fRatioHeight * m_fDetail1Y), (float)(fRatioWidth * m_fDetail1Width), (float)(fRatioHeight * m_fDetail1Height));

                    //Draw Detail1 demo text
                    strDrawLabel = "Detail 1";
                    if (m_fDetail1Alignment == 0)//"0 = Near, 1 = Center, 2 = Far";
                    {
                        format1.Alignment = StringAlignment.Near;
                    }
                    else if (m_fDetail1Alignment == 1)
                    {
                        format1.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        format1.Alignment = StringAlignment.Far;
                    }
                    format1.LineAlignment = StringAlignment.Near;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Detail1", 0f, out FamilyName, out FontsUsed);
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fDetail1FontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fDetail1X, fDrawYStart + fRatioHeight * m_fDetail1Y, (fRatioWidth * m_fDetail1Width + 0), fRatioHeight * m_fDetail1Height), format1);
                }

                if (m_bShowDetail2)
                {
                    //draw Detail2 Area
                    if (IDSelectedLabel=="Detail2")
                    {
                        objGr.FillRectangle(new SolidBrush(Color.Cyan), (float)(fDrawXStart + fRatioWidth * m_fDetail2X), (float)(fDrawYStart + fRatioHeight * m_fDetail2Y), (float)(fRatioWidth * m_fDetail2Width), (float)(fRatioHeight * m_fDetail2Height));
                    }
                    else
                    {
                        objGr.FillRectangle(new SolidBrush(Color.White), (float)(fDrawXStart + fRatioWidth * m_fDetail2X), (float)(fDrawYStart + fRatioHeight * m_fDetail2Y), (float)(fRatioWidth * m_fDetail2Width), (float)(fRatioHeight * m_fDetail2Height));
                    }
                    objGr.DrawRectangle(BorderPen, (float)(fDrawXStart + fRatioWidth * m_fDetail2X), (float)(fDrawYStart + fRatioHeight * m_fDetail2Y), (float)(fRatioWidth * m_fDetail2Width), (float)(fRatioHeight * m_fDetail2Height));

                    //Draw Detail2 demo text
                    strDrawLabel = "Detail 1";
                    if (m_fDetail2Alignment == 0)//"0 = Near, 1 = Center, 2 = Far";
                    {
                        format1.Alignment = StringAlignment.Near;
                    }
                    else if (m_fDetail2Alignment == 1)
                    {
                        format1.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        format1.Alignment = StringAlignment.Far;
                    }
                    format1.LineAlignment = StringAlignment.Near;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Detail2", 0f, out FamilyName, out FontsUsed);
                    objGr.DrawString(strDrawLabel, new System.Drawing.Font(
                        FontsUsed.Name, m_fDetail2FontsSize)
                        , System.Drawing.Brushes.Black,
                        new RectangleF(
                        fDrawXStart + fRatioWidth * m_fDetail2X, fDrawYStart + fRatioHeight * m_fDetail2Y, (fRatioWidth * m_fDetail2Width + 0), fRatioHeight * m_fDetail2Height), format1);
                }

                //border
                if (m_bShowBorder)
                {
                    // The border is drawn 1 px inside the preview edge so it stays within the clip
                    // set above.
                    objGr.DrawRectangle(BorderPen, fDrawXStart + 1, fDrawYStart + 1, iWidthUsable - 2, iHeightUsable - 2);
                }

                // The Graphics comes from CreateGraphics, so it is released here, and each call to
                // DrawPaper starts with a fresh one.
                objGr.Dispose();
            }
        }

        private void fPrintFormCoupon_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            DrawPaper();
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            // Nothing is written and the edited fields are discarded with the form. A window shown
            // with ShowDialog returns Cancel to its caller.
            Close();
        }

        private void bSave_Click(object sender, System.EventArgs e)
        {
            bool bOK = true;

            // Saves to the parent's coupon file. On success the window closes with Yes; on failure
            // it stays open with the values entered.
            bOK = SaveToFile(fParent.m_strCouponFileName);
            // On failure SaveToFile has already shown the error, so the window simply stays open.
            if (bOK==true)
            {
                DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Writes every setting as "Key = value" lines, using the keys ReadDatFile understands. On
        /// success it shows a confirmation and returns true. On failure it shows the exception
        /// message and returns false.
        /// </summary>
        private Boolean SaveToFile(String FileNameIn)
        {
            StreamWriter objOut = null;
            bool bReturn = false;
            string strMsgReturn = "";
            string strPrepareForWrite = "";

            string strID = "";
            decimal curValue = 0;
            string FileNameForLoad = "";

            FileNameForLoad = FileNameIn;
            // Any exception while creating the file or writing it, such as a locked or read-only
            // file, skips the remaining lines and is reported after the try block.
            try
            {
                // File.Create replaces any existing file. Unicode encoding writes a byte order
                // mark, which lets ReadDatFile detect the encoding and read non-ASCII text back.
                objOut = new StreamWriter(File.Create(FileNameForLoad), System.Text.Encoding.Unicode);
               
                //obj
                if (m_bShowBorder)
                {
                    strPrepareForWrite = "ShowBorder = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowBorder = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowLogo)
                {
                    strPrepareForWrite = "ShowLogo = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowLogo = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowCompanyName)
                {
                    strPrepareForWrite = "ShowCompanyName = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowCompanyName = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                // Trailing spaces are dropped here, and leading spaces are trimmed on read.
                strPrepareForWrite = "CompanyName = " + tbCompanyName.Text.TrimEnd();
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowBarcode)
                {
                    strPrepareForWrite = "ShowBarcode = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowBarcode = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowText1)
                {
                    strPrepareForWrite = "ShowText1 = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowText1 = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                strPrepareForWrite = "Text1 = " + tbText1.Text.TrimEnd();
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowDiscountM)
                {
                    strPrepareForWrite = "ShowDiscountM = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowDiscountM = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowDiscountMSuffix)
                {
                    strPrepareForWrite = "ShowDiscountMSuffix = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowDiscountMSuffix = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                strPrepareForWrite = "DiscountMSuffix = " + tbDiscountMSuffix.Text.TrimEnd();
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowEDate)
                {
                    strPrepareForWrite = "ShowEDate = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowEDate = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowDetail1)
                {
                    strPrepareForWrite = "ShowDetail1 = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowDetail1 = no";
                }
                objOut.WriteLine(strPrepareForWrite);
                if (m_bShowDetail2)
                {
                    strPrepareForWrite = "ShowDetail2 = yes";
                } 
                else
                {
                    strPrepareForWrite = "ShowDetail2 = no";
                }
                objOut.WriteLine(strPrepareForWrite);

                //page
                for(int i=0; i < dtGPage.RowCount; i++)
                {
                    // Page and sheet keys come from the grid's hidden ID column. Each ID set in
                    // InitialValue must match a case label in ReadDatFile for the value to load
                    // back.
                    strID = Convert.ToString(dtGPage.GetRow(i).Cells["ID"].Value).TrimEnd();
                    curValue = Convert.ToDecimal(dtGPage.GetRow(i).Cells["Value"].Value);
                    // Values are rounded to 0.01 cm on save, so 0.295 is stored as 0.30. The
                    // current culture's decimal separator is used.
                    strPrepareForWrite = strID + " = " + curValue.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                }

                //Label
                    strPrepareForWrite = "LogoX = " + m_fLogoX.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "LogoY = " + m_fLogoY.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "LogoWidth = " + m_fLogoWidth.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "LogoHeight = " + m_fLogoHeight.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "CompanyNameX = " + m_fCompanyNameX.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "CompanyNameY = " + m_fCompanyNameY.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "CompanyNameWidth = " + m_fCompanyNameWidth.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "CompanyNameHeight = " + m_fCompanyNameHeight.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "CompanyNameFontsSize = " + m_fCompanyNameFontsSize.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    // Alignment is written with two decimals as well, so 1 becomes "1.00", which
                    // ReadDatFile parses back to 1.
                    strPrepareForWrite = "CompanyNameAlignment = " + m_fCompanyNameAlignment.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "BarcodeX = " + m_fBarcodeX.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "BarcodeY = " + m_fBarcodeY.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "BarcodeWidth = " + m_fBarcodeWidth.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "BarcodeHeight = " + m_fBarcodeHeight.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    // The barcode has no font size or alignment of its own, so these lines are
                    // fixed. ReadDatFile does not read them.
                    strPrepareForWrite = "BarcodeFontsSize = 0";
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "BarcodeAlignment = 0";
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "Text1X = " + m_fText1X.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Text1Y = " + m_fText1Y.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Text1Width = " + m_fText1Width.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Text1Height = " + m_fText1Height.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Text1FontsSize = " + m_fText1FontsSize.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Text1Alignment = " + m_fText1Alignment.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "DiscountMX = " + m_fDiscountMX.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMY = " + m_fDiscountMY.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMWidth = " + m_fDiscountMWidth.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMHeight = " + m_fDiscountMHeight.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMFontsSize = " + m_fDiscountMFontsSize.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMAlignment = " + m_fDiscountMAlignment.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "DiscountMSuffixX = " + m_fDiscountMSuffixX.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMSuffixY = " + m_fDiscountMSuffixY.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMSuffixWidth = " + m_fDiscountMSuffixWidth.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMSuffixHeight = " + m_fDiscountMSuffixHeight.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMSuffixFontsSize = " + m_fDiscountMSuffixFontsSize.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "DiscountMSuffixAlignment = " + m_fDiscountMSuffixAlignment.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "EDateX = " + m_fEDateX.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "EDateY = " + m_fEDateY.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "EDateWidth = " + m_fEDateWidth.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "EDateHeight = " + m_fEDateHeight.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "EDateFontsSize = " + m_fEDateFontsSize.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "EDateAlignment = " + m_fEDateAlignment.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "Detail1X = " + m_fDetail1X.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail1Y = " + m_fDetail1Y.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail1Width = " + m_fDetail1Width.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail1Height = " + m_fDetail1Height.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail1FontsSize = " + m_fDetail1FontsSize.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail1Alignment = " + m_fDetail1Alignment.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                    strPrepareForWrite = "Detail2X = " + m_fDetail2X.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail2Y = " + m_fDetail2Y.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail2Width = " + m_fDetail2Width.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail2Height = " + m_fDetail2Height.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail2FontsSize = " + m_fDetail2FontsSize.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);
                    strPrepareForWrite = "Detail2Alignment = " + m_fDetail2Alignment.ToString("#0.00");
                    objOut.WriteLine(strPrepareForWrite);

                // Set only after the last line is written, so a failure anywhere above reports an
                // error.
                bReturn = true;
            }
            catch (Exception errMsg)
            {
                strMsgReturn = errMsg.Message;
            }

            if (bReturn == true)
            {
                // Closing flushes the buffered text to disk. Setting DialogResult closes the
                // window when it is shown modally.
                objOut.Close();
                MessageBox.Show("บันทึก ข้อมูลเรียบร้อยแล้ว.", "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Export also calls SaveToFile with a file the user chose. Comparing names keeps a
                // successful export from closing the window, unless the chosen path is exactly the
                // parent's file name string.
                if (FileNameIn == fParent.m_strCouponFileName)
                {
                    DialogResult = DialogResult.Yes;
                }
            }
            else
            {
                MessageBox.Show(strMsgReturn, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return bReturn;
        }

        /// <summary>
        /// After confirmation, with No as the default button, resets every field to the same values
        /// as the field initialisers and rebuilds the grids. The text boxes keep their text, and
        /// nothing is written to file until Save.
        /// </summary>
        private void btDefault_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("คุณต้องตั้งค่าทั้งหมดให้เป็นค่ามาตรฐาน (Default) หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //pre
                m_bShowLogo = true;
                m_bShowCompanyName = true;
                m_bShowBarcode = true;
                m_bShowText1 = true;
                m_bShowDiscountM = true;
                m_bShowEDate = true;
                m_bShowDetail1 = true;
                m_bShowDetail2 = false;
                //page
                m_fPageWidth = 21;//Unit = cm.
                m_fPageHeight = 29.7f;
                m_fMarginsLeft = 0.29f;
                m_fMarginsTop = 0.4f;
                m_fMarginsRight = 0;
                m_fMarginsButtom = 0.40f;
                m_fGapWidth = 0;
                m_fGapHeight = 0;
                m_fLabelWidth = 10.2f;
                m_fLabelHeight = 5.75f;

                m_bShowBorder = true;

                m_bShowLogo = true;
                m_fLogoX = 0.1f;//Unit = cm.
                m_fLogoY = 0.8f;
                m_fLogoWidth = 2.5f;
                m_fLogoHeight = 1.4f;

                m_bShowCompanyName = true;
                m_fCompanyNameX = 0.1f;//Unit = cm.
                m_fCompanyNameY = 0.1f;
                m_fCompanyNameWidth = 3.4f;
                m_fCompanyNameHeight = 0.7f;
                m_fCompanyNameFontsSize = 13f;//Unit = Points.
                m_fCompanyNameAlignment = 0;//0 = Near, 1 = Center, 2 = Far.

                m_bShowBarcode = true;
                m_fBarcodeX = 3.5f;//Unit = cm.
                m_fBarcodeY =0.1f;
                m_fBarcodeWidth = 6.6f;
                m_fBarcodeHeight = 1.2f;
                
                m_bShowText1 = true;
                m_fText1X = 0.1f;//Unit = cm.
                m_fText1Y = 2.2f;
                m_fText1Width = 3.4f;
                m_fText1Height = 1;
                m_fText1FontsSize = 20f;//Unit = Points.
                m_fText1Alignment = 0;//0 = Near, 1 = Center, 2 = Far.

                m_bShowDiscountM = true;
                m_fDiscountMX = 3.5f;//Unit = cm.
                m_fDiscountMY =0.2f;
                m_fDiscountMWidth = 5.5f;
                m_fDiscountMHeight = 3.2f;
                m_fDiscountMFontsSize = 80f;//Unit = Points.
                m_fDiscountMAlignment = 1;//0 = Near, 1 = Center, 2 = Far.

                m_bShowDiscountMSuffix = true;
                m_fDiscountMSuffixX = 8.8f;//Unit = cm.
                m_fDiscountMSuffixY =2.2f;
                m_fDiscountMSuffixWidth = 1.3f;
                m_fDiscountMSuffixHeight = 1f;
                m_fDiscountMSuffixFontsSize = 20f;//Unit = Points.
                m_fDiscountMSuffixAlignment = 0;//0 = Near, 1 = Center, 2 = Far.

                m_bShowEDate = true;
                m_fEDateX = 0.1f;//Unit = cm.
                m_fEDateY =5.0f;
                m_fEDateWidth = 10f;
                m_fEDateHeight = 0.7f;
                m_fEDateFontsSize = 13f;//Unit = Points.
                m_fEDateAlignment = 0;//0 = Near, 1 = Center, 2 = Far.

                m_bShowDetail1 = true;
                m_fDetail1X = 0.1f;//Unit = cm.
                m_fDetail1Y = 3.5f;
                m_fDetail1Width = 10f;
                m_fDetail1Height = 1.5f;
                m_fDetail1FontsSize = 13f;//Unit = Points.
                m_fDetail1Alignment = 0;//0 = Near, 1 = Center, 2 = Far.

                m_bShowDetail2 = false;
                m_fDetail2X = 0.1f;//Unit = cm.
                m_fDetail2Y = 5.0f;
                m_fDetail2Width = 10f;
                m_fDetail2Height = 0.7f;
                m_fDetail2FontsSize = 13f;//Unit = Points.
                m_fDetail2Alignment = 0;//0 = Near, 1 = Center, 2 = Far.
                
                //draw
                InitialValue();
                // Explicit redraw, because changing fields does not repaint the form.
                DrawPaper();
            }
        }

        private void dtGPage_SelectionChanged(object sender, System.EventArgs e)
        {
            // Selecting another row changes which part of the sheet preview is tinted cyan, so the
            // whole preview is redrawn.
            DrawPaper();
        }

        /// <summary>
        /// Tints the Name cell by group: Lavender for page settings, Pink for label-sheet settings.
        /// </summary>
        private void dtGPage_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only data rows are tinted. Header and other row types pass through unchanged.
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                string GroupID = "";
                string ID = "";

                GroupID = Convert.ToString(e.Row.Cells["GroupID"].Value).TrimEnd();
                ID = Convert.ToString(e.Row.Cells["ID"].Value).TrimEnd();

                if (GroupID == "Page")
                {
                    // A new style object per row. Only the Name cell is tinted, so the Value cell
                    // keeps the grid's normal and alternating colours.
                    Janus.Windows.GridEX.GridEXFormatStyle ChangeColor = new Janus.Windows.GridEX.GridEXFormatStyle();
                    ChangeColor.BackColor = Color.Lavender;
                    e.Row.Cells["Name"].FormatStyle = ChangeColor;
                }
                else if (GroupID == "Label")
                {
                    Janus.Windows.GridEX.GridEXFormatStyle ChangeColor = new Janus.Windows.GridEX.GridEXFormatStyle();
                    ChangeColor.BackColor = Color.Pink;
                    e.Row.Cells["Name"].FormatStyle = ChangeColor;
                }
            }
        }

        private void dtGPage_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Runs after an edit is committed to a cell. The handler then reads the whole current
            // row back from the grid.
            dtGPageCellUpdated();
        }

        /// <summary>
        /// Applies an edited page-grid value to its field, within limits. Nothing goes below 0.
        /// Margins, gaps and label size are capped at the page dimension they lie along. Page width
        /// and height have only the lower limit.
        /// </summary>
        private void dtGPageCellUpdated()
        {
            // With no rows there is no current row to read, so an update does nothing.
            if (dtGPage.RowCount > 0)
            {
                int iRowIndex = 0;
                DataRow row = null;

                string ID = "";
                float curValue = 0;

                ID = Convert.ToString(dtGPage.GetRow().Cells["ID"].Value).TrimEnd();
                curValue = (float)Convert.ToDecimal(dtGPage.GetRow().Cells["Value"].Value);
                // The grid row index is used as the table row index. This holds because
                // AutomaticSort is off and rows are never reordered.
                iRowIndex = dtGPage.GetRow().RowIndex;
                row = PaperDataSet.Tables["Paper"].Rows[iRowIndex];

                // A negative entry becomes 0 in both the row and the field. AcceptChanges commits
                // the corrected row, so the grid shows 0 and the page values that SaveToFile later
                // reads from the grid hold 0.
                if (curValue < 0)
                {
                    curValue = 0;

                    row["Value"] = curValue;
                    PaperDataSet.Tables["Paper"].AcceptChanges();
                }

                switch (ID)
                {

                    case "PageWidth":
                        m_fPageWidth = curValue;
                        break;
                    case "PageHeight":
                        m_fPageHeight = curValue;
                        break;
                    case "MarginsLeft":
                        // Each cap uses the current page size. Shrinking the page later does not
                        // recheck margins or sizes already set.
                        if (curValue > m_fPageWidth)
                        {
                            curValue = m_fPageWidth;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fMarginsLeft = curValue;
                        break;
                    case "MarginsTop":
                        if (curValue > m_fPageHeight)
                        {
                            curValue = m_fPageHeight;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fMarginsTop = curValue;
                        break;
                    case "MarginsRight":
                        if (curValue > m_fPageWidth)
                        {
                            curValue = m_fPageWidth;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fMarginsRight = curValue;
                        break;
                    case "MarginsButtom":
                        if (curValue > m_fPageHeight)
                        {
                            curValue = m_fPageHeight;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fMarginsButtom = curValue;
                        break;
                    // Example: a gap width of 30 on the 21 cm page is stored as 21, and the row is
                    // rewritten to show 21.
                    case "GapWidth":
                        if (curValue > m_fPageWidth)
                        {
                            curValue = m_fPageWidth;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fGapWidth = curValue;
                        break;
                    case "GapHeight":
                        if (curValue > m_fPageHeight)
                        {
                            curValue = m_fPageHeight;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fGapHeight = curValue;
                        break;
                    case "LabelWidth":
                        if (curValue > m_fPageWidth)
                        {
                            curValue = m_fPageWidth;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fLabelWidth = curValue;
                        break;
                    // Example: a label height of 35 on the A4 page is stored as 29.7, and the row
                    // is rewritten to show 29.7.
                    case "LabelHeight":
                        if (curValue > m_fPageHeight)
                        {
                            curValue = m_fPageHeight;
                            row["Value"] = curValue;
                            PaperDataSet.Tables["Paper"].AcceptChanges();
                        }
                        m_fLabelHeight = curValue;
                        break;
                }

                // Widens columns to fit the new value, then redraws.
                dtGPage.AutoSizeColumns();
                DrawPaper();
            }
        }

        private void dtGLabel_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Every label-grid edit, including ticking the Show check box, goes through
            // UpdateLabelValue.
            dtGLabelCellUpdated();
        }

        private void dtGLabelCellUpdated()
        {
            UpdateLabelValue();
        }

        /// <summary>
        /// Reads the whole current label-grid row, limits it, and copies it into the fields of the
        /// element its ID names. It runs after a cell edit and after every nudge button; the
        /// buttons write the table first.
        /// </summary>
        private void UpdateLabelValue()
        {
            // With no rows there is no current row, so nothing is read and nothing is redrawn.
            if (dtGLabel.RowCount > 0)
            {
                int iRowIndex = 0;
                DataRow row = null;

                string ID = "";
                bool bShow = false;
                string Name = "";
                float fPosX = 0;
                float fPosY = 0;
                float fWidth = 0;
                float fHeight = 0;
                float fFontsSize = 0;
                float fAlignment = 0;

                ID = Convert.ToString(dtGLabel.GetRow().Cells["ID"].Value).TrimEnd();
                bShow = Convert.ToBoolean(dtGLabel.GetRow().Cells["Show"].Value);
                Name = Convert.ToString(dtGLabel.GetRow().Cells["Name"].Value).TrimEnd();
                fPosX = (float)Convert.ToDecimal(dtGLabel.GetRow().Cells["PosX"].Value);
                fPosY = (float)Convert.ToDecimal(dtGLabel.GetRow().Cells["PosY"].Value);
                fWidth = (float)Convert.ToDecimal(dtGLabel.GetRow().Cells["Width"].Value);
                fHeight = (float)Convert.ToDecimal(dtGLabel.GetRow().Cells["Height"].Value);
                fFontsSize = (float)Convert.ToDecimal(dtGLabel.GetRow().Cells["FontsSize"].Value);
                fAlignment = (float)Convert.ToDecimal(dtGLabel.GetRow().Cells["Alignment"].Value);

                // The table row is used only to write back any limited values. AcceptChanges below
                // commits them so the grid shows the stored numbers.
                iRowIndex = dtGLabel.GetRow().RowIndex;
                row = LabelDataSet.Tables["Label"].Rows[iRowIndex];

                // Position and size are each capped at the label size on their own. PosX 9 with
                // Width 5 on a 10.2 cm label is kept, and the clip in DrawPaper cuts off the
                // overflow.
                if (fPosX > m_fLabelWidth)
                {
                    fPosX = m_fLabelWidth;

                    row["PosX"] = fPosX;
                }
                if (fPosY > m_fLabelHeight)
                {
                    fPosY = m_fLabelHeight;

                    row["PosY"] = fPosY;
                }
                // Only upper limits apply here. A typed zero or negative X, Y, width or height is
                // copied into the fields as entered; the shrink buttons are what keep sizes at or
                // above one step.
                if (fWidth > m_fLabelWidth)
                {
                    fWidth = m_fLabelWidth;

                    row["Width"] = fWidth;
                }
                if (fHeight > m_fLabelHeight)
                {
                    fHeight = m_fLabelHeight;

                    row["Height"] = fHeight;
                }
                // Alignment becomes a whole number by truncating toward zero: 1.7 gives 1, 2.9
                // gives 2. Anything still outside 0..2 is reset to 1, Center.
                fAlignment = (long)fAlignment;
                if (fAlignment < 0 || fAlignment > 2)
                {
                    fAlignment = 1;

                    row["Alignment"] = fAlignment;
                }

                switch (ID)
                {

                    // The logo ignores the font size and alignment cells.
                    case "Logo":
                        m_bShowLogo = bShow;
                        m_fLogoX = fPosX;
                        m_fLogoY = fPosY;
                        m_fLogoWidth = fWidth;
                        m_fLogoHeight = fHeight;
                        break;
                    case "CompanyName":
                        m_bShowCompanyName = bShow;
                        m_fCompanyNameX = fPosX;
                        m_fCompanyNameY = fPosY;
                        m_fCompanyNameWidth = fWidth;
                        m_fCompanyNameHeight = fHeight;
                        m_fCompanyNameFontsSize = fFontsSize;
                        m_fCompanyNameAlignment = fAlignment;
                        break;
                    case "Barcode":
                        m_bShowBarcode = bShow;
                        m_fBarcodeX = fPosX;
                        m_fBarcodeY = fPosY;
                        m_fBarcodeWidth = fWidth;
                        m_fBarcodeHeight = fHeight;
                        // The barcode row is forced back to 0 for both values. Its caption size is
                        // computed to fit, and the caption is always centred.
                        row["FontsSize"] = 0;
                        row["Alignment"] = 0;
                        break;
                    case "Text1":
                        m_bShowText1 = bShow;
                        m_fText1X = fPosX;
                        m_fText1Y = fPosY;
                        m_fText1Width = fWidth;
                        m_fText1Height = fHeight;
                        m_fText1FontsSize = fFontsSize;
                        m_fText1Alignment = fAlignment;
                        break;
                    case "DiscountM":
                        m_bShowDiscountM = bShow;
                        m_fDiscountMX = fPosX;
                        m_fDiscountMY = fPosY;
                        m_fDiscountMWidth = fWidth;
                        m_fDiscountMHeight = fHeight;
                        m_fDiscountMFontsSize = fFontsSize;
                        m_fDiscountMAlignment = fAlignment;
                        break;
                    case "DiscountMSuffix":
                        m_bShowDiscountMSuffix = bShow;
                        m_fDiscountMSuffixX = fPosX;
                        m_fDiscountMSuffixY = fPosY;
                        m_fDiscountMSuffixWidth = fWidth;
                        m_fDiscountMSuffixHeight = fHeight;
                        m_fDiscountMSuffixFontsSize = fFontsSize;
                        m_fDiscountMSuffixAlignment = fAlignment;
                        break;
                    case "EDate":
                        m_bShowEDate = bShow;
                        m_fEDateX = fPosX;
                        m_fEDateY = fPosY;
                        m_fEDateWidth = fWidth;
                        m_fEDateHeight = fHeight;
                        m_fEDateFontsSize = fFontsSize;
                        m_fEDateAlignment = fAlignment;
                        break;
                    case "Detail1":
                        m_bShowDetail1 = bShow;
                        m_fDetail1X = fPosX;
                        m_fDetail1Y = fPosY;
                        m_fDetail1Width = fWidth;
                        m_fDetail1Height = fHeight;
                        m_fDetail1FontsSize = fFontsSize;
                        m_fDetail1Alignment = fAlignment;
                        break;
                    case "Detail2":
                        m_bShowDetail2 = bShow;
                        m_fDetail2X = fPosX;
                        m_fDetail2Y = fPosY;
                        m_fDetail2Width = fWidth;
                        m_fDetail2Height = fHeight;
                        m_fDetail2FontsSize = fFontsSize;
                        m_fDetail2Alignment = fAlignment;
                        break;
                }

                // Commits the table so corrected cells show the values actually stored.
                LabelDataSet.Tables["Label"].AcceptChanges();

                dtGLabel.AutoSizeColumns();
                DrawPaper();
            }
        }

        private void dtGLabel_SelectionChanged(object sender, System.EventArgs e)
        {
            // Choosing another element moves the cyan highlight, so the whole preview is redrawn.
            DrawPaper();
        }

        private void btWidthD5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;

            iRowIndex = dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"]);

            curValue = curValue - fAdjust;
            if (curValue < fAdjust / 5)
            {
                curValue = fAdjust / 5;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"] = curValue;
            
            UpdateLabelValue();
        }

        private void btWidthD1_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelWidth / 100 * 1;

            // Works on the label grid's current row, using its index as the table index. Shrinks
            // the element by 1% of the label width (0.102 cm on a 10.2 cm label) but never below
            // one such step.
            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"]);

            curValue = curValue - fAdjust;
            if (curValue < fAdjust)
            {
                curValue = fAdjust;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"] = curValue;
            
            // The table is written first; UpdateLabelValue then copies the row into the fields and
            // redraws.
            UpdateLabelValue();
        }

        /// <summary>
        /// Widens by 1% of the label width, stopping where the right edge meets the label's right
        /// edge. PosX 3.5 with Width 6.6 on a 10.2 cm label is capped at 6.7.
        /// </summary>
        private void btWidthI1_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValuePosX = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelWidth / 100 * 1;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValuePosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"]);
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"]);

            curValue = curValue + fAdjust;
            if (curValuePosX + curValue > (decimal)m_fLabelWidth)
            {
                curValue = (decimal)m_fLabelWidth - curValuePosX;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"] = curValue;

            UpdateLabelValue();
        }

        private void btWidthI5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValuePosX = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValuePosX = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"]);
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"]);

            curValue = curValue + fAdjust;
            if (curValuePosX + curValue > (decimal)m_fLabelWidth)
            {
                curValue = (decimal)m_fLabelWidth - curValuePosX;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"] = curValue;

            UpdateLabelValue();
        }

        /// <summary>
        /// Moves up by 5% of the label height (0.2875 cm on a 5.75 cm label), stopping at the top
        /// edge, 0.
        /// </summary>
        private void btUp5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"]);

            // Decimal arithmetic keeps the 0.2875 cm step exact, so five presses from Y 1.4375
            // reach exactly 0.
            curValue = curValue - fAdjust;
            if (curValue < 0)
            {
                curValue = 0;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"] = curValue;
            
            UpdateLabelValue();
        }

        /// <summary>
        /// Moves up by 1% of the label height (0.0575 cm on a 5.75 cm label), stopping at 0.
        /// </summary>
        private void btUp_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 1;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"]);

            curValue = curValue - fAdjust;
            if (curValue < 0)
            {
                curValue = 0;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"] = curValue;

            UpdateLabelValue();
        }

        private void btLeft5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"]);

            curValue = curValue - fAdjust;
            if (curValue < 0)
            {
                curValue = 0;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"] = curValue;
            
            UpdateLabelValue();
        }

        /// <summary>
        /// Moves left by 1% of the label width, stopping at 0.
        /// </summary>
        private void btLeft_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelWidth / 100 * 1;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"]);

            // Example: from X 0.05, subtracting 0.102 gives a negative value, so X is set to 0.
            curValue = curValue - fAdjust;
            if (curValue < 0)
            {
                curValue = 0;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"] = curValue;

            UpdateLabelValue();
        }

        /// <summary>
        /// Moves right by 1% of the label width, stopping where the element's right edge meets the
        /// label's right edge.
        /// </summary>
        private void btRight_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelWidth / 100 * 1;
            decimal curValueWidth = 0;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"]);
            curValueWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"]);

            // Example with the barcode defaults: X 3.5 + 0.102 = 3.602, and 3.602 + 6.6 exceeds
            // 10.2, so X is set to 10.2 − 6.6 = 3.6.
            curValue = curValue + fAdjust;
            if (curValue + curValueWidth > (decimal)m_fLabelWidth)
            {
                curValue = (decimal)m_fLabelWidth - curValueWidth;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"] = curValue;

            UpdateLabelValue();
        }

        private void btRight5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;
            decimal curValueWidth = 0;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"]);
            curValueWidth = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Width"]);

            curValue = curValue + fAdjust;
            if (curValue + curValueWidth > (decimal)m_fLabelWidth)
            {
                curValue = (decimal)m_fLabelWidth - curValueWidth;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosX"] = curValue;

            UpdateLabelValue();
        }

        /// <summary>
        /// Moves down by 1% of the label height, stopping where the element's bottom edge meets the
        /// label's bottom edge.
        /// </summary>
        private void btDown_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 1;
            decimal curValueHeight = 0;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"]);
            curValueHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"]);

            // Example: Detail 1 at Y 3.5 with height 1.5 moves to 3.5575, since its bottom at
            // 5.0575 is still within 5.75.
            curValue = curValue + fAdjust;
            if (curValue + curValueHeight > (decimal)m_fLabelHeight)
            {
                curValue = (decimal)m_fLabelHeight - curValueHeight;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"] = curValue;

            UpdateLabelValue();
        }

        /// <summary>
        /// Moves down by 5% of the label height, with the same bottom-edge limit.
        /// </summary>
        private void btDown5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;
            decimal curValueHeight = 0;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"]);
            curValueHeight = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"]);

            // Example: the end date at Y 5.0 with height 0.7 would move to 5.2875 and end at
            // 5.9875, past 5.75, so Y is set to 5.75 − 0.7 = 5.05.
            curValue = curValue + fAdjust;
            if (curValue + curValueHeight > (decimal)m_fLabelHeight)
            {
                curValue = (decimal)m_fLabelHeight - curValueHeight;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"] = curValue;

            UpdateLabelValue();
        }

        /// <summary>
        /// Shrinks by 5% of the label height, but never below a fifth of that step. On a 5.75 cm
        /// label that is 0.2875 cm steps and a 0.0575 cm minimum.
        /// </summary>
        private void btHeightD5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"]);

            // Example: a height of 0.3 − 0.2875 = 0.0125 is below the 0.0575 minimum, so the
            // height becomes 0.0575.
            curValue = curValue - fAdjust;
            if (curValue < fAdjust / 5)
            {
                curValue = fAdjust / 5;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"] = curValue;
            
            UpdateLabelValue();
        }

        /// <summary>
        /// Shrinks by 1% of the label height, but never below one step.
        /// </summary>
        private void btHeightD1_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 1;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"]);

            // Example on a 5.75 cm label: 0.1 − 0.0575 = 0.0425 is below one step, so the height
            // becomes 0.0575.
            curValue = curValue - fAdjust;
            if (curValue < fAdjust)
            {
                curValue = fAdjust;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"] = curValue;
            
            UpdateLabelValue();
        }

        /// <summary>
        /// Grows by 1% of the label height, stopping where the bottom edge meets the label's bottom
        /// edge.
        /// </summary>
        private void btHeightI1_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValuePosY = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 1;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValuePosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"]);
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"]);

            curValue = curValue + fAdjust;
            // Example: the logo at Y 0.8 grows from 1.4 to 1.4575, since 0.8 + 1.4575 = 2.2575 is
            // within 5.75.
            if (curValuePosY + curValue > (decimal)m_fLabelHeight)
            {
                curValue = (decimal)m_fLabelHeight - curValuePosY;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"] = curValue;

            UpdateLabelValue();
        }

        /// <summary>
        /// Grows by 5% of the label height, with the same bottom-edge limit.
        /// </summary>
        private void btHeightI5_Click(object sender, System.EventArgs e)
        {
            int iRowIndex = 0;
            decimal curValuePosY = 0;
            decimal curValue = 0;
            decimal fAdjust = (decimal)m_fLabelHeight / 100 * 5;

            iRowIndex = (int)dtGLabel.GetRow().RowIndex;
            curValuePosY = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["PosY"]);
            curValue = Convert.ToDecimal(LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"]);

            curValue = curValue + fAdjust;
            // Example: Detail 1 at Y 3.5 with height 2.1 would grow to 2.3875 and end at 5.8875,
            // so the height is set to 5.75 − 3.5 = 2.25.
            if (curValuePosY + curValue > (decimal)m_fLabelHeight)
            {
                curValue = (decimal)m_fLabelHeight - curValuePosY;
            }

            LabelDataSet.Tables["Label"].Rows[iRowIndex]["Height"] = curValue;

            UpdateLabelValue();
        }

        /// <summary>
        /// A click inside the label preview selects the matching row in the label grid. Clicks
        /// anywhere else do nothing.
        /// </summary>
        private void fPrintFormCoupon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            float X = 0;
            float Y = 0;
            float iWidthUsable = 0;
            float iHeightUsable = 0;
            float fDrawXStart = 0;
            float fDrawYStart = 0;
            bool bFIND = true;
            string strIDBelong = "";

            // e.X and e.Y are client coordinates, the same space DrawPaper draws the previews in.
            X = e.X;
            Y = e.Y;

            //Label
                iWidthUsable = (lbLabelType.Right - lbLabel.Left);
                iHeightUsable = (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2); //310

                iHeightUsable = iWidthUsable * m_fLabelHeight / m_fLabelWidth;
                if (iHeightUsable > (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2))
                {
                    iHeightUsable = (lbPositionInLabel.Top - 5) - (lbLabel.Bottom + 2);

                    iWidthUsable = iHeightUsable * m_fLabelWidth / m_fLabelHeight;
                }

                // The box starts at lbLabel's left edge and 2 px below its bottom. With the
                // designer layout that is (370, 34), the same corner DrawPaper uses, because
                // dtGLabel.Left is also 370.
                fDrawXStart = (float)lbLabel.Left;
                fDrawYStart = (float)lbLabel.Bottom+2;

            // Comparisons are strict, so a click exactly on the preview's outer edge does not
            // count.
            if (X>fDrawXStart && X<fDrawXStart+iWidthUsable)
            {
                if (Y>fDrawYStart && Y<fDrawYStart+iHeightUsable)
                {
                    // Turns the pixel offset into centimetres within the label. A click 100 px
                    // right of the start is 100 × 10.2 / 423.97 = 2.41 cm.
                    X = (float)((X - fDrawXStart) * m_fLabelWidth / iWidthUsable);
                    Y = (float)((Y - fDrawYStart) * m_fLabelHeight / iHeightUsable);

                    strIDBelong = "";
                    bFIND = true;

                    // The first visible element whose box contains the point wins, checked in the
                    // order below with edges included. Where boxes overlap, this order, not the
                    // drawing order, decides which row is selected. Hidden elements are never
                    // picked.
                    if (bFIND)
                    {
                        if (m_bShowDetail2)
                        {
                            if (X>=m_fDetail2X && X<=m_fDetail2X+m_fDetail2Width)
                            {
                                if (Y>=m_fDetail2Y && Y<=m_fDetail2Y+m_fDetail2Height)
                                {
                                    strIDBelong = "Detail2";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        if (m_bShowDetail1)
                        {
                            if (X>=m_fDetail1X && X<=m_fDetail1X+m_fDetail1Width)
                            {
                                if (Y>=m_fDetail1Y && Y<=m_fDetail1Y+m_fDetail1Height)
                                {
                                    strIDBelong = "Detail1";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        if (m_bShowEDate)
                        {
                            if (X>=m_fEDateX && X<=m_fEDateX+m_fEDateWidth)
                            {
                                if (Y>=m_fEDateY && Y<=m_fEDateY+m_fEDateHeight)
                                {
                                    strIDBelong = "EDate";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        if (m_bShowDiscountM)
                        {
                            if (X>=m_fDiscountMX && X<=m_fDiscountMX+m_fDiscountMWidth)
                            {
                                if (Y>=m_fDiscountMY && Y<=m_fDiscountMY+m_fDiscountMHeight)
                                {
                                    strIDBelong = "DiscountM";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        if (m_bShowDiscountMSuffix)
                        {
                            if (X>=m_fDiscountMSuffixX && X<=m_fDiscountMSuffixX+m_fDiscountMSuffixWidth)
                            {
                                if (Y>=m_fDiscountMSuffixY && Y<=m_fDiscountMSuffixY+m_fDiscountMSuffixHeight)
                                {
                                    strIDBelong = "DiscountMSuffix";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        if (m_bShowText1)
                        {
                            if (X>=m_fText1X && X<=m_fText1X+m_fText1Width)
                            {
                                if (Y>=m_fText1Y && Y<=m_fText1Y+m_fText1Height)
                                {
                                    strIDBelong = "Text1";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        // Example with the defaults: a click at (5, 1) cm lies in both the
                        // discount box and the barcode box. The discount box is checked first, so
                        // it is the one selected.
                        if (m_bShowBarcode)
                        {
                            if (X>=m_fBarcodeX && X<=m_fBarcodeX+m_fBarcodeWidth)
                            {
                                if (Y>=m_fBarcodeY && Y<=m_fBarcodeY+m_fBarcodeHeight)
                                {
                                    strIDBelong = "Barcode";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        if (m_bShowCompanyName)
                        {
                            if (X>=m_fCompanyNameX && X<=m_fCompanyNameX+m_fCompanyNameWidth)
                            {
                                if (Y>=m_fCompanyNameY && Y<=m_fCompanyNameY+m_fCompanyNameHeight)
                                {
                                    strIDBelong = "CompanyName";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    if (bFIND)
                    {
                        if (m_bShowLogo)
                        {
                            // Edges count for every box, so a shared edge goes to whichever
                            // element is checked first. With the defaults a click at (1, 2.2) cm
                            // lies on both the Text 1 and logo boxes and selects Text 1, and a
                            // click at y 0.8 in the top-left area selects the company name rather
                            // than the logo.
                            if (X>=m_fLogoX && X<=m_fLogoX+m_fLogoWidth)
                            {
                                if (Y>=m_fLogoY && Y<=m_fLogoY+m_fLogoHeight)
                                {
                                    strIDBelong = "Logo";
                                    bFIND = false;
                                }
                            }
                        }
                    }

                    // When no visible box contains the point, the grid keeps its current row.
                    if (strIDBelong != "")
                    {
                        // Matches on the hidden ID column. Setting i to RowCount ends the loop at
                        // the first match.
                        for(int i=0; i < dtGLabel.RowCount; i++)
                        {
                            if(strIDBelong == Convert.ToString(dtGLabel.GetRow(i).Cells["ID"].Value).TrimEnd())
                            {
                                dtGLabel.Row = i;
                                i = dtGLabel.RowCount;
                            }
                        }
                    }
                }
            }
        }

        private void btExportToFile_Click(object sender, System.EventArgs e)
        {
            ExportToFile();
        }

        /// <summary>
        /// Saves a copy under ZenviTraPath\PrintFormCoupon, creating the folder if needed, and
        /// suggests a name shaped "yyyy-MM-dd_HH-mm PrintFormCoupon". The parent's coupon file is
        /// not touched.
        /// </summary>
        private void ExportToFile()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            string FileNameSave = "";
            DateTime timeNow = DateTime.Now;

            // ZenviTraPath is joined to the folder name by plain concatenation, so it needs a
            // trailing separator for the folder to sit inside it.
            if (!Directory.Exists(myClass.ZenviTraPath + "PrintFormCoupon"))
            {
                Directory.CreateDirectory(myClass.ZenviTraPath + "PrintFormCoupon");
            }

            dlg.Filter = "Image Files (*.dat)|*.dat";
            dlg.InitialDirectory = myClass.ZenviTraPath + "PrintFormCoupon";
            // Each part is zero-padded, so a time of 9:05 becomes the part 09-05 in the suggested
            // name.
            dlg.FileName = timeNow.Year.ToString("#0000") + "-" + timeNow.Month.ToString("#00") + "-" + timeNow.Day.ToString("#00") + "_"
                           + timeNow.Hour.ToString("#00") + "-" + timeNow.Minute.ToString("#00")
                           + " PrintFormCoupon";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileNameSave = dlg.FileName;
                // SaveToFile shows its own success or error message. The file name differs from
                // the parent's, so the window stays open afterwards.
                SaveToFile(FileNameSave);
            }
            // File dialogs can change the process's current directory, so it is reset to
            // ZenviTraPath whether or not a file was chosen.
            Directory.SetCurrentDirectory(myClass.ZenviTraPath);
        }

        private void btImportFromFile_Click(object sender, System.EventArgs e)
        {
            ImportFromFile();
        }

        /// <summary>
        /// Loads a saved layout into this window only. The parent's coupon file changes only when
        /// Save is pressed.
        /// </summary>
        private void ImportFromFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            if (!Directory.Exists(myClass.ZenviTraPath + "PrintFormCoupon"))
            {
                Directory.CreateDirectory(myClass.ZenviTraPath + "PrintFormCoupon");
            }

            dlg.Filter = "Image Files (*.dat)|*.dat";
            dlg.InitialDirectory = myClass.ZenviTraPath + "PrintFormCoupon";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                String FileNameForLoadCp = "";

                FileNameForLoadCp = dlg.FileName;
                // Keys missing from the chosen file keep the values already in the window, so
                // importing a partial file leaves a mix of both.
                ReadDatFile(FileNameForLoadCp);
            }
            Directory.SetCurrentDirectory(myClass.ZenviTraPath);
        }

        private void tbCompanyName_Enter(object sender, System.EventArgs e)
        {
            // Selecting everything on entry lets typing replace the whole value. The other two
            // text boxes do the same.
            tbCompanyName.SelectAll();
        }

        private void tbText1_Enter(object sender, System.EventArgs e)
        {
            tbText1.SelectAll();
        }

        private void tbDiscountSuffix_Enter(object sender, System.EventArgs e)
        {
            tbDiscountMSuffix.SelectAll();
        }

        /// <summary>
        /// Affects only the preview border and the saved ShowBorder flag.
        /// </summary>
        private void cbPrintBorder_CheckedChanged(object sender, System.EventArgs e)
        {
            // Also runs when ReadDatFile sets Checked, but only when the loaded value differs from
            // the current check state, since CheckedChanged fires only on a change.
            m_bShowBorder = cbPrintBorder.Checked;
            DrawPaper();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btHeightI1 = new System.Windows.Forms.Button();
            this.btHeightI5 = new System.Windows.Forms.Button();
            this.btHeightD5 = new System.Windows.Forms.Button();
            this.btHeightD1 = new System.Windows.Forms.Button();
            this.btWidthI1 = new System.Windows.Forms.Button();
            this.btWidthI5 = new System.Windows.Forms.Button();
            this.btWidthD5 = new System.Windows.Forms.Button();
            this.btWidthD1 = new System.Windows.Forms.Button();
            this.btRight = new System.Windows.Forms.Button();
            this.btRight5 = new System.Windows.Forms.Button();
            this.btLeft5 = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btUp5 = new System.Windows.Forms.Button();
            this.btDown5 = new System.Windows.Forms.Button();
            this.btExportToFile = new System.Windows.Forms.Button();
            this.btImportFromFile = new System.Windows.Forms.Button();
            this.dtGLabel = new Janus.Windows.GridEX.GridEX();
            this.lbPositionInLabel = new System.Windows.Forms.Label();
            this.lbPagePosition = new System.Windows.Forms.Label();
            this.dtGPage = new Janus.Windows.GridEX.GridEX();
            this.lbLabelType = new System.Windows.Forms.Label();
            this.lbLabel = new System.Windows.Forms.Label();
            this.btDefault = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDiscountMSuffix = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbText1 = new System.Windows.Forms.TextBox();
            this.cbPrintBorder = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPage)).BeginInit();
            this.SuspendLayout();
            // 
            // btHeightI1
            // 
            this.btHeightI1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHeightI1.BackColor = System.Drawing.Color.Cyan;
            this.btHeightI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btHeightI1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btHeightI1.Location = new System.Drawing.Point(907, 197);
            this.btHeightI1.Name = "btHeightI1";
            this.btHeightI1.Size = new System.Drawing.Size(45, 32);
            this.btHeightI1.TabIndex = 18;
            this.btHeightI1.Text = "H+";
            this.btHeightI1.UseVisualStyleBackColor = false;
            this.btHeightI1.Click += new System.EventHandler(this.btHeightI1_Click);
            // 
            // btHeightI5
            // 
            this.btHeightI5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHeightI5.BackColor = System.Drawing.Color.Cyan;
            this.btHeightI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btHeightI5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btHeightI5.Location = new System.Drawing.Point(951, 197);
            this.btHeightI5.Name = "btHeightI5";
            this.btHeightI5.Size = new System.Drawing.Size(45, 32);
            this.btHeightI5.TabIndex = 19;
            this.btHeightI5.Text = "H++";
            this.btHeightI5.UseVisualStyleBackColor = false;
            this.btHeightI5.Click += new System.EventHandler(this.btHeightI5_Click);
            // 
            // btHeightD5
            // 
            this.btHeightD5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHeightD5.BackColor = System.Drawing.Color.Cyan;
            this.btHeightD5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btHeightD5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btHeightD5.Location = new System.Drawing.Point(819, 197);
            this.btHeightD5.Name = "btHeightD5";
            this.btHeightD5.Size = new System.Drawing.Size(45, 32);
            this.btHeightD5.TabIndex = 16;
            this.btHeightD5.Text = "H--";
            this.btHeightD5.UseVisualStyleBackColor = false;
            this.btHeightD5.Click += new System.EventHandler(this.btHeightD5_Click);
            // 
            // btHeightD1
            // 
            this.btHeightD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHeightD1.BackColor = System.Drawing.Color.Cyan;
            this.btHeightD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btHeightD1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btHeightD1.Location = new System.Drawing.Point(863, 197);
            this.btHeightD1.Name = "btHeightD1";
            this.btHeightD1.Size = new System.Drawing.Size(45, 32);
            this.btHeightD1.TabIndex = 17;
            this.btHeightD1.Text = "H-";
            this.btHeightD1.UseVisualStyleBackColor = false;
            this.btHeightD1.Click += new System.EventHandler(this.btHeightD1_Click);
            // 
            // btWidthI1
            // 
            this.btWidthI1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWidthI1.BackColor = System.Drawing.Color.HotPink;
            this.btWidthI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btWidthI1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btWidthI1.Location = new System.Drawing.Point(907, 6);
            this.btWidthI1.Name = "btWidthI1";
            this.btWidthI1.Size = new System.Drawing.Size(45, 32);
            this.btWidthI1.TabIndex = 6;
            this.btWidthI1.Text = "W+";
            this.btWidthI1.UseVisualStyleBackColor = false;
            this.btWidthI1.Click += new System.EventHandler(this.btWidthI1_Click);
            // 
            // btWidthI5
            // 
            this.btWidthI5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWidthI5.BackColor = System.Drawing.Color.HotPink;
            this.btWidthI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btWidthI5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btWidthI5.Location = new System.Drawing.Point(951, 6);
            this.btWidthI5.Name = "btWidthI5";
            this.btWidthI5.Size = new System.Drawing.Size(45, 32);
            this.btWidthI5.TabIndex = 7;
            this.btWidthI5.Text = "W++";
            this.btWidthI5.UseVisualStyleBackColor = false;
            this.btWidthI5.Click += new System.EventHandler(this.btWidthI5_Click);
            // 
            // btWidthD5
            // 
            this.btWidthD5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWidthD5.BackColor = System.Drawing.Color.HotPink;
            this.btWidthD5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btWidthD5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btWidthD5.Location = new System.Drawing.Point(819, 6);
            this.btWidthD5.Name = "btWidthD5";
            this.btWidthD5.Size = new System.Drawing.Size(45, 32);
            this.btWidthD5.TabIndex = 4;
            this.btWidthD5.Text = "W--";
            this.btWidthD5.UseVisualStyleBackColor = false;
            this.btWidthD5.Click += new System.EventHandler(this.btWidthD5_Click);
            // 
            // btWidthD1
            // 
            this.btWidthD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWidthD1.BackColor = System.Drawing.Color.HotPink;
            this.btWidthD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btWidthD1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btWidthD1.Location = new System.Drawing.Point(863, 6);
            this.btWidthD1.Name = "btWidthD1";
            this.btWidthD1.Size = new System.Drawing.Size(45, 32);
            this.btWidthD1.TabIndex = 5;
            this.btWidthD1.Text = "W-";
            this.btWidthD1.UseVisualStyleBackColor = false;
            this.btWidthD1.Click += new System.EventHandler(this.btWidthD1_Click);
            // 
            // btRight
            // 
            this.btRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRight.BackColor = System.Drawing.Color.Yellow;
            this.btRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btRight.Location = new System.Drawing.Point(907, 102);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(45, 32);
            this.btRight.TabIndex = 12;
            this.btRight.Text = "R+";
            this.btRight.UseVisualStyleBackColor = false;
            this.btRight.Click += new System.EventHandler(this.btRight_Click);
            // 
            // btRight5
            // 
            this.btRight5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRight5.BackColor = System.Drawing.Color.Yellow;
            this.btRight5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btRight5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btRight5.Location = new System.Drawing.Point(951, 102);
            this.btRight5.Name = "btRight5";
            this.btRight5.Size = new System.Drawing.Size(45, 32);
            this.btRight5.TabIndex = 13;
            this.btRight5.Text = "R++";
            this.btRight5.UseVisualStyleBackColor = false;
            this.btRight5.Click += new System.EventHandler(this.btRight5_Click);
            // 
            // btLeft5
            // 
            this.btLeft5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLeft5.BackColor = System.Drawing.Color.Yellow;
            this.btLeft5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btLeft5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btLeft5.Location = new System.Drawing.Point(819, 102);
            this.btLeft5.Name = "btLeft5";
            this.btLeft5.Size = new System.Drawing.Size(45, 32);
            this.btLeft5.TabIndex = 10;
            this.btLeft5.Text = "L++";
            this.btLeft5.UseVisualStyleBackColor = false;
            this.btLeft5.Click += new System.EventHandler(this.btLeft5_Click);
            // 
            // btLeft
            // 
            this.btLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLeft.BackColor = System.Drawing.Color.Yellow;
            this.btLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btLeft.Location = new System.Drawing.Point(863, 102);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(45, 32);
            this.btLeft.TabIndex = 11;
            this.btLeft.Text = "L+";
            this.btLeft.UseVisualStyleBackColor = false;
            this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
            // 
            // btDown
            // 
            this.btDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDown.BackColor = System.Drawing.Color.Yellow;
            this.btDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btDown.Location = new System.Drawing.Point(884, 133);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(47, 32);
            this.btDown.TabIndex = 14;
            this.btDown.Text = "D+";
            this.btDown.UseVisualStyleBackColor = false;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btUp
            // 
            this.btUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUp.BackColor = System.Drawing.Color.Yellow;
            this.btUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btUp.Location = new System.Drawing.Point(884, 71);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(47, 32);
            this.btUp.TabIndex = 9;
            this.btUp.Text = "U+";
            this.btUp.UseVisualStyleBackColor = false;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btUp5
            // 
            this.btUp5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUp5.BackColor = System.Drawing.Color.Yellow;
            this.btUp5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btUp5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btUp5.Location = new System.Drawing.Point(884, 39);
            this.btUp5.Name = "btUp5";
            this.btUp5.Size = new System.Drawing.Size(47, 32);
            this.btUp5.TabIndex = 8;
            this.btUp5.Text = "U++";
            this.btUp5.UseVisualStyleBackColor = false;
            this.btUp5.Click += new System.EventHandler(this.btUp5_Click);
            // 
            // btDown5
            // 
            this.btDown5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDown5.BackColor = System.Drawing.Color.Yellow;
            this.btDown5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btDown5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btDown5.Location = new System.Drawing.Point(884, 164);
            this.btDown5.Name = "btDown5";
            this.btDown5.Size = new System.Drawing.Size(47, 32);
            this.btDown5.TabIndex = 15;
            this.btDown5.Text = "D++";
            this.btDown5.UseVisualStyleBackColor = false;
            this.btDown5.Click += new System.EventHandler(this.btDown5_Click);
            // 
            // btExportToFile
            // 
            this.btExportToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btExportToFile.BackColor = System.Drawing.Color.Plum;
            this.btExportToFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btExportToFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btExportToFile.Location = new System.Drawing.Point(819, 268);
            this.btExportToFile.Name = "btExportToFile";
            this.btExportToFile.Size = new System.Drawing.Size(177, 32);
            this.btExportToFile.TabIndex = 21;
            this.btExportToFile.Text = "&Export To File";
            this.btExportToFile.UseVisualStyleBackColor = false;
            this.btExportToFile.Click += new System.EventHandler(this.btExportToFile_Click);
            // 
            // btImportFromFile
            // 
            this.btImportFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btImportFromFile.BackColor = System.Drawing.Color.GreenYellow;
            this.btImportFromFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btImportFromFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btImportFromFile.Location = new System.Drawing.Point(819, 235);
            this.btImportFromFile.Name = "btImportFromFile";
            this.btImportFromFile.Size = new System.Drawing.Size(177, 32);
            this.btImportFromFile.TabIndex = 20;
            this.btImportFromFile.Text = "&Import From File";
            this.btImportFromFile.UseVisualStyleBackColor = false;
            this.btImportFromFile.Click += new System.EventHandler(this.btImportFromFile_Click);
            // 
            // dtGLabel
            // 
            this.dtGLabel.AllowColumnDrag = false;
            this.dtGLabel.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGLabel.AutomaticSort = false;
            this.dtGLabel.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLabel.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGLabel.FocusStyle = Janus.Windows.GridEX.FocusStyle.Document;
            this.dtGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtGLabel.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid3D;
            this.dtGLabel.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGLabel.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLabel.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLabel.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLabel.GroupByBoxVisible = false;
            this.dtGLabel.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLabel.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGLabel.Location = new System.Drawing.Point(370, 304);
            this.dtGLabel.Name = "dtGLabel";
            this.dtGLabel.Size = new System.Drawing.Size(626, 163);
            this.dtGLabel.TabIndex = 23;
            this.dtGLabel.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP2003;
            this.dtGLabel.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGLabel_CellUpdated);
            this.dtGLabel.SelectionChanged += new System.EventHandler(this.dtGLabel_SelectionChanged);
            // 
            // lbPositionInLabel
            // 
            this.lbPositionInLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPositionInLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbPositionInLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPositionInLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPositionInLabel.Location = new System.Drawing.Point(370, 278);
            this.lbPositionInLabel.Name = "lbPositionInLabel";
            this.lbPositionInLabel.Size = new System.Drawing.Size(336, 23);
            this.lbPositionInLabel.TabIndex = 22;
            this.lbPositionInLabel.Text = "Edit Posi&tion In Label (แก้ไขตำแหน่งข้อมูลที่แสดงในฉลาก)";
            this.lbPositionInLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbPagePosition
            // 
            this.lbPagePosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPagePosition.BackColor = System.Drawing.Color.Transparent;
            this.lbPagePosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPagePosition.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPagePosition.Location = new System.Drawing.Point(2, 278);
            this.lbPagePosition.Name = "lbPagePosition";
            this.lbPagePosition.Size = new System.Drawing.Size(350, 23);
            this.lbPagePosition.TabIndex = 2;
            this.lbPagePosition.Text = "Edit Page Posi&tion (แก้ไขขนาดกระดาษ และ ตำแหน่งฉลาก)";
            this.lbPagePosition.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGPage
            // 
            this.dtGPage.AllowColumnDrag = false;
            this.dtGPage.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtGPage.AutomaticSort = false;
            this.dtGPage.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPage.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGPage.FocusStyle = Janus.Windows.GridEX.FocusStyle.Document;
            this.dtGPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtGPage.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid3D;
            this.dtGPage.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGPage.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPage.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPage.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGPage.GroupByBoxVisible = false;
            this.dtGPage.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGPage.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGPage.Location = new System.Drawing.Point(2, 304);
            this.dtGPage.Name = "dtGPage";
            this.dtGPage.Size = new System.Drawing.Size(350, 252);
            this.dtGPage.TabIndex = 3;
            this.dtGPage.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP2003;
            this.dtGPage.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGPage_FormattingRow);
            this.dtGPage.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGPage_CellUpdated);
            this.dtGPage.SelectionChanged += new System.EventHandler(this.dtGPage_SelectionChanged);
            // 
            // lbLabelType
            // 
            this.lbLabelType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLabelType.BackColor = System.Drawing.Color.Black;
            this.lbLabelType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLabelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbLabelType.ForeColor = System.Drawing.Color.Yellow;
            this.lbLabelType.Location = new System.Drawing.Point(573, 7);
            this.lbLabelType.Name = "lbLabelType";
            this.lbLabelType.Size = new System.Drawing.Size(240, 25);
            this.lbLabelType.TabIndex = 1;
            this.lbLabelType.Text = "Coupon (คูปอง)";
            this.lbLabelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLabel
            // 
            this.lbLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbLabel.ForeColor = System.Drawing.Color.Blue;
            this.lbLabel.Location = new System.Drawing.Point(370, 7);
            this.lbLabel.Name = "lbLabel";
            this.lbLabel.Size = new System.Drawing.Size(197, 25);
            this.lbLabel.TabIndex = 0;
            this.lbLabel.Text = "Label (ฉลาก) : ทั้งหมด 0 ดวง";
            this.lbLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btDefault
            // 
            this.btDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDefault.BackColor = System.Drawing.Color.Violet;
            this.btDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btDefault.Location = new System.Drawing.Point(540, 525);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(155, 32);
            this.btDefault.TabIndex = 29;
            this.btDefault.Text = "&Default (ค่ามาตรฐาน)";
            this.btDefault.UseVisualStyleBackColor = false;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackColor = System.Drawing.Color.Coral;
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btClose.Location = new System.Drawing.Point(850, 525);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(146, 32);
            this.btClose.TabIndex = 31;
            this.btClose.Text = "&Close (Not Save)";
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.BackColor = System.Drawing.Color.SpringGreen;
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.bSave.Location = new System.Drawing.Point(698, 525);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(149, 32);
            this.bSave.TabIndex = 30;
            this.bSave.Text = "&Save and Close";
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(370, 498);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 26);
            this.label4.TabIndex = 26;
            this.label4.Text = "Discount Su&ffix";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDiscountMSuffix
            // 
            this.tbDiscountMSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDiscountMSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbDiscountMSuffix.ForeColor = System.Drawing.Color.Blue;
            this.tbDiscountMSuffix.Location = new System.Drawing.Point(499, 497);
            this.tbDiscountMSuffix.MaxLength = 30;
            this.tbDiscountMSuffix.Name = "tbDiscountMSuffix";
            this.tbDiscountMSuffix.Size = new System.Drawing.Size(95, 26);
            this.tbDiscountMSuffix.TabIndex = 27;
            this.tbDiscountMSuffix.Text = "บาท";
            this.tbDiscountMSuffix.Enter += new System.EventHandler(this.tbDiscountSuffix_Enter);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(370, 468);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 26);
            this.label2.TabIndex = 24;
            this.label2.Text = "Company &Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbCompanyName.ForeColor = System.Drawing.Color.Blue;
            this.tbCompanyName.Location = new System.Drawing.Point(499, 469);
            this.tbCompanyName.MaxLength = 100;
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(272, 26);
            this.tbCompanyName.TabIndex = 25;
            this.tbCompanyName.Text = "FenvoNix";
            this.tbCompanyName.Enter += new System.EventHandler(this.tbCompanyName_Enter);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(597, 497);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 26);
            this.label1.TabIndex = 28;
            this.label1.Text = "Alignment (การจัดแนว) ตั้งค่าได้ตามนี้ --> 0 = ชิดซ้าย, 1 = กลาง, 2 = ชิดขวา";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(777, 470);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 26);
            this.label3.TabIndex = 32;
            this.label3.Text = "Text &1";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbText1
            // 
            this.tbText1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbText1.ForeColor = System.Drawing.Color.Blue;
            this.tbText1.Location = new System.Drawing.Point(856, 469);
            this.tbText1.MaxLength = 100;
            this.tbText1.Name = "tbText1";
            this.tbText1.Size = new System.Drawing.Size(140, 26);
            this.tbText1.TabIndex = 33;
            this.tbText1.Text = "คูปองส่วนลด";
            this.tbText1.Enter += new System.EventHandler(this.tbText1_Enter);
            // 
            // cbPrintBorder
            // 
            this.cbPrintBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrintBorder.Checked = true;
            this.cbPrintBorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrintBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbPrintBorder.Location = new System.Drawing.Point(370, 530);
            this.cbPrintBorder.Name = "cbPrintBorder";
            this.cbPrintBorder.Size = new System.Drawing.Size(112, 24);
            this.cbPrintBorder.TabIndex = 34;
            this.cbPrintBorder.Text = "Print &Border";
            this.cbPrintBorder.CheckedChanged += new System.EventHandler(this.cbPrintBorder_CheckedChanged);
            // 
            // fPrintFormCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.cbPrintBorder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbText1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbDiscountMSuffix);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCompanyName);
            this.Controls.Add(this.btHeightI1);
            this.Controls.Add(this.btHeightI5);
            this.Controls.Add(this.btHeightD5);
            this.Controls.Add(this.btHeightD1);
            this.Controls.Add(this.btWidthI1);
            this.Controls.Add(this.btWidthI5);
            this.Controls.Add(this.btWidthD5);
            this.Controls.Add(this.btWidthD1);
            this.Controls.Add(this.btRight);
            this.Controls.Add(this.btRight5);
            this.Controls.Add(this.btLeft5);
            this.Controls.Add(this.btLeft);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btUp5);
            this.Controls.Add(this.btDown5);
            this.Controls.Add(this.btExportToFile);
            this.Controls.Add(this.btImportFromFile);
            this.Controls.Add(this.dtGLabel);
            this.Controls.Add(this.lbPositionInLabel);
            this.Controls.Add(this.lbPagePosition);
            this.Controls.Add(this.dtGPage);
            this.Controls.Add(this.lbLabelType);
            this.Controls.Add(this.lbLabel);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.bSave);
            this.Name = "fPrintFormCoupon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Coupon Print Form (กำหนด ขนาดกระดาษ และ ตำแหน่งที่จะพิมพ์ คูปอง)";
            this.Load += new System.EventHandler(this.fPrintFormCoupon_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fPrintFormCoupon_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fPrintFormCoupon_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.dtGLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
