/*
 * Shows and edits the settings for printing barcode labels: the paper and label sizes in
 * centimetres, and where each printed item sits inside one label. On load the form picks a label
 * type from m_iMode, and grants the language-edit button only when myClass allows it. It fills a
 * language table with default fonts and words and then reads the language file. It then builds two
 * in-memory tables and binds them to two grids, and reads the settings file named by fParent for
 * that mode. The public m_ fields hold the defaults that the tables are filled from.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;

namespace ZenviTra
{
	public partial class fPrintFormBarcode : System.Windows.Forms.Form
	{
		#region Component Designer generated code
		private System.Windows.Forms.Label lbPositionInLabel;
		private System.Windows.Forms.Button btDefault;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button bSave;
		/// <summary>
		/// Grid bound to the Paper table by InitialDataSet; only its Value column is left editable.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGPage;
		private System.Windows.Forms.Label lbLabel;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbCompanyName;
		private System.Windows.Forms.CheckBox cbPrice1;
		private System.Windows.Forms.CheckBox cbPrice2;
		private System.Windows.Forms.CheckBox cbPrice3;
		private System.Windows.Forms.Label lbLabelType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btExportToFile;
		private System.Windows.Forms.Button btImportFromFile;
		private System.Windows.Forms.Label lbPagePosition;
		/// <summary>
		/// Grid bound to the Label table by InitialDataSet, one row per printable item.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGLabel;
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
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbPricePrefix;
		private System.Windows.Forms.Button btEditLangPageNormal;
		private System.Windows.Forms.CheckBox cbMakeSpaceBetweenProduct;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbPriceSuffix;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Kept at 0 unless set by the code that opens the form; nothing in this file reads it.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Must be set before the form loads, because the Load handler reads the settings file name
		/// for the current mode from it.
		/// </summary>
		public fPrintBarcode fParent;

		/// <summary>
		/// Must be set before the form loads; the Load handler and ChangeGridFormatPage call it for
		/// the access check, the language table and the decimal format string.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Holds the single table "Paper", created by InitialDataSet, with one
		/// GroupID/ID/Name/Value row per page or label size setting.
		/// </summary>
		private DataSet PaperDataSet = new DataSet( );
		/// <summary>
		/// Holds the single table "Label", created by InitialDataSet, with one row per printable
		/// item and its position, size, font size and alignment.
		/// </summary>
		private DataSet LabelDataSet = new DataSet( );
		/// <summary>
		/// Language table filled in the Load handler: first InitLangDataSet, then the defaults from
		/// LoadDefaultLang, then the file named by m_strLangPageNormalFileName.
		/// </summary>
		public DataSet LangPageNormalDataSet = new DataSet( );

		/// <summary>
		/// Set in the Load handler from the "EditLanguage" access level; when true, the language
		/// edit button is made visible.
		/// </summary>
		private bool m_bCanEditLanguage = false;

		public System.String m_strLangPageNormalFileName = "PrintFormBarcodeAndSN.dat";

		/// <summary>
		/// 1 selects the product barcode label and 2 the serial number label; the Load handler sets
		/// a caption and reads a settings file only for these two values.
		/// </summary>
		public int m_iMode = 1;

		/// <summary>
		/// Page and label sizes are in centimetres, matching the "Value (cm)" caption on the page
		/// grid. With these defaults four 4.9 cm labels and three 0.2 cm gaps take 20.2 cm, inside
		/// the 20.42 cm left between the 0.29 cm side margins of a 21 cm page.
		/// </summary>
		public long m_lNumLabelPerPage = 0;
		public float m_fPageWidth = 21F;
		public float m_fPageHeight = 29.7F;
		public float m_fMarginsLeft = 0.29F;
		public float m_fMarginsTop = 0.4F;
		public float m_fMarginsRight = 0.29F;
		public float m_fMarginsButtom = 0.4F;
		public float m_fGapWidth = 0.2F;
		public float m_fGapHeight = 0.2F;
		public float m_fLabelWidth = 4.9F;
		public float m_fLabelHeight = 3F;

		/// <summary>
		/// Each printable item has a show flag plus X, Y, width and height in centimetres inside
		/// one label. Most also have a font size and an alignment. The visible defaults stack down
		/// a 3 cm label: company name at 0, product name at 0.5, comment at 1.0, barcode from 1.5
		/// to 2.4, and price from 2.4 to 3.0.
		/// </summary>
		public bool m_bShowCompanyName = true;
		public float m_fCompanyNameX = 0F;
		public float m_fCompanyNameY = 0F;
		public float m_fCompanyNameWidth = 4.9F;
		public float m_fCompanyNameHeight = 0.5F;
		public float m_fCompanyNameFontsSize = 11F;
		public float m_fCompanyNameAlignment = 1F;

		public bool m_bShowProductName = true;
		public float m_fProductNameX = 0F;
		public float m_fProductNameY = 0.5F;
		public float m_fProductNameWidth = 4.9F;
		public float m_fProductNameHeight = 0.5F;
		public float m_fProductNameFontsSize = 11F;
		public float m_fProductNameAlignment = 1F;

		public bool m_bShowComment = true;
		public float m_fCommentX = 0F;
		public float m_fCommentY = 1.0F;
		public float m_fCommentWidth = 4.9F;
		public float m_fCommentHeight = 0.5F;
		public float m_fCommentFontsSize = 11F;
		public float m_fCommentAlignment = 1F;

		/// <summary>
		/// Hidden by default; at X 3 with width 1.9 it ends at 4.9 cm, the right edge of a default
		/// label.
		/// </summary>
		public bool m_bShowProductCode = false;
		public float m_fProductCodeX = 3F;
		public float m_fProductCodeY = 1F;
		public float m_fProductCodeWidth = 1.9F;
		public float m_fProductCodeHeight = 0.5F;
		public float m_fProductCodeFontsSize = 11F;
		public float m_fProductCodeAlignment = 1F;

		/// <summary>
		/// The barcode has no font size or alignment; its Label row stores 0 for both.
		/// </summary>
		public bool m_bShowBarcode = true;
		public float m_fBarcodeX = 0F;
		public float m_fBarcodeY = 1.5F;
		public float m_fBarcodeWidth = 4.9F;
		public float m_fBarcodeHeight = 0.9F;

		public bool m_bShowPrice = true;
		public float m_fPriceX = 0F;
		public float m_fPriceY = 2.4F;
		public float m_fPriceWidth = 4.9F;
		public float m_fPriceHeight = 0.6F;
		public float m_fPriceFontsSize = 11F;
		public float m_fPriceAlignment = 1F;
		/// <summary>
		/// Text placed before and after the price; the prefix has a non-empty default and the
		/// suffix starts empty.
		/// </summary>
		public System.String m_strPricePrefix = "ราคา";
		public System.String m_strPriceSuffix = "";

		public bool m_bShowWarranty = false;
		public float m_fWarrantyX = 0F;
		public float m_fWarrantyY = 1.0F;
		public float m_fWarrantyWidth = 4.9F;
		public float m_fWarrantyHeight = 0.5F;
		public float m_fWarrantyFontsSize = 11F;
		public float m_fWarrantyAlignment = 1F;

		public bool m_bShowLocation = false;
		public float m_fLocationX = 0F;
		public float m_fLocationY = 1F;
		public float m_fLocationWidth = 2.5F;
		public float m_fLocationHeight = 0.5F;
		public float m_fLocationFontsSize = 11F;
		public float m_fLocationAlignment = 1F;

		/// <summary>
		/// Three separate flags, one for each price check box on the form; only the first is on by
		/// default.
		/// </summary>
		public bool m_bShowPrice1 = true;
		public bool m_bShowPrice2 = false;
		public bool m_bShowPrice3 = false;

		public bool m_bMakeSpaceBetweenProduct = false;

		/// <summary>
		/// The "Copy" fields repeat the item set with the same default positions but all hidden.
		/// Location has no copy, so the Label table gets seven copy rows next to the eight main
		/// rows.
		/// </summary>
		public bool m_bShowCompanyNameCopy = false;
		public float m_fCompanyNameCopyX = 0F;
		public float m_fCompanyNameCopyY = 0F;
		public float m_fCompanyNameCopyWidth = 4.9F;
		public float m_fCompanyNameCopyHeight = 0.5F;
		public float m_fCompanyNameCopyFontsSize = 11F;
		public float m_fCompanyNameCopyAlignment = 1F;

		public bool m_bShowProductNameCopy = false;
		public float m_fProductNameCopyX = 0F;
		public float m_fProductNameCopyY = 0.5F;
		public float m_fProductNameCopyWidth = 4.9F;
		public float m_fProductNameCopyHeight = 0.5F;
		public float m_fProductNameCopyFontsSize = 11F;
		public float m_fProductNameCopyAlignment = 1F;

		public bool m_bShowCommentCopy = false;
		public float m_fCommentCopyX = 0F;
		public float m_fCommentCopyY = 1.0F;
		public float m_fCommentCopyWidth = 4.9F;
		public float m_fCommentCopyHeight = 0.5F;
		public float m_fCommentCopyFontsSize = 11F;
		public float m_fCommentCopyAlignment = 1F;

		public bool m_bShowProductCodeCopy = false;
		public float m_fProductCodeCopyX = 3F;
		public float m_fProductCodeCopyY = 1F;
		public float m_fProductCodeCopyWidth = 1.9F;
		public float m_fProductCodeCopyHeight = 0.5F;
		public float m_fProductCodeCopyFontsSize = 11F;
		public float m_fProductCodeCopyAlignment = 1F;

		public bool m_bShowBarcodeCopy = false;
		public float m_fBarcodeCopyX = 0F;
		public float m_fBarcodeCopyY = 1.5F;
		public float m_fBarcodeCopyWidth = 4.9F;
		public float m_fBarcodeCopyHeight = 0.9F;

		public bool m_bShowPriceCopy = false;
		public float m_fPriceCopyX = 0F;
		public float m_fPriceCopyY = 2.4F;
		public float m_fPriceCopyWidth = 4.9F;
		public float m_fPriceCopyHeight = 0.6F;
		public float m_fPriceCopyFontsSize = 11F;
		public float m_fPriceCopyAlignment = 1F;

		public bool m_bShowWarrantyCopy = false;
		public float m_fWarrantyCopyX = 0F;
		public float m_fWarrantyCopyY = 1.0F;
		public float m_fWarrantyCopyWidth = 4.9F;
		public float m_fWarrantyCopyHeight = 0.5F;
		public float m_fWarrantyCopyFontsSize = 11F;
		public float m_fWarrantyCopyAlignment = 1F;

		public fPrintFormBarcode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent( );
		}

		/// <summary>
		/// The order matters: InitialDataSet must create the Paper and Label tables before
		/// ReadDatFile runs for the chosen mode. If m_iMode is neither 1 nor 2, the caption keeps
		/// its designer text and no settings file is read.
		/// </summary>
		private void fPrintFormBarcode_Load( object sender, System.EventArgs e )
		{
			this.Cursor = Cursors.WaitCursor;

			if( m_iMode == 1 )
			{
				lbLabelType.Text = "Barcode Product (บาร์โค้ดสินค้า)";
			}
			else if( m_iMode == 2 )
			{
				lbLabelType.Text = "Barcode Serial Number (บาร์โค้ด Serial)";
			}

			// The language edit button stays in its designer state unless this check passes; the
			// check never hides it again.
			m_bCanEditLanguage = myClass.GetAccessLevelAllow( "EditLanguage" );
			if( m_bCanEditLanguage == true )
			{
				btEditLangPageNormal.Visible = true;
			}

			toolTip1.SetToolTip( cbMakeSpaceBetweenProduct, "ใช้กับเครื่องพิมพ์บาร์โค้ดเท่านั้น\nโดยโปรแกรมจะเว้น 1 แถว เวลาเปลี่ยนสินค้า\nเพื่อให้ง่ายต่อการแยก Label เวลานำไปติดที่ตัวสินค้า" );

			// The defaults are put in the language table before the language file is read.
			myClass.InitLangDataSet( LangPageNormalDataSet );
			LoadDefaultLang( 1/*Page*/, LangPageNormalDataSet );
			myClass.LoadLangDataSetFromFile( LangPageNormalDataSet, m_strLangPageNormalFileName );

			InitialDataSet( );
			if( m_iMode == 1 )
			{
				ReadDatFile( fParent.m_strBarcodeProductFileName );
			}
			else if( m_iMode == 2 )
			{
				ReadDatFile( fParent.m_strBarcodeSNFileName );
			}

			this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// Adds or updates default language entries for the label items. It works only when
		/// ObjectType is 1 (page); any other value leaves DataSetIn untouched. The seven item keys
		/// get an empty text and only their font name matters, as their note text says. The four
		/// warranty word keys get default words and take their font from the Warranty entry.
		/// </summary>
		public void LoadDefaultLang( int ObjectType, DataSet DataSetIn )
		{
			if( ObjectType == 1/*Page*/ )
			{
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "CompanyName", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "ProductName", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "Comment", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "ProductCode", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "Barcode", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "Price", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "Warranty", "", "AngsanaUPC", 11, 1, "Only font name has effect (Font size has no effect)" );

				myClass.InsertOrUpdateLangDataSet( DataSetIn, "WarrantyPrefix", "รับประกัน", "AngsanaUPC", 11, 1, "Font has no effect (Use Warranty Font)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "Day", "วัน", "AngsanaUPC", 11, 1, "Font has no effect (Use Warranty Font)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "Month", "เดือน", "AngsanaUPC", 11, 1, "Font has no effect (Use Warranty Font)" );
				myClass.InsertOrUpdateLangDataSet( DataSetIn, "Year", "ปี", "AngsanaUPC", 11, 1, "Font has no effect (Use Warranty Font)" );				
			}
		}

		/// <summary>
		/// Catches Escape before the focused control sees it, closes the form and returns true so
		/// the key goes no further. The check uses the key code in WParam rather than keyData, so
		/// Escape held with a modifier closes the form too.
		/// </summary>
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			if( msg.WParam.ToInt32( ) == (int)Keys.Escape )
			{
				Close( );
				return true;
			}

			return base.ProcessCmdKey( ref msg, keyData );
		}

		/// <summary>
		/// Builds both tables, fills them and binds them to their grids. It must run only once per
		/// form, because adding a second table named "Paper" or "Label" to the same DataSet throws.
		/// </summary>
		private void InitialDataSet( )
		{
			// --------------- Paper -----------------

			DataTable dt1 = new DataTable( "Paper" );
			PaperDataSet.Tables.Add( dt1 );

			// One DataColumn variable is reused; each new instance is created before it is set up
			// and added, so no column is added twice.
			DataColumn c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.String" );
			c.ColumnName = "GroupID";
			dt1.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.String" );
			c.ColumnName = "ID";
			dt1.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.String" );
			c.ColumnName = "Name";
			dt1.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Decimal" );
			c.ColumnName = "Value";
			dt1.Columns.Add( c );


			// --------------- Label -----------------
			DataTable dt2 = new DataTable( "Label" );
			LabelDataSet.Tables.Add( dt2 );

			// Paper table: GroupID (Page or Label), ID (the setting key), Name (display text) and
			// Value. Label table: ID, Show, Name, then decimal PosX, PosY, Width, Height,
			// FontsSize and Alignment.
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.String" );
			c.ColumnName = "ID";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Boolean" );
			c.ColumnName = "Show";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.String" );
			c.ColumnName = "Name";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Decimal" );
			c.ColumnName = "PosX";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Decimal" );
			c.ColumnName = "PosY";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Decimal" );
			c.ColumnName = "Width";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Decimal" );
			c.ColumnName = "Height";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Decimal" );
			c.ColumnName = "FontsSize";
			dt2.Columns.Add( c );
			c = new DataColumn( );
			c.DataType = System.Type.GetType( "System.Decimal" );
			c.ColumnName = "Alignment";
			dt2.Columns.Add( c );



			// Rows are added before the grids are bound, so each grid opens already showing the
			// current field values.
			InitialValue( );

			// RetrieveStructure builds the grid columns from the bound table. The format, hide,
			// caption and edit calls that follow look columns up by name, so they must come after
			// it.
			dtGPage.SetDataBinding( PaperDataSet, "Paper" );
			dtGPage.RetrieveStructure( );

			ChangeGridFormatPage( );
			HideGridColumnPage( );
			ChangeCaptionPage( );
			SetEditColumnPage( );

			// Columns are sized last, after hidden columns and captions are set.
			dtGPage.AutoSizeColumns( );

			dtGLabel.SetDataBinding( LabelDataSet, "Label" );
			dtGLabel.RetrieveStructure( );

			ChangeGridFormatLabel( );
			HideGridColumnLabel( );
			ChangeCaptionLabel( );
			SetEditColumnLabel( );


			dtGLabel.AutoSizeColumns( );
		}

		/// <summary>
		/// Clears both tables and refills them from the m_ fields, so it can be called again to
		/// reset the tables to the values held in the fields. Paper gets ten rows: six in group
		/// "Page" (size and four margins) and four in group "Label" (two gaps and label size).
		/// Label gets fifteen rows, the eight main items followed by seven copies. Row IDs are
		/// fixed strings that match the item names of the fields.
		/// </summary>
		private void InitialValue( )
		{
			DataRow D;

			PaperDataSet.Tables["Paper"].Rows.Clear( );

			// --------------- Paper -----------------
			// GroupID
			// ID
			// Name
			// Value

			D = PaperDataSet.Tables["Paper"].NewRow( );
			// GroupID splits page-level settings from label-level settings; it is hidden in the
			// grid and only used to keep them apart.
			D["GroupID"] = "Page";
			D["ID"] = "PageWidth";
			D["Name"] = "กระดาษ - กว้าง";
            D["Value"] = m_fPageWidth;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Page";
			D["ID"] = "PageHeight";
			D["Name"] = "กระดาษ - สูง";
            D["Value"] = m_fPageHeight;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Page";
			D["ID"] = "MarginsLeft";
			D["Name"] = "กระดาษ - ระยะขอบซ้ายถึงฉลาก";
            D["Value"] = m_fMarginsLeft;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Page";
			D["ID"] = "MarginsTop";
			D["Name"] = "กระดาษ - ระยะด้านบนถึงฉลาก";
            D["Value"] = m_fMarginsTop;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Page";
			D["ID"] = "MarginsRight";
			D["Name"] = "กระดาษ - ระยะขอบขวาถึงฉลาก";
            D["Value"] = m_fMarginsRight;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Page";
			D["ID"] = "MarginsButtom";
			D["Name"] = "กระดาษ - ระยะด้านล่างถึงฉลาก";
            D["Value"] = m_fMarginsButtom;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			// The gaps are the spaces between neighbouring labels across and down; with the
			// default 4.9 × 3 cm label and 0.2 cm gaps, each next label starts 5.1 cm to the right
			// or 3.2 cm lower.
			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Label";
			D["ID"] = "GapWidth";
			D["Name"] = "ฉลาก - ระยะห่างด้านกว้าง";
            D["Value"] = m_fGapWidth;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Label";
			D["ID"] = "GapHeight";
			D["Name"] = "ฉลาก - ระยะห่างด้านสูง";
            D["Value"] = m_fGapHeight;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Label";
			D["ID"] = "LabelWidth";
			D["Name"] = "ฉลาก - กว้าง";
            D["Value"] = m_fLabelWidth;
			PaperDataSet.Tables["Paper"].Rows.Add( D );

			D = PaperDataSet.Tables["Paper"].NewRow( );
			D["GroupID"] = "Label";
			D["ID"] = "LabelHeight";
			D["Name"] = "ฉลาก - สูง";
            D["Value"] = m_fLabelHeight;
			PaperDataSet.Tables["Paper"].Rows.Add( D );


			// The Label rows do not depend on the Paper rows; each row copies its own group of m_
			// fields.
			LabelDataSet.Tables["Label"].Rows.Clear( );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "CompanyName";
			D["Show"] = m_bShowCompanyName;
			D["Name"] = "ชื่อกิจการ";
            D["PosX"] = m_fCompanyNameX;
            D["PosY"] = m_fCompanyNameY;
            D["Width"] = m_fCompanyNameWidth;
            D["Height"] = m_fCompanyNameHeight;
            D["FontsSize"] = m_fCompanyNameFontsSize;
            D["Alignment"] = m_fProductNameAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "ProductName";
			D["Show"] = m_bShowProductName;
			D["Name"] = "ชื่อสินค้า";
            D["PosX"] = m_fProductNameX;
            D["PosY"] = m_fProductNameY;
            D["Width"] = m_fProductNameWidth;
            D["Height"] = m_fProductNameHeight;
            D["FontsSize"] = m_fProductNameFontsSize;
            D["Alignment"] = m_fProductNameAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "Comment";
			D["Show"] = m_bShowComment;
			D["Name"] = "หมายเหตุ";
            D["PosX"] = m_fCommentX;
            D["PosY"] = m_fCommentY;
            D["Width"] = m_fCommentWidth;
            D["Height"] = m_fCommentHeight;
            D["FontsSize"] = m_fCommentFontsSize;
            D["Alignment"] = m_fCommentAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "ProductCode";
			D["Show"] = m_bShowProductCode;
			D["Name"] = "รหัสสินค้า";
            D["PosX"] = m_fProductCodeX;
            D["PosY"] = m_fProductCodeY;
            D["Width"] = m_fProductCodeWidth;
            D["Height"] = m_fProductCodeHeight;
            D["FontsSize"] = m_fProductCodeFontsSize;
            D["Alignment"] = m_fProductCodeAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			// The barcode row stores 0 for FontsSize and Alignment, since the barcode has no text
			// settings.
			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "Barcode";
			D["Show"] = m_bShowBarcode;
			D["Name"] = "Barcode";
            D["PosX"] = m_fBarcodeX;
            D["PosY"] = m_fBarcodeY;
            D["Width"] = m_fBarcodeWidth;
            D["Height"] = m_fBarcodeHeight;
			D["FontsSize"] = 0;
			D["Alignment"] = 0;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "Price";
			D["Show"] = m_bShowPrice;
			D["Name"] = "ราคา";
            D["PosX"] = m_fPriceX;
            D["PosY"] = m_fPriceY;
            D["Width"] = m_fPriceWidth;
            D["Height"] = m_fPriceHeight;
            D["FontsSize"] = m_fPriceFontsSize;
            D["Alignment"] = m_fPriceAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "Warranty";
			D["Show"] = m_bShowWarranty;
			D["Name"] = "Warranty";
            D["PosX"] = m_fWarrantyX;
            D["PosY"] = m_fWarrantyY;
            D["Width"] = m_fWarrantyWidth;
            D["Height"] = m_fWarrantyHeight;
            D["FontsSize"] = m_fWarrantyFontsSize;
            D["Alignment"] = m_fWarrantyAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			// Location defaults to width 2.5 cm, about half a default label, unlike the full-width
			// text items.
			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "Location";
			D["Show"] = m_bShowLocation;
			D["Name"] = "Location";
            D["PosX"] = m_fLocationX;
            D["PosY"] = m_fLocationY;
            D["Width"] = m_fLocationWidth;
            D["Height"] = m_fLocationHeight;
            D["FontsSize"] = m_fLocationFontsSize;
            D["Alignment"] = m_fLocationAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );


			// Copy rows follow all the main rows, so the grid lists the main set first and then
			// its copies.
			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "CompanyNameCopy";
			D["Show"] = m_bShowCompanyNameCopy;
			D["Name"] = "ชื่อกิจการ Copy";
            D["PosX"] = m_fCompanyNameCopyX;
            D["PosY"] = m_fCompanyNameCopyY;
            D["Width"] = m_fCompanyNameCopyWidth;
            D["Height"] = m_fCompanyNameCopyHeight;
            D["FontsSize"] = m_fCompanyNameCopyFontsSize;
            D["Alignment"] = m_fCompanyNameCopyAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "ProductNameCopy";
			D["Show"] = m_bShowProductNameCopy;
			D["Name"] = "ชื่อสินค้า Copy";
            D["PosX"] = m_fProductNameCopyX;
            D["PosY"] = m_fProductNameCopyY;
            D["Width"] = m_fProductNameCopyWidth;
            D["Height"] = m_fProductNameCopyHeight;
            D["FontsSize"] = m_fProductNameCopyFontsSize;
            D["Alignment"] = m_fProductNameCopyAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "CommentCopy";
			D["Show"] = m_bShowCommentCopy;
			D["Name"] = "หมายเหตุ Copy";
            D["PosX"] = m_fCommentCopyX;
            D["PosY"] = m_fCommentCopyY;
            D["Width"] = m_fCommentCopyWidth;
            D["Height"] = m_fCommentCopyHeight;
            D["FontsSize"] = m_fCommentCopyFontsSize;
            D["Alignment"] = m_fCommentCopyAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "ProductCodeCopy";
			D["Show"] = m_bShowProductCodeCopy;
			D["Name"] = "รหัสสินค้า Copy";
            D["PosX"] = m_fProductCodeCopyX;
            D["PosY"] = m_fProductCodeCopyY;
            D["Width"] = m_fProductCodeCopyWidth;
            D["Height"] = m_fProductCodeCopyHeight;
            D["FontsSize"] = m_fProductCodeCopyFontsSize;
            D["Alignment"] = m_fProductCodeCopyAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "BarcodeCopy";
			D["Show"] = m_bShowBarcodeCopy;
			D["Name"] = "Barcode Copy";
            D["PosX"] = m_fBarcodeCopyX;
            D["PosY"] = m_fBarcodeCopyY;
            D["Width"] = m_fBarcodeCopyWidth;
            D["Height"] = m_fBarcodeCopyHeight;
			D["FontsSize"] = 0;
			D["Alignment"] = 0;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "PriceCopy";
			D["Show"] = m_bShowPriceCopy;
			D["Name"] = "ราคา Copy";
            D["PosX"] = m_fPriceCopyX;
            D["PosY"] = m_fPriceCopyY;
            D["Width"] = m_fPriceCopyWidth;
            D["Height"] = m_fPriceCopyHeight;
            D["FontsSize"] = m_fPriceCopyFontsSize;
            D["Alignment"] = m_fPriceCopyAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );

			D = LabelDataSet.Tables["Label"].NewRow( );
			D["ID"] = "WarrantyCopy";
			D["Show"] = m_bShowWarrantyCopy;
			D["Name"] = "Warranty Copy";
            D["PosX"] = m_fWarrantyCopyX;
            D["PosY"] = m_fWarrantyCopyY;
            D["Width"] = m_fWarrantyCopyWidth;
            D["Height"] = m_fWarrantyCopyHeight;
            D["FontsSize"] = m_fWarrantyCopyFontsSize;
            D["Alignment"] = m_fWarrantyCopyAlignment;
			LabelDataSet.Tables["Label"].Rows.Add( D );
		}

		/// <summary>
		/// Sets the display format and alignment of each Paper grid column from the column's data
		/// type. The Paper table has only string and decimal columns, so only the decimal branch
		/// applies here, to Value. It right-aligns Value and uses the decimal-places format from
		/// myClass. The integer and date branches match no column of this table.
		/// </summary>
		private void ChangeGridFormatPage( )
		{
			Type dataType;

			foreach( DataColumn c in PaperDataSet.Tables["Paper"].Columns )
			{
				dataType = c.DataType;
				if( ( dataType == Type.GetType( "System.Int16" ) ) || ( dataType == Type.GetType( "System.Int32" ) ) || ( dataType == Type.GetType( "System.Int64" ) ) )
				{
					dtGPage.RootTable.Columns[c.ColumnName].FormatString = "N0";
					dtGPage.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if( dataType == Type.GetType( "System.Decimal" ) )
				{
					dtGPage.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatString( );
					dtGPage.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if( dataType == Type.GetType( "System.DateTime" ) )
				{
					dtGPage.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy";
					dtGPage.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Only Name and Value stay visible; GroupID and ID are internal keys.
		/// </summary>
		private void HideGridColumnPage( )
		{
			dtGPage.RootTable.Columns["GroupID"].Visible = false;
			dtGPage.RootTable.Columns["ID"].Visible = false;
		}

		private void ChangeCaptionPage( )
		{
			dtGPage.RootTable.Columns["Value"].Caption = "Value (cm)";
		}

		/// <summary>
		/// With GroupID, ID and Name set to no-edit, Value is the only column a user can change in
		/// the page grid.
		/// </summary>
		private void SetEditColumnPage( )
		{
			dtGPage.RootTable.Columns["GroupID"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtGPage.RootTable.Columns["ID"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtGPage.RootTable.Columns["Name"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
		}
	}
}
