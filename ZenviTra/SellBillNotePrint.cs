/*
 * Prints one or more sell bill notes. Each note is a header record with its detail rows, drawn
 * onto a PrintDocument in one of three layouts chosen by iPaperSize: two fixed layouts drawn on
 * 902-unit-wide grids, and one block layout whose positions and fonts come from PrintFormD rows.
 * Print prepares everything first: it loads label texts, column settings and footnote lines, reads
 * the first note's data, attaches the matching PrintPage handler, then prints or previews. Each
 * handler draws one page per call and keeps its place in shared fields: iCountItem, iCountLine,
 * iCountPage and iCountSellBillNote. When a note ends, the handler loads the next note's data
 * itself. myClass must be set before Print is called.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace ZenviTra
{
	internal class SellBillNotePrint
	{
		/// <summary>
		/// Shared helper object. Print and all three layouts use it for the connection string,
		/// label lookups, text drawing, money formatting and the logo file name, so it has to be
		/// assigned before Print runs.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Connection and command for the detail query. GetSellBillNoteData replaces both on every
		/// call, opens the connection for one fill and closes it again before returning.
		/// </summary>
		public SqlConnection scMyConnectionP;
		public SqlCommand scmyCommandP;
		/// <summary>
		/// Parallel arrays with one entry per note to print: index k pairs lBranchNumberArray[k]
		/// with lSellBillNoteIDArray[k]. Both need at least one entry, the branch array must be at
		/// least as long as the ID array, and the ID array's length decides how many notes one run
		/// prints.
		/// </summary>
		public long[] lBranchNumberArray;
		public long[] lSellBillNoteIDArray;
		/// <summary>
		/// Scale passed to GetObjectFromLangDataSet with every label lookup in the two fixed
		/// layouts; the block layout builds its own fonts from PrintFormD sizes instead.
		/// </summary>
		public float m_fFontLevel = 1.0f;
		/// <summary>
		/// Chooses the layout in Print: 2 for the 902 by 551 grid, 3 for the 902 by 1101 grid, 4
		/// for the PrintFormD block layout. Any other value attaches no PrintPage handler at all.
		/// </summary>
		public int iPaperSize = 0;
		/// <summary>
		/// Index into the two note arrays of the note being drawn. The page handlers raise it when
		/// a note runs out of rows and set it back to 0 after the last note.
		/// </summary>
		public int iCountSellBillNote = 0;
		/// <summary>
		/// Number of rows already drawn on the current page; every end-of-page branch sets it back
		/// to 0.
		/// </summary>
		public int iCountLine = 0;
		/// <summary>
		/// Index into drSellBillNoteDRow of the next detail row to draw. It carries across the
		/// pages of one note, so a new page resumes where the last one stopped, and it also drives
		/// the printed item number.
		/// </summary>
		public int iCountItem = 0;
		/// <summary>
		/// Page number within the current note. It is raised once at the start of each page and
		/// compared with the computed page count to recognise the note's last page, where the
		/// totals are drawn.
		/// </summary>
		public int iCountPage = 0;
		/// <summary>
		/// Key of the note currently loaded; GetSellBillNoteData reads both values as query
		/// parameters.
		/// </summary>
		public long lBranchNumber = 0;
		public long lSellBillNoteID = 0;
		/// <summary>
		/// Branch details filled by GetSellBillNoteData, with trailing spaces trimmed; they keep
		/// their old values if the branch query finds no row.
		/// </summary>
		public string sShopName = "";
		public string sBranchName = "";
		public string sShopTel = "";
		public string sShopFax = "";
		public string sShopAddress = "";
		public string sShopTaxCode = "";
		/// <summary>
		/// Customer details filled by GetCustomerData. A lookup that finds no row leaves the
		/// previous customer's values in place.
		/// </summary>
		public string sCustomerName = "";
		public string sCustomerContactName = "";
		public string sCustomerCode = "";
		public string sCustomerAddress = "";
		public string sCustomerTel = "";
		public string sCustomerFax = "";
		public string sCustomerEMail = "";
		public string sProductSetDetail = "";
		/// <summary>
		/// Shared text alignments built in the constructor. All three anchor text to the top of its
		/// rectangle and differ only in horizontal alignment.
		/// </summary>
		public StringFormat sfLeft = new StringFormat();
		public StringFormat sfRight = new StringFormat();
		public StringFormat sfCenter = new StringFormat();
		/// <summary>
		/// Detail rows of the current note sorted by Item, set at the end of GetSellBillNoteData.
		/// The page loops walk this array with iCountItem rather than reading the table directly.
		/// </summary>
		public DataRow[] drSellBillNoteDRow = null;
		/// <summary>
		/// When true, the fixed layouts add column rules and, in the taller layout, rounded frames
		/// around the shop, customer and reference areas; the block layout does not read it.
		/// </summary>
		public bool bPrintBorder = false;
		/// <summary>
		/// Up to four footnote lines read from sbncomment.txt. The fixed layouts print the
		/// non-empty ones stacked without gaps below the table on every page.
		/// </summary>
		public string sCommentLine1 = "";
		public string sCommentLine2 = "";
		public string sCommentLine3 = "";
		public string sCommentLine4 = "";
		/// <summary>
		/// Custom title and four signature captions, used in place of the PageTitle and signature
		/// labels whenever iSellBillNoteDefaultTitle is not 0.
		/// </summary>
		public string strBillTitle = "";
		public string strBillSignatureType1 = "";
		public string strBillSignatureType2 = "";
		public string strBillSignatureType3 = "";
		public string strBillSignatureType4 = "";
		public int iSellBillNoteDefaultTitle = 0;
		/// <summary>
		/// Running totals of TotalPrice, PaidMoney and Unpaid over the rows drawn so far for the
		/// current note. They span the note's pages and are zeroed only when a note ends.
		/// </summary>
		decimal dSumMoneyInVat = 0;
		decimal dSumRemainPay = 0;
		decimal dSumPaidMoney = 0;

		/// <summary>
		/// Column visibility for the fixed layouts, set by ReadColumnDatFile. A hidden column is
		/// left out of the rules, headings and rows alike, and the columns after it slide left into
		/// its place.
		/// </summary>
		public bool m_bShowType = true;
		public bool m_bShowItem = true;
		public bool m_bShowDocNo = true;
		public bool m_bShowInvoiceNo = true;
		public bool m_bShowDocDate = true;
		public bool m_bShowCredit = true;
		public bool m_bShowDueDate = true;
		public bool m_bShowPrice = true;
		public bool m_bShowPaid = true;
		public bool m_bShowUnPaid = true;

		/// <summary>
		/// Column widths in units of the 902-wide grid. The defaults add up to 900
		/// (50+60+60+100+120+80+120+110+100+100), so with every column shown the last column rule
		/// lands exactly on the table's right edge at x 900.
		/// </summary>
		public int m_iColumnTypeWidth = 60;
		public int m_iColumnItemWidth = 50;
		public int m_iColumnDocNoWidth = 60;
		public int m_iColumnInvoiceNoWidth = 100;
		public int m_iColumnDocDateWidth = 120;
		public int m_iColumnCreditWidth = 80;
		public int m_iColumnDueDateWidth = 120;
		public int m_iColumnPriceWidth = 110;
		public int m_iColumnPaidWidth = 100;
		public int m_iColumnUnPaidWidth = 100;

		/// <summary>
		/// Size of the block layout's design grid, read from PrintForm for paper size 4 and used as
		/// the scale divisor. Both stay 0 when no PrintForm row matches.
		/// </summary>
		public long m_lPageWidth = 0;
		public long m_lPageHeight = 0;
		/// <summary>
		/// Header row of the current note in table SellBillNote. The layouts read Rows[0], so the
		/// header query must find the note.
		/// </summary>
		public DataSet SellBillNotePrintDataSet = new DataSet();
		/// <summary>
		/// Detail rows of the current note in table SellBillNoteD; its row count sets the page
		/// count.
		/// </summary>
		public DataSet SellBillNoteDPrintDataSet = new DataSet();
		/// <summary>
		/// Label texts and fonts keyed by names such as PageTitle or Type0. Print fills it from the
		/// built-in defaults and then from the language file.
		/// </summary>
		public DataSet LangPageNormalDataSet = new DataSet();
		/// <summary>
		/// Block definitions for paper size 4, one PrintFormD row per PosName, read through
		/// GetPositionBlock.
		/// </summary>
		DataSet PrintFormDDataSet = new DataSet();

		//Print Document To
		public string m_strPrinterName = "";

		//Print Preview
		public bool m_bPrintPreview = false;

		//Language
		public string m_strLangPageNormalFileName = "SellBillNotePrintPageNormal.dat";

		/// <summary>
		/// Sets up the three shared StringFormats. NoClip lets text that runs past its layout
		/// rectangle still show instead of being cut off at the edge.
		/// </summary>
		public SellBillNotePrint()
		{
			sfLeft.Alignment = StringAlignment.Near;
			sfLeft.LineAlignment = StringAlignment.Near;
			sfLeft.FormatFlags = StringFormatFlags.NoClip;
			sfRight.Alignment = StringAlignment.Far;
			sfRight.LineAlignment = StringAlignment.Near;
			sfRight.FormatFlags = StringFormatFlags.NoClip;
			sfCenter.Alignment = StringAlignment.Center;
			sfCenter.LineAlignment = StringAlignment.Near;
			sfCenter.FormatFlags = StringFormatFlags.NoClip;
		}

		/// <summary>
		/// Fills a label dataset with built-in entries for object type 2; type 1 adds nothing. Each
		/// call passes a key, its text, a font name and size, a further number, and a note for
		/// whoever edits the labels. Print runs this before loading the language file, so entries
		/// in the file win over these defaults. Some notes say the text or font has no effect; in
		/// those cases the drawing code uses a field value or another key's font.
		/// </summary>
		public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
		{
			if(ObjectType == 1)
			{
			}
			else if(ObjectType == 2)
			{
				//Header
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"PageTitle","ใบวางบิล","AngsanaUPC",30,1,"");
				// The text is left empty because the layouts draw sShopName, sShopAddress and the
				// other live values in place of the label text; only the font of such keys is
				// used.
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ShopName","","AngsanaUPC",30,1,"Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ShopBranchName","สาขา","AngsanaUPC",16,1,"Font has no effect (Use ShopName Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ShopAddress","","AngsanaUPC",13,3,"Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ShopTel","Tel","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ShopFax","Fax","AngsanaUPC",13,3,"Font has no effect (Use Tel Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ShopTaxID","Tax ID","AngsanaUPC",13,3,"");
				//Page
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"Page","หน้า","AngsanaUPC",12,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"HasMorePage","มีต่อหน้าถัดไป","AngsanaUPC",12,3,"Font has no effect (Use Page Font)");
				//Heading
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"DocNo","Doc No.","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"Invoice","เลขที่บิล","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"DateTime","วันที่","AngsanaUPC",13,3,"");
				//Customer
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"CustomerName","ชื่อลูกค้า","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"CustomerAddress","ที่อยู่","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"CustomerTel","Tel","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"CustomerFax","Fax","AngsanaUPC",13,3,"Font has no effect (Use Tel Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"CustomerEMail","Fax","AngsanaUPC",13,3,"Font has no effect (Use Tel Font)");
				//DataGrid
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadItem","Item","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadType","Type","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadDocNo","DocNo.","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadInvoice","Invoice No.","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadDocDate","วันที่","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadCredit","เครดิต(วัน)","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadDueDate","วันครบกำหนด","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadPrice","จำนวนเงิน","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadPaid","ยอดชำระแล้ว","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"ColumnHeadUnPaid","ยอดค้างชำระ","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"TextInTable","","AngsanaUPC",13,3,"Value in Object Text has no effect");
				// Type0 to Type2 give the text shown for detail rows whose Type is 0, 1 or 2. All
				// three layouts read these keys, the block layout included.
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"Type0","ใบขาย","AngsanaUPC",13,3,"Font has no effect (Use TextInTable Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"Type1","ลดหนี้","AngsanaUPC",13,3,"Font has no effect (Use TextInTable Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"Type2","ACN","AngsanaUPC",13,3,"Font has no effect (Use TextInTable Font)");
				//Signature
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"CustomerSignature","ผู้รับวางบิล","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"OfficerSignature","ผู้วางบิล","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"Approver","ผู้อนุมัติ","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"PaymentDate","วันที่นัดชำระเงิน","AngsanaUPC",13,3,"");
				//Footer
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"GrandTotal","รวมยอดวางบิล","AngsanaUPC",13,3,"");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"MoneyString","","AngsanaUPC",13,3,"Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn,"Comment","","AngsanaUPC",14,3,"Value in Object Text has no effect");
			}
		}

		/// <summary>
		/// Loads everything the page handlers need and runs one print job over every note in the
		/// arrays. The steps are: build the label dataset, read the column and comment files,
		/// select the starting note, load its data, attach the handler for iPaperSize, then preview
		/// or print. The handler, not this method, steps through the remaining notes, so one job
		/// covers them all.
		/// </summary>
		public void Print()
		{
			// Local connection, used only for paper size 4's form lookup.
			SqlConnection scMyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand scmyCommand = scMyConnection.CreateCommand();
			SqlDataReader myReader;
			SqlDataAdapter sdSqlCommand;

			// A StandardPrintController prints without the progress dialog that PrintDocument's
			// default controller shows.
			StandardPrintController getPrintController = new StandardPrintController();

			//Print Document
			PrintDocument PD = new PrintDocument();

			// Order matters here. The dataset is initialised, the built-in defaults are inserted,
			// and only then is the file loaded. File entries therefore override the defaults, and
			// any key missing from the file falls back to its default.
			myClass.InitLangDataSet(LangPageNormalDataSet);
			LoadDefaultLang(2,LangPageNormalDataSet);
			myClass.LoadLangDataSetFromFile(LangPageNormalDataSet,m_strLangPageNormalFileName);

			// Both readers swallow their own errors. A missing or unreadable file leaves the
			// current column settings and comment lines as they were.
			ReadColumnDatFile();
			ReadSellBillNoteCommentFile();

			// Starts at whatever iCountSellBillNote holds. That is 0 on a new object and after a
			// completed run, because the handlers reset it after the last note. An empty array
			// throws here.
			lBranchNumber = lBranchNumberArray[iCountSellBillNote];
			lSellBillNoteID = lSellBillNoteIDArray[iCountSellBillNote];

			//Set Print Name
			PD.PrinterSettings.PrinterName = m_strPrinterName;

			PD.PrintController = getPrintController;

			// The data must be loaded before the handler runs, because the first PrintPage call
			// reads Rows[0] of the header table and drSellBillNoteDRow straight away.
			GetSellBillNoteData();

			// Exactly one handler is attached for paper sizes 2, 3 and 4. The handlers follow the
			// same end-of-note logic on the same shared counters.
			if(iPaperSize == 2)
			{
				//Insert printing method event
				PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x55);
			}
			else if(iPaperSize == 3)
			{
				//Insert printing method event
				PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
			}
			else if(iPaperSize == 4)
			{
				// Paper size 4 also needs the design grid size and the block definitions. The
				// reader loop keeps the last row it sees, so if several rows match, the last one
				// wins; if none match, both sizes stay 0.
				scMyConnection.Open();
				scmyCommand.CommandText = "SELECT PageWidth,PageHeight FROM PrintForm WHERE FormType = 4 AND ID = 1";
				myReader = scmyCommand.ExecuteReader();
				m_lPageWidth = 0;
				m_lPageHeight = 0;
				while(myReader.Read())
				{
					m_lPageWidth = myReader.GetInt32(0);
					m_lPageHeight = myReader.GetInt32(1);
				}
				myReader.Close();
				// The same command is reused for the PrintFormD rows. The dataset is cleared first
				// because Fill appends rows, and leftover rows from an earlier Print would
				// otherwise stay in the lookup.
				scmyCommand.CommandText = "SELECT * FROM PrintFormD WHERE FormType = 4 AND ID = 1";
				sdSqlCommand = new SqlDataAdapter();
				sdSqlCommand.SelectCommand = scmyCommand;
				PrintFormDDataSet.Clear();
				sdSqlCommand.Fill(PrintFormDDataSet,"PrintFormD");
				sdSqlCommand.Dispose();
				scMyConnection.Close();
				//Insert printing method event
				PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageBlock);
			}
			// Any exception raised while previewing or printing, including one thrown inside a
			// page handler, is shown in a warning box instead of reaching the caller.
			try
			{
				if(m_bPrintPreview == true)
				{
					// The preview renders its pages through the same handler and counters as a
					// direct print; the dialog opens maximised and modal.
					PrintPreviewDialog PreviewDialog = new PrintPreviewDialog();
					PreviewDialog.Document = PD;
					PreviewDialog.WindowState = FormWindowState.Maximized;
					PreviewDialog.ShowDialog();
				}
				else
					PD.Print();  // Print!!
			}
			catch(Exception myException)
			{
				MessageBox.Show(myException.Message, "Guide message", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The document is disposed after both outcomes, whether printing finished or the error
			// box was shown.
			if (PD != null)
			{
				PD.Dispose();
				PD = null;
			}
		}

		/// <summary>
		/// Reads column visibility and widths for the fixed layouts from the file named by
		/// myClass.m_strSellBillNotePrintColumnFileName. Each line holds four '^'-separated fields,
		/// trimmed: a Show flag, a column key, a third field this method ignores, and a width. For
		/// example, 'Show ^ Price ^ x ^ 110' sets m_bShowPrice to true and m_iColumnPriceWidth to
		/// 110, and 'Hide ^ Paid ^ x ^ 100' hides Paid. Unknown keys are skipped.
		/// </summary>
		void ReadColumnDatFile()
		{
			StreamReader _InputFile = null;
			string _strLineIn = "";
			string[] _strField = null;
			bool _bShow = true;
			try
			{
				// Encoding.Default is the platform's default text encoding, so the column file has
				// to be saved in that encoding for its text to match.
				_InputFile = new StreamReader(File.OpenRead(myClass.m_strSellBillNotePrintColumnFileName), Encoding.Default);
				_InputFile.BaseStream.Seek(0, SeekOrigin.Begin);
				while (!_InputFile.EndOfStream)
				{
					_strLineIn = _InputFile.ReadLine();
					_strField = _strLineIn.Split(new char[1] {'^'});
					for(int _iCount = 0;_iCount < _strField.Length;_iCount ++)
					{
						_strField[_iCount] = _strField[_iCount].Trim();
					}
					// Only lines with exactly four fields count; a line with more or fewer '^'
					// separators is passed over silently.
					if(_strField.Length == 4)
					{
						// Any first field other than the exact word Show, with the same case,
						// hides the column.
						if(_strField[0] == "Show")
						{
							_bShow = true;
						}
						else
						{
							_bShow = false;
						}
						switch(_strField[1])
						{
							case "Type":
								m_bShowType = _bShow;
								// A width that is not a whole number makes Convert.ToInt32 throw,
								// which ends the whole read at the catch. Columns read before that
								// line keep their new values; later lines are never read.
								m_iColumnTypeWidth = Convert.ToInt32(_strField[3]);
								break;
							case "Item":
								m_bShowItem = _bShow;
								m_iColumnItemWidth = Convert.ToInt32(_strField[3]);
								break;
							case "DocNo":
								m_bShowDocNo = _bShow;
								m_iColumnDocNoWidth = Convert.ToInt32(_strField[3]);
								break;
							case "InvoiceNo":
								m_bShowInvoiceNo = _bShow;
								m_iColumnInvoiceNoWidth = Convert.ToInt32(_strField[3]);
								break;
							case "DocDate":
								m_bShowDocDate = _bShow;
								m_iColumnDocDateWidth = Convert.ToInt32(_strField[3]);
								break;
							case "Credit":
								m_bShowCredit = _bShow;
								m_iColumnCreditWidth = Convert.ToInt32(_strField[3]);
								break;
							case "DueDate":
								m_bShowDueDate = _bShow;
								m_iColumnDueDateWidth = Convert.ToInt32(_strField[3]);
								break;
							case "Price":
								m_bShowPrice = _bShow;
								m_iColumnPriceWidth = Convert.ToInt32(_strField[3]);
								break;
							case "Paid":
								m_bShowPaid = _bShow;
								m_iColumnPaidWidth = Convert.ToInt32(_strField[3]);
								break;
							case "UnPaid":
								m_bShowUnPaid = _bShow;
								m_iColumnUnPaidWidth = Convert.ToInt32(_strField[3]);
								break;
						}
					}
				}
			}
			catch
			{
				//Ignore the error and set to default
			}
			// The reader is closed after the try and catch, so the file is released both after a
			// normal read and after a read error.
			if(_InputFile != null)
			{
				_InputFile.Close();
			}
		}

		/// <summary>
		/// Reads up to four footnote lines from sbncomment.txt. The name is relative to the current
		/// working directory, and Encoding.Unicode means the file must be UTF-16 text. Each line
		/// found replaces its field after trailing spaces are trimmed. A file with only two lines
		/// sets sCommentLine1 and sCommentLine2 and leaves the other two unchanged; lines after the
		/// fourth are not read.
		/// </summary>
		void ReadSellBillNoteCommentFile()
		{
			StreamReader _InputFile = null;
			string _strLineIn = "";
			bool openSuccess = false;
			try
			{
				_InputFile = new StreamReader(File.OpenRead("sbncomment.txt"), Encoding.Unicode);
				_InputFile.BaseStream.Seek(0, SeekOrigin.Begin);
				if(!_InputFile.EndOfStream)
				{
					_strLineIn = _InputFile.ReadLine();
					sCommentLine1 = _strLineIn.TrimEnd();
				}
				if(!_InputFile.EndOfStream)
				{
					_strLineIn = _InputFile.ReadLine();
					sCommentLine2 = _strLineIn.TrimEnd();
				}
				if(!_InputFile.EndOfStream)
				{
					_strLineIn = _InputFile.ReadLine();
					sCommentLine3 = _strLineIn.TrimEnd();
				}
				if(!_InputFile.EndOfStream)
				{
					_strLineIn = _InputFile.ReadLine();
					sCommentLine4 = _strLineIn.TrimEnd();
				}
				openSuccess = true;
			}
			catch
			{
				//Ignore the error and do nothing
			}
			if(openSuccess)
			{
				_InputFile.Close();
			}
		}

		/// <summary>
		/// Loads the note selected by lBranchNumber and lSellBillNoteID: branch details into the
		/// shop fields, the header row into SellBillNotePrintDataSet, the detail rows into
		/// SellBillNoteDPrintDataSet, and finally the sorted row array. Both datasets are cleared
		/// before filling, so only the current note's rows are present. The page handlers call this
		/// again to move to the next note and, after the last, to reload the first.
		/// </summary>
		void GetSellBillNoteData()
		{
			SqlConnection scMyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand scmyCommand = scMyConnection.CreateCommand();
			scMyConnection.Open();
			scmyCommand.CommandText = "SELECT Name,BranchName,Address,Tel,TaxCode,Fax " + 
				"FROM Branch " + 
				"WHERE BranchNumber = @BranchNumber";
			scmyCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
			SqlDataReader myReader = scmyCommand.ExecuteReader();
			// The loop keeps the last matching branch row, and with no row the shop fields keep
			// their earlier values. GetString throws on a NULL column, so all six branch columns
			// must hold text.
			while(myReader.Read())
			{
				sShopName = myReader.GetString(0).TrimEnd();
				sBranchName = myReader.GetString(1).TrimEnd();
				sShopAddress = myReader.GetString(2).TrimEnd();
				sShopTel = myReader.GetString(3).TrimEnd();
				sShopTaxCode = myReader.GetString(4).TrimEnd();
				sShopFax = myReader.GetString(5).TrimEnd();
			}
			myReader.Close();
			// The command keeps its @BranchNumber parameter from the branch query, so only @ID is
			// added for this header query.
			scmyCommand.CommandText = "SELECT " + 
				"SellBillNote.BranchNumber, " + 
				"RTRIM(Branch.BranchName) AS 'BranchName', " + 
				"SellBillNote.CompanyID, " + 
				"RTRIM(Company.Name) AS 'CompanyName', " + 
				"SellBillNote.ID, " + 
				"SellBillNote.DocNumber, " + 
				"SellBillNote.EditCount, " + 
				"SellBillNote.CustomerNumber, " + 
				"RTRIM(Customer.Name) AS 'CustomerName', " + 
				"RTRIM(SellBillNote.BillNumber) AS 'BillNumber', " + 
				"SellBillNote.DocDate, " + 
				"SellBillNote.TotalUnPaid, " + 
				"SellBillNote.Status, " + 
				"RTRIM(COff.Name) AS 'COName', " +
				"SellBillNote.CTime, " + 
				"RTRIM(UOff.Name) AS 'UOName', " + 
				"SellBillNote.UTime " + 
				"FROM SellBillNote " + 
				"LEFT OUTER JOIN Customer ON SellBillNote.CustomerNumber = Customer.CustomerNumber " + 
				"LEFT OUTER JOIN Branch ON SellBillNote.BranchNumber = Branch.BranchNumber " + 
				"LEFT OUTER JOIN Company ON SellBillNote.CompanyID = Company.ID " + 
				"LEFT OUTER JOIN Officer COff ON SellBillNote.CONumber = COff.OfficerNumber " + 
				"LEFT OUTER JOIN Officer UOff ON SellBillNote.UONumber = UOff.OfficerNumber " +
				"WHERE SellBillNote.BranchNumber = @BranchNumber AND SellBillNote.ID = @ID";
			scmyCommand.Parameters.AddWithValue("@ID", lSellBillNoteID);
			SqlDataAdapter sdSqlCommand = new SqlDataAdapter();
			sdSqlCommand.SelectCommand = scmyCommand;
			// Clearing first matters because Fill appends: without it, the previous note's header
			// would stay at Rows[0].
			SellBillNotePrintDataSet.Clear();
			sdSqlCommand.Fill(SellBillNotePrintDataSet,"SellBillNote");
			sdSqlCommand.Dispose();
			scMyConnection.Close();
			
			scMyConnectionP = new SqlConnection(myClass.ConnectionString);
			scmyCommandP = scMyConnectionP.CreateCommand();
			scMyConnectionP.Open();
			// Detail query. UnPaid is computed in SQL as TotalPrice minus PaidMoney, so a row
			// billed 1,000 with 300 paid gives 700. CompanyID and CompanyName are constant
			// columns, 0 and a one-character blank, so these rows share column names with the
			// header query.
			scmyCommandP.CommandText = "SELECT " + 
				"SellBillNoteD.Item, " +
				"SellBillNoteD.Type, " + 
				"CAST(0 AS int) AS 'CompanyID', " + 
				"CAST('' AS char(1)) AS 'CompanyName', " + 
				"SellBillNoteD.BillID, " + 
				"SellBillNoteD.BillDocNumber, " +
				"RTRIM(SellBillNoteD.BillNumber) AS 'BillNumber', " + 
				"RTRIM(SellBillNoteD.PONumber) AS 'PONumber', " + 
				"SellBillNoteD.BillDocDate, " + 
				"SellBillNoteD.Credit, " + 
				"SellBillNoteD.DueDate, " + 
				"SellBillNoteD.TotalPrice, " + 
				"SellBillNoteD.PaidMoney, " + 
				"(SellBillNoteD.TotalPrice - SellBillNoteD.PaidMoney) AS 'UnPaid' " + 
				"FROM SellBillNoteD " +
				"WHERE SellBillNoteD.BranchNumber = @BranchNumber AND SellBillNoteD.ID = @ID" + 
				" ORDER BY SellBillNoteD.Item ASC";
			// This second command is new, so it needs both parameters, unlike the header query,
			// which reused @BranchNumber.
			scmyCommandP.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
			scmyCommandP.Parameters.AddWithValue("@ID", lSellBillNoteID);
			sdSqlCommand = new SqlDataAdapter();
			sdSqlCommand.SelectCommand = scmyCommandP;
			SellBillNoteDPrintDataSet.Clear();
			sdSqlCommand.Fill(SellBillNoteDPrintDataSet,"SellBillNoteD");
			sdSqlCommand.Dispose();
			scMyConnectionP.Close();
			// An empty filter with sort "Item ASC" returns every row ordered by Item. The handlers
			// index this array, while the page count uses the table's row count; the two counts
			// are the same.
			drSellBillNoteDRow = SellBillNoteDPrintDataSet.Tables["SellBillNoteD"].Select("","Item ASC");
		}

		/// <summary>
		/// Draws one page of the 902 by 551 layout: title and shop details, the customer block, a
		/// table of up to 9 detail rows, four signature slots, footnotes and, on a note's last
		/// page, the unpaid total with its amount in words. Every position is written in grid units
		/// and multiplied by fScalePosX or fScalePosY. At the end it asks for another page of the
		/// same note, moves to the next note, or finishes and resets the counters.
		/// </summary>
		void PD_PrintPage9x55(object sender, PrintPageEventArgs ev)
		{
			float fScalePosX;
			float fScalePosY;
			string _strPrinting;

			Pen myPen = new Pen(Color.Black, 1);
			DataRow myDataRow;

			int i = 0;
			int _iPosX = 0;
			RectangleF rectLot;
			long _lType = 0;

			int _iMaxLine = 9;
			long _lBillNumber;
			string _strBillNumber = "";
			DateTime _dtDocDate = DateTime.Now;
			long _lCustomerID;
			long _lPage = 0;

			string _strLangText = "";
			Font fLang = null;
			Font fLangHelp = null;

			// Converts grid units to device units. A printable area 850 wide gives fScalePosX =
			// 850 / 902 ≈ 0.942, so grid x 900 lands near 848. The height is divided by 551 the
			// same way.
			fScalePosX = (float)ev.Graphics.VisibleClipBounds.Width / 902;
			fScalePosY = (float)ev.Graphics.VisibleClipBounds.Height / 551;
			// Pages per note are the row count divided by 9, rounded up. For example, 20 rows give
			// 20 / 9 = 2 with remainder 2, so 3 pages; 0 rows give 0 pages.
			if(_iMaxLine !=0)
			{
				_lPage = SellBillNoteDPrintDataSet.Tables["SellBillNoteD"].Rows.Count / _iMaxLine;
				if((SellBillNoteDPrintDataSet.Tables["SellBillNoteD"].Rows.Count % _iMaxLine) > 0)
					_lPage ++;
			}
			else
				_lPage = 1;

			// A NULL BillNumber leaves _strBillNumber empty, which later switches the reference
			// line to the document number. Rows[0] must exist, so the note's header has to have
			// been found.
			if(!SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0].IsNull("BillNumber"))
			{
				_strBillNumber = Convert.ToString(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["BillNumber"]).TrimEnd();
			}
			// DocNumber, DocDate and CustomerNumber are read without NULL checks, so every header
			// row needs all three.
			_lBillNumber = Convert.ToInt32(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["DocNumber"]);
			_dtDocDate = Convert.ToDateTime(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["DocDate"]);
			_lCustomerID = Convert.ToInt32(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["CustomerNumber"]);

			// With iSellBillNoteDefaultTitle at 0, the PageTitle label text is printed; otherwise
			// the custom strBillTitle is printed. Both use the PageTitle font.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"PageTitle",m_fFontLevel,out _strLangText,out fLang);
			if(iSellBillNoteDefaultTitle == 0)
			{
				_strPrinting = _strLangText;
			}
			else
			{
				_strPrinting = strBillTitle;
			}
			rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 1, fScalePosX * 900, fScalePosY * 30);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfCenter,1);
			// The page counter is raised before drawing, so the first page shows 1. The page
			// number appears only when the note spans more than one page, as the Page label
			// followed by, for example, '2 / 3'.
			iCountPage ++;
			if(_lPage > 1)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Page",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText + " " + iCountPage.ToString() + " / " + _lPage.ToString();
				rectLot = new RectangleF(fScalePosX * 650, fScalePosY * 45, fScalePosX * 250, fScalePosY * 20);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
			}
			//เริ่มพิมพ์
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"DateTime",m_fFontLevel,out _strLangText,out fLang);
			_strPrinting = _strLangText + " " + _dtDocDate.ToString("dd/MM/yyyy");
			rectLot = new RectangleF(fScalePosX * 600, fScalePosY * 25, fScalePosX * 300, fScalePosY * 25);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ShopName",m_fFontLevel,out _strLangText,out fLang);
			_strPrinting = sShopName;
			rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 5, fScalePosX * 400, fScalePosY * 25);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ShopAddress",m_fFontLevel,out _strLangText,out fLang);
			_strPrinting = sShopAddress;
			rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 30, fScalePosX * 700, fScalePosY * 25);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);

			// The fax part is appended only when the branch has a fax number; with the default
			// labels this gives a line such as 'Tel : 111 Fax : 222'.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ShopTel",m_fFontLevel,out _strLangText,out fLangHelp);
			_strPrinting = _strLangText + " : "+ sShopTel;
			if(sShopFax != "")
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ShopFax",m_fFontLevel,out _strLangText,out fLangHelp);
				_strPrinting = _strPrinting + " " + _strLangText + " : " + sShopFax;
			}
			rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 45, fScalePosX * 600, fScalePosY * 20);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);

			ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 65, fScalePosX * 900, fScalePosY * 65);
			// Customer details are read from the database again on every page of the note, using
			// the header's CustomerNumber.
			GetCustomerData(_lCustomerID);

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"CustomerName",m_fFontLevel,out _strLangText,out fLang);
			_strPrinting = _strLangText + " : "+ sCustomerName;
			rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 65, fScalePosX * 690, fScalePosY * 25);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"CustomerAddress",m_fFontLevel,out _strLangText,out fLang);
			_strPrinting = _strLangText + " : "+ sCustomerAddress;
			rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 90, fScalePosX * 690, fScalePosY * 25);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"CustomerTel",m_fFontLevel,out _strLangText,out fLang);
			_strPrinting = _strLangText + " : "+ sCustomerTel;
			rectLot = new RectangleF(fScalePosX * 700, fScalePosY * 90, fScalePosX * 200, fScalePosY * 25);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);

			// With no bill number, the line shows the DocNo label and the numeric DocNumber;
			// otherwise it shows the Invoice label and the bill number.
			if(_strBillNumber == "")
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"DocNo",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText + " " + _lBillNumber.ToString();
			}
			else
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Invoice",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText + " " + _strBillNumber;
			}
			rectLot = new RectangleF(fScalePosX * 700, fScalePosY * 65, fScalePosX * 200, fScalePosY * 25);
			myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);

			//เส้นแบ่งหัวเรื่อง
			ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 115, fScalePosX * 900, fScalePosY * 115);
			// Two full-width rules at y 115 and 140 enclose the heading band; rows begin at 140.
			ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 140, fScalePosX * 900, fScalePosY * 140);

			//Border
			if(bPrintBorder == true)
			{
				// Column rules start at x 1 and then fall at each visible column's right edge,
				// found by adding widths in the fixed order Item, Type, DocNo, InvoiceNo, DocDate,
				// Credit, DueDate, Price, Paid, UnPaid. With the default widths they fall at 50,
				// 110, 170, 270, 390, 470, 590, 700, 800 and 900. The headings and rows below add
				// widths in the same order, so the three passes must stay in step.
				_iPosX = 0;
				
				ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 115, fScalePosX * 1, fScalePosY * 365);
				if(m_bShowItem == true)
				{
					_iPosX = _iPosX + m_iColumnItemWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowType == true)
				{
					_iPosX = _iPosX + m_iColumnTypeWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowDocNo == true)
				{
					_iPosX = _iPosX + m_iColumnDocNoWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowInvoiceNo == true)
				{
					_iPosX = _iPosX + m_iColumnInvoiceNoWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowDocDate == true)
				{
					_iPosX = _iPosX + m_iColumnDocDateWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowCredit == true)
				{
					_iPosX = _iPosX + m_iColumnCreditWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowDueDate == true)
				{
					_iPosX = _iPosX + m_iColumnDueDateWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowPrice == true)
				{
					_iPosX = _iPosX + m_iColumnPriceWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowPaid == true)
				{
					_iPosX = _iPosX + m_iColumnPaidWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
				if(m_bShowUnPaid == true)
				{
					_iPosX = _iPosX + m_iColumnUnPaidWidth;
					ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 115, fScalePosX * _iPosX, fScalePosY * 365);
				}
			}

			//Header
			_iPosX = 0;
			// Each heading cell starts 2 units right of its column's left rule and is 2 units
			// narrower, keeping text off the line. _iPosX then moves on by the full column width.
			if(m_bShowItem == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadItem",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				// Numeric columns (Item, DocNo, Credit and the amounts) use right alignment, dates
				// use centre, and text columns use left, matching how the row cells below are
				// aligned.
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnItemWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
				_iPosX = _iPosX + m_iColumnItemWidth;
			}
			if(m_bShowType == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadType",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnTypeWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);
				_iPosX = _iPosX + m_iColumnTypeWidth;
			}
			if(m_bShowDocNo == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadDocNo",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnDocNoWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
				_iPosX = _iPosX + m_iColumnDocNoWidth;
			}
			if(m_bShowInvoiceNo == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadInvoice",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnInvoiceNoWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);
				_iPosX = _iPosX + m_iColumnInvoiceNoWidth;
			}
			if(m_bShowDocDate == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadDocDate",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnDocDateWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfCenter,1);
				_iPosX = _iPosX + m_iColumnDocDateWidth;
			}
			if(m_bShowCredit == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadCredit",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnCreditWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
				_iPosX = _iPosX + m_iColumnCreditWidth;
			}
			if(m_bShowDueDate == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadDueDate",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnDueDateWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfCenter,1);
				_iPosX = _iPosX + m_iColumnDueDateWidth;
			}
			if(m_bShowPrice == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadPrice",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnPriceWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
				_iPosX = _iPosX + m_iColumnPriceWidth;
			}
			if(m_bShowPaid == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadPaid",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnPaidWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
				_iPosX = _iPosX + m_iColumnPaidWidth;
			}
			if(m_bShowUnPaid == true)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"ColumnHeadUnPaid",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
				rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 115, fScalePosX * (m_iColumnUnPaidWidth - 2), fScalePosY * 25);
				myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
				_iPosX = _iPosX + m_iColumnUnPaidWidth;
			}

			// The table bottom is at 365. Below it, a box from x 1 to 577 and y 365 to 390 holds
			// the amount in words on the last page, and the grand total is drawn to its right.
			ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 365, fScalePosX * 900, fScalePosY * 365);

			ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 390, fScalePosX * 577, fScalePosY * 390);
			ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 365, fScalePosX * 1, fScalePosY * 390);
			ev.Graphics.DrawLine(myPen, fScalePosX * 577, fScalePosY * 365, fScalePosX * 577, fScalePosY * 390);

			//ลายเซ็น
			if(iSellBillNoteDefaultTitle == 0)
			{
				// The four signature slots are each 180 units wide, at x 1, 220, 440 and 660 on y
				// 525. The rule above a caption is drawn only when the caption is not empty, so a
				// blank custom caption removes the slot entirely.
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"CustomerSignature",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
			}
			else
			{
				_strPrinting = strBillSignatureType1;
			}
			// Signature captions are drawn with Graphics.DrawString directly rather than
			// myClass.myDrawString, using the font from the last label lookup.
			ev.Graphics.DrawString(_strPrinting, fLang, Brushes.Black, new RectangleF(fScalePosX * 1, fScalePosY * 525, fScalePosX * 180, fScalePosY * 25), sfCenter);
			if(_strPrinting != "")
			{
				ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 525, fScalePosX * 180, fScalePosY * 525);
			}
			if(iSellBillNoteDefaultTitle == 0)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"OfficerSignature",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
			}
			else
			{
				_strPrinting = strBillSignatureType2;
			}
			ev.Graphics.DrawString(_strPrinting, fLang, Brushes.Black, new RectangleF(fScalePosX * 220, fScalePosY * 525, fScalePosX * 180, fScalePosY * 25), sfCenter);
			if(_strPrinting != "")
			{
				ev.Graphics.DrawLine(myPen, fScalePosX * 220, fScalePosY * 525, fScalePosX * 400, fScalePosY * 525);
			}
			if(iSellBillNoteDefaultTitle == 0)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Approver",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
			}
			else
			{
				_strPrinting = strBillSignatureType3;
			}
			ev.Graphics.DrawString(_strPrinting, fLang, Brushes.Black, new RectangleF(fScalePosX * 440, fScalePosY * 525, fScalePosX * 180, fScalePosY * 25), sfCenter);
			if(_strPrinting != "")
			{
				ev.Graphics.DrawLine(myPen, fScalePosX * 440, fScalePosY * 525, fScalePosX * 620, fScalePosY * 525);
			}
			if(iSellBillNoteDefaultTitle == 0)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"PaymentDate",m_fFontLevel,out _strLangText,out fLang);
				_strPrinting = _strLangText;
			}
			else
			{
				_strPrinting = strBillSignatureType4;
			}
			ev.Graphics.DrawString(_strPrinting, fLang, Brushes.Black, new RectangleF(fScalePosX * 660, fScalePosY * 525, fScalePosX * 180, fScalePosY * 25), sfCenter);
			if(_strPrinting != "")
			{
				ev.Graphics.DrawLine(myPen, fScalePosX * 660, fScalePosY * 525, fScalePosX * 840, fScalePosY * 525);
			}

			// All row cells use the TextInTable font. The Type lookups inside the loop put their
			// font into fLangHelp, so fLang stays on TextInTable for every cell.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"TextInTable",m_fFontLevel,out _strLangText,out fLang);
			// Rows are drawn while items remain and the page holds fewer than 9 lines. Row n sits
			// at y 140 + n × 25, so the ninth row (n = 8) fills 340 to 365 and meets the table
			// bottom exactly.
			while(iCountItem < drSellBillNoteDRow.Length & iCountLine < _iMaxLine)
			{
				myDataRow = drSellBillNoteDRow[iCountItem];
				//พิมพ์ข้อมูล
				_iPosX = 0;
				if(m_bShowItem == true)
				{
					// Item numbers come from iCountItem, so they keep counting across pages: the
					// first row on page 2 shows 10.
					_strPrinting = (iCountItem + 1).ToString();
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnItemWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
					_iPosX = _iPosX + m_iColumnItemWidth;
				}
				if(m_bShowType == true)
				{
					// Type is read as a number and shown through the Type0, Type1 or Type2 label
					// text.
					_lType = Convert.ToInt32(myDataRow["Type"]);
					if(_lType == 0)
					{
						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Type0",m_fFontLevel,out _strLangText,out fLangHelp);
						_strPrinting = _strLangText;
					}
					else if(_lType == 1)
					{
						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Type1",m_fFontLevel,out _strLangText,out fLangHelp);
						_strPrinting = _strLangText;
					}
					else if(_lType == 2)
					{
						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Type2",m_fFontLevel,out _strLangText,out fLangHelp);
						_strPrinting = _strLangText;
					}
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnTypeWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);
					_iPosX = _iPosX + m_iColumnTypeWidth;
				}
				if(m_bShowDocNo == true)
				{
					// NULL BillDocNumber, Credit and DueDate values print as blank cells instead
					// of reaching Convert, which would throw on them.
					if(!myDataRow.IsNull("BillDocNumber"))
					{
						_strPrinting = Convert.ToInt32(myDataRow["BillDocNumber"]).ToString();
					}
					else
					{
						_strPrinting = "";
					}
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnDocNoWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
					_iPosX = _iPosX + m_iColumnDocNoWidth;
				}
				if(m_bShowInvoiceNo == true)
				{
					_strPrinting = Convert.ToString(myDataRow["BillNumber"]);
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnInvoiceNoWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfLeft,1);
					_iPosX = _iPosX + m_iColumnInvoiceNoWidth;
				}
				if(m_bShowDocDate == true)
				{
					// BillDocDate is converted without a NULL check, so every detail row needs a
					// date while the DocDate column is shown.
					_strPrinting = Convert.ToDateTime(myDataRow["BillDocDate"]).ToString("dd/MM/yyyy");
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnDocDateWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfCenter,1);
					_iPosX = _iPosX + m_iColumnDocDateWidth;
				}
				if(m_bShowCredit == true)
				{
					if(!myDataRow.IsNull("Credit"))
					{
						_strPrinting = Convert.ToInt32(myDataRow["Credit"]).ToString();
					}
					else
					{
						_strPrinting = "";
					}
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnCreditWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
					_iPosX = _iPosX + m_iColumnCreditWidth;
				}
				if(m_bShowDueDate == true)
				{
					if(!myDataRow.IsNull("DueDate"))
					{
						_strPrinting = Convert.ToDateTime(myDataRow["DueDate"]).ToString("dd/MM/yyyy");
					}
					else
					{
						_strPrinting = "";
					}
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnDueDateWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfCenter,1);
					_iPosX = _iPosX + m_iColumnDueDateWidth;
				}
				if(m_bShowPrice == true)
				{
					// Amounts use the format string from GetDecimalPlacesFormatStringWithComma,
					// the same one used for the grand total, so the row amounts and the total show
					// the same decimal places.
					_strPrinting = Convert.ToDecimal(myDataRow["TotalPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnPriceWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
					_iPosX = _iPosX + m_iColumnPriceWidth;
				}
				if(m_bShowPaid == true)
				{
					// A paid amount of zero prints as a blank cell rather than a formatted zero.
					if(Convert.ToDecimal(myDataRow["PaidMoney"]) != 0)
					{
						_strPrinting = Convert.ToDecimal(myDataRow["PaidMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					else
					{
						_strPrinting = "";
					}
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnPaidWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
					_iPosX = _iPosX + m_iColumnPaidWidth;
				}
				if(m_bShowUnPaid == true)
				{
					// The query names this column UnPaid. DataRow lookup by column name falls back
					// to a case-insensitive match, so "Unpaid" finds it.
					_strPrinting = Convert.ToDecimal(myDataRow["Unpaid"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (140 + (iCountLine * 25)), fScalePosX * (m_iColumnUnPaidWidth - 2), fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfRight,1);
					_iPosX = _iPosX + m_iColumnUnPaidWidth;
				}

				//Count Total
				dSumMoneyInVat = dSumMoneyInVat + Convert.ToDecimal(myDataRow["TotalPrice"]);
				// The totals grow with every drawn row across all pages of the note, whether or
				// not their columns are shown. Only dSumRemainPay is printed in this layout.
				dSumPaidMoney = dSumPaidMoney + Convert.ToDecimal(myDataRow["PaidMoney"]);
				dSumRemainPay = dSumRemainPay + Convert.ToDecimal(myDataRow["Unpaid"]);

				// Both counters move together: iCountItem keeps its value across pages, while
				// iCountLine is reset when the page ends.
				iCountItem = iCountItem + 1;
				iCountLine = iCountLine + 1;
			}//end of while

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Comment",m_fFontLevel,out _strLangText,out fLang);
			i = 0;
			if(sCommentLine1 != "")
			{
				ev.Graphics.DrawString(sCommentLine1, fLang, Brushes.Black, new RectangleF(fScalePosX * 1, fScalePosY * 390 + fScalePosY * (i*25), fScalePosX * 900, fScalePosY * 25), sfLeft);
				i ++;
			}
			if(sCommentLine2 != "")
			{
				ev.Graphics.DrawString(sCommentLine2, fLang, Brushes.Black, new RectangleF(fScalePosX * 1, fScalePosY * 390 + fScalePosY * (i*25), fScalePosX * 900, fScalePosY * 25), sfLeft);
				i ++;
			}
			if(sCommentLine3 != "")
			{
				ev.Graphics.DrawString(sCommentLine3, fLang, Brushes.Black, new RectangleF(fScalePosX * 1, fScalePosY * 390 + fScalePosY * (i*25), fScalePosX * 900, fScalePosY * 25), sfLeft);
				i ++;
			}
			if(sCommentLine4 != "")
			{
				ev.Graphics.DrawString(sCommentLine4, fLang, Brushes.Black, new RectangleF(fScalePosX * 1, fScalePosY * 390 + fScalePosY * (i*25), fScalePosX * 900, fScalePosY * 25), sfLeft);
				i ++;
			}

			// This is the note's last page when iCountPage equals the page count. With no detail
			// rows the count is 0 while iCountPage is 1, so no total is drawn. The total and its
			// words also need the UnPaid column to be shown.
			if(iCountPage == _lPage)
			{
				//The last page
				//Sum Total
				if(m_bShowUnPaid == true)
				{
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"GrandTotal",m_fFontLevel,out _strLangText,out fLang);
					_strPrinting = _strLangText;
					ev.Graphics.DrawString(_strPrinting, fLang, Brushes.Black, fScalePosX * 650, fScalePosY * 365);
					// The unpaid total uses the row format and is right-aligned in the 150-unit
					// cell from x 750 to 900, under the UnPaid column when the default widths are
					// used.
					_strPrinting = dSumRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(_strPrinting, fLang, Brushes.Black, new RectangleF(fScalePosX * 750, fScalePosY * 365, fScalePosX * 150, fScalePosY * 25),sfRight);

					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"MoneyString",m_fFontLevel,out _strLangText,out fLang);
					// The amount in words is built from the formatted total string, so it follows
					// the same decimal places as the printed figure.
					_strPrinting = myClass.StringToMoneyString(_strPrinting);
					rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 365, fScalePosX * 550, fScalePosY * 25);
					myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfCenter,1);
				}
			}//end of the last page

			//Check if still have data to print
			if(iCountItem < drSellBillNoteDRow.Length)
			{
				//Page still have data to print	
				iCountLine = 0;
				// Rows remain, so only the line counter restarts; iCountItem, iCountPage and the
				// sums carry over to the next page of the same note.
				ev.HasMorePages = true;
			}
			else
			{
				//Page is finish
				if(iCountSellBillNote < (lSellBillNoteIDArray.Length - 1))
				{
					//There is another page need to print
					ev.HasMorePages = true;
					//Reset Default Data
					iCountLine = 0;
					// Another note follows. Counters and sums restart for it, and HasMorePages
					// stays true, so every note in the arrays goes into the same print job.
					iCountPage = 0;
					iCountItem = 0;
					iCountPage = 0;
					dSumMoneyInVat = 0;
					dSumPaidMoney = 0;
					dSumRemainPay = 0;

					// The next note's data is loaded now, so the next PrintPage call finds its
					// header row and detail rows already in place.
					iCountSellBillNote ++;
					lBranchNumber = lBranchNumberArray[iCountSellBillNote];
					lSellBillNoteID = lSellBillNoteIDArray[iCountSellBillNote];

					GetSellBillNoteData();
				}
				else
				{
					// After the last note, all counters and sums go back to zero and the first
					// note is reloaded. This leaves the object as Print set it up, so a later run
					// of the same document starts again from the first note.
					ev.HasMorePages = false;
					iCountLine = 0;
					iCountPage = 0;
					iCountItem = 0;
					iCountPage = 0;
					dSumMoneyInVat = 0;
					dSumPaidMoney = 0;
					dSumRemainPay = 0;

					iCountSellBillNote = 0;
					lBranchNumber = lBranchNumberArray[iCountSellBillNote];
					lSellBillNoteID = lSellBillNoteIDArray[iCountSellBillNote];
					GetSellBillNoteData();
				}
			}
		}//end of PD_PrintPage9x55

		/// <summary>
		/// Draws one page of the taller 902 by 1101 layout, with up to 23 rows. It follows the same
		/// steps and end-of-page logic as PD_PrintPage9x55, but adds a logo, places the shop
		/// details beside it, shows labels and values in separate cells, and can frame the header
		/// areas with rounded rectangles.
		/// </summary>
		void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
		{
            float fScalePosX;
            float fScalePosY;
            string _strPrinting;
            Pen myPen = new Pen(Color.Black, 1);
            DataRow myDataRow;
            Image myImage = null;
            string path = "";
            float _fImagePosX = 0;
            float _fImagePosY = 0;
            float _fImageHeight = 0;
            float _fImageWidth = 0;
            int i = 0;
            int _iPosX = 0;
            RectangleF rectLot;
            long _lType = 0;
            int _iMaxLine = 23;
            long _lBillNumber;
            string _strBillNumber = "";
            DateTime _dtDocDate = DateTime.Now;
            long _lCustomerID;
            long _lPage = 0;
            string _strLangText = "";
            Font fLang = null;
            Font fLangHelp = null;
            // The Y scale uses a 1101-unit grid and X still uses 902. With 23 rows per page, 45
            // rows give 45 / 23 = 1 with remainder 22, so 2 pages.
            fScalePosX = (float)ev.Graphics.VisibleClipBounds.Width / 902;
            fScalePosY = (float)ev.Graphics.VisibleClipBounds.Height / 1101;
            if (_iMaxLine != 0)
            {
                _lPage = SellBillNoteDPrintDataSet.Tables["SellBillNoteD"].Rows.Count / _iMaxLine;
                if ((SellBillNoteDPrintDataSet.Tables["SellBillNoteD"].Rows.Count % _iMaxLine) > 0)
                _lPage++;
            }
            else
            _lPage = 1;
            if (!SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0].IsNull("BillNumber"))
            {
                _strBillNumber = Convert.ToString(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["BillNumber"]).TrimEnd();
            }
            _lBillNumber = Convert.ToInt32(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["DocNumber"]);
            _dtDocDate = Convert.ToDateTime(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["DocDate"]);
            _lCustomerID = Convert.ToInt32(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["CustomerNumber"]);
            // The logo is read from the current directory. Only a missing file is ignored, which
            // leaves myImage null so no logo is drawn.
            try
            {
                path = Directory.GetCurrentDirectory();
                myImage = Image.FromFile(path + "\\" + myClass.m_strLogoImageName);
            }
            catch (FileNotFoundException)
            {
            }
            // The logo is fitted into a 150 by 125 unit box: first shrunk to the box height, then
            // to its width, keeping its proportions both times, then centred in any space left
            // over. At scale 1, a 300 by 250 image becomes 150 by 125 with no offset, while a 100
            // by 50 image keeps its size and is offset 25 across and 37.5 down.
            if (myImage != null)
            {
                _fImageHeight = myImage.Height;
                _fImageWidth = myImage.Width;
                float _fWidthP = 150;
                float _fHeightP = 125;
                if (_fImageHeight > (fScalePosY * _fHeightP))
                {
                    //Resize ImageWidth;
                    _fImageWidth = _fImageWidth * ((fScalePosY * _fHeightP) / _fImageHeight);
                    _fImageHeight = fScalePosY * _fHeightP;
                }
                if (_fImageWidth > (fScalePosX * _fWidthP))
                {
                    //Resize ImageHeight;
                    _fImageHeight = _fImageHeight * ((fScalePosX * _fWidthP) / _fImageWidth);
                    _fImageWidth = fScalePosX * _fWidthP;
                }
                if (_fImageWidth < (fScalePosX * _fWidthP))
                {
                    //Resize ImagePosX;
                    _fImagePosX = (((fScalePosX * _fWidthP) - _fImageWidth) / 2);
                }
                if (_fImageHeight < (fScalePosY * _fHeightP))
                {
                    //Resize ImagePoxY;
                    _fImagePosY = (((fScalePosY * _fHeightP) - _fImageHeight) / 2);
                }
                // The logo is drawn at grid 2,5 plus the centring offsets, to the left of the shop
                // text that starts at x 160.
                ev.Graphics.DrawImage(myImage,fScalePosX * 2 + _fImagePosX,fScalePosY * 5 + _fImagePosY,_fImageWidth,_fImageHeight);
            }
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out _strLangText, out fLang);
            _strPrinting = sShopName;
            rectLot = new RectangleF(fScalePosX * 160, fScalePosY * 5, fScalePosX * 715, fScalePosY * 50);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out _strLangText, out fLang);
            _strPrinting = sShopAddress;
            rectLot = new RectangleF(fScalePosX * 160, fScalePosY * 55, fScalePosX * 715, fScalePosY * 50);
            // The address is drawn with a last argument of 2, and the value myDrawString returns
            // decides where the contact line goes: 1 puts it at y 80, any other value at y 105.
            i = myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 2);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out _strLangText, out fLang);
            // Tel, fax and tax ID are joined with single spaces, each only when its value exists.
            // With the default labels, a branch with only tel and tax ID gives 'Tel : 111 Tax ID :
            // 123'.
            _strPrinting = "";
            if (sShopTel != "")
            {
                if (_strPrinting != "")
                {
                    _strPrinting = _strPrinting + " ";
                }
                _strPrinting = _strPrinting + _strLangText + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (_strPrinting != "")
                {
                    _strPrinting = _strPrinting + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out _strLangText, out fLangHelp);
                _strPrinting = _strPrinting + _strLangText + " : " + sShopFax;
            }
            if (sShopTaxCode != "")
            {
                if (_strPrinting != "")
                {
                    _strPrinting = _strPrinting + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out _strLangText, out fLangHelp);
                _strPrinting = _strPrinting + _strLangText + " : " + sShopTaxCode;
            }
            if (i == 1)
            {
                rectLot = new RectangleF(fScalePosX * 160, fScalePosY * 80, fScalePosX * 715, fScalePosY * 30);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            }
            else
            {
                rectLot = new RectangleF(fScalePosX * 160, fScalePosY * 105, fScalePosX * 715, fScalePosY * 30);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            }
            // A rounded frame goes around the shop header area, from x 1 and y 1 spanning 900 by
            // 135 grid units, with the corner size scaled from 20.
            if (bPrintBorder == true)
            {
                myClass.DrawRoundedRectangle(ev.Graphics, new Rectangle((int)(fScalePosX * 1), (int)(fScalePosY * 1), (int)(fScalePosX * 900), (int)(fScalePosY * 135)), (int)(fScalePosX * 20), myPen);
            }
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out _strLangText, out fLang);
            if (iSellBillNoteDefaultTitle == 0)
            {
                _strPrinting = _strLangText;
            }
            else
            {
                _strPrinting = strBillTitle;
            }
            // The title band sits between the header frame and the customer area, at y 135 with a
            // height of 45.
            rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 135, fScalePosX * 900, fScalePosY * 45);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfCenter, 1);
            // Here the page number sits in the top-right corner at y 1, inside the header area,
            // and is shown only for notes with more than one page.
            iCountPage++;
            if (_lPage > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText + " " + iCountPage.ToString() + " / " + _lPage.ToString();
                rectLot = new RectangleF(fScalePosX * 650, fScalePosY * 1, fScalePosX * 250, fScalePosY * 20);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
            }
            // Reference cells: the label goes at x 660 with width 85 and the value at x 750 with
            // width 150. The date row below uses the same two columns, 25 units lower.
            if (_strBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * 660, fScalePosY * 200, fScalePosX * 85, fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
                _strPrinting = "";
                _strPrinting = _strPrinting + _lBillNumber.ToString();
                rectLot = new RectangleF(fScalePosX * 750, fScalePosY * 200, fScalePosX * 150, fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Invoice", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * 660, fScalePosY * 200, fScalePosX * 85, fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
                _strPrinting = "";
                _strPrinting = _strPrinting + _strBillNumber;
                rectLot = new RectangleF(fScalePosX * 750, fScalePosY * 200, fScalePosX * 150, fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            }
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out _strLangText, out fLang);
            _strPrinting = _strLangText;
            rectLot = new RectangleF(fScalePosX * 660, fScalePosY * 225, fScalePosX * 85, fScalePosY * 25);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            _strPrinting = _dtDocDate.ToString("dd/MM/yyyy");
            rectLot = new RectangleF(fScalePosX * 750, fScalePosY * 225, fScalePosX * 150, fScalePosY * 25);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            // Customer labels sit at x 1 with width 75 and values at x 80. The address gets a
            // 50-unit-tall cell and the last argument 2; the other values get a single line.
            GetCustomerData(_lCustomerID);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out _strLangText, out fLang);
            _strPrinting = _strLangText;
            rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 200, fScalePosX * 75, fScalePosY * 25);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            _strPrinting = sCustomerName;
            rectLot = new RectangleF(fScalePosX * 80, fScalePosY * 200, fScalePosX * 560, fScalePosY * 25);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out _strLangText, out fLang);
            _strPrinting = _strLangText;
            rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 225, fScalePosX * 75, fScalePosY * 25);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            _strPrinting = sCustomerAddress;
            rectLot = new RectangleF(fScalePosX * 80, fScalePosY * 225, fScalePosX * 560, fScalePosY * 50);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 2);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out _strLangText, out fLang);
            _strPrinting = _strLangText;
            rectLot = new RectangleF(fScalePosX * 1, fScalePosY * 276, fScalePosX * 75, fScalePosY * 25);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            // The contact line starts with sCustomerTel, which already contains any mobile number
            // added by GetCustomerData. It then adds the fax and, in brackets, the e-mail address,
            // each only when present and separated by a space; for example, tel 111 and fax 222
            // give '111 Fax 222'.
            _strPrinting = sCustomerTel;
            if (sCustomerFax != "")
            {
                if (_strPrinting != "")
                {
                    _strPrinting = _strPrinting + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerFax", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strPrinting + _strLangText + " " + sCustomerFax;
            }
            if (sCustomerEMail != "")
            {
                if (_strPrinting != "")
                {
                    _strPrinting = _strPrinting + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerEMail", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strPrinting + "(" + _strLangText + " : " + sCustomerEMail + ")";
            }
            rectLot = new RectangleF(fScalePosX * 80, fScalePosY * 276, fScalePosX * 560, fScalePosY * 25);
            myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
            // Two frames, both spanning y 199 to 306: the customer area from x 1 and the reference
            // area from x 660.
            if (bPrintBorder == true)
            {
                myClass.DrawRoundedRectangle(ev.Graphics, new Rectangle((int)(fScalePosX * 1), (int)(fScalePosY * 199), (int)(fScalePosX * 658), (int)(fScalePosY * 107)), (int)(fScalePosX * 20), myPen);
                myClass.DrawRoundedRectangle(ev.Graphics, new Rectangle((int)(fScalePosX * 660), (int)(fScalePosY * 199), (int)(fScalePosX * 240), (int)(fScalePosY * 107)), (int)(fScalePosX * 20), myPen);
            }
            // The heading band runs from 310 to 335; rows start at 335 and the table ends at 915.
            ev.Graphics.DrawLine(myPen,fScalePosX * 1,fScalePosY * 310,fScalePosX * 900,fScalePosY * 310);
            ev.Graphics.DrawLine(myPen,fScalePosX * 1,fScalePosY * 335,fScalePosX * 900,fScalePosY * 335);
            if (bPrintBorder == true)
            {
                _iPosX = 0;
                // Column rules use the same width sums and column order as the shorter layout,
                // running from 310 down to 915.
                ev.Graphics.DrawLine(myPen, fScalePosX * 1, fScalePosY * 310, fScalePosX * 1, fScalePosY * 915);
                if (m_bShowItem == true)
                {
                    _iPosX = _iPosX + m_iColumnItemWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowType == true)
                {
                    _iPosX = _iPosX + m_iColumnTypeWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowDocNo == true)
                {
                    _iPosX = _iPosX + m_iColumnDocNoWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowInvoiceNo == true)
                {
                    _iPosX = _iPosX + m_iColumnInvoiceNoWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowDocDate == true)
                {
                    _iPosX = _iPosX + m_iColumnDocDateWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowCredit == true)
                {
                    _iPosX = _iPosX + m_iColumnCreditWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowDueDate == true)
                {
                    _iPosX = _iPosX + m_iColumnDueDateWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowPrice == true)
                {
                    _iPosX = _iPosX + m_iColumnPriceWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowPaid == true)
                {
                    _iPosX = _iPosX + m_iColumnPaidWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
                if (m_bShowUnPaid == true)
                {
                    _iPosX = _iPosX + m_iColumnUnPaidWidth;
                    ev.Graphics.DrawLine(myPen, fScalePosX * _iPosX, fScalePosY * 310, fScalePosX * _iPosX, fScalePosY * 915);
                }
            }
            // Headings use the same 2-unit inset and alignments as the shorter layout, placed in
            // the band starting at y 310.
            _iPosX = 0;
            if (m_bShowItem == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnItemWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                _iPosX = _iPosX + m_iColumnItemWidth;
            }
            if (m_bShowType == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadType", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnTypeWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
                _iPosX = _iPosX + m_iColumnTypeWidth;
            }
            if (m_bShowDocNo == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDocNo", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnDocNoWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                _iPosX = _iPosX + m_iColumnDocNoWidth;
            }
            if (m_bShowInvoiceNo == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadInvoice", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnInvoiceNoWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
                _iPosX = _iPosX + m_iColumnInvoiceNoWidth;
            }
            if (m_bShowDocDate == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDocDate", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnDocDateWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfCenter, 1);
                _iPosX = _iPosX + m_iColumnDocDateWidth;
            }
            if (m_bShowCredit == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadCredit", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnCreditWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                _iPosX = _iPosX + m_iColumnCreditWidth;
            }
            if (m_bShowDueDate == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDueDate", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnDueDateWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfCenter, 1);
                _iPosX = _iPosX + m_iColumnDueDateWidth;
            }
            if (m_bShowPrice == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPrice", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnPriceWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                _iPosX = _iPosX + m_iColumnPriceWidth;
            }
            if (m_bShowPaid == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPaid", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnPaidWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                _iPosX = _iPosX + m_iColumnPaidWidth;
            }
            if (m_bShowUnPaid == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnPaid", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
                rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * 310, fScalePosX * (m_iColumnUnPaidWidth - 2), fScalePosY * 25);
                myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                _iPosX = _iPosX + m_iColumnUnPaidWidth;
            }
            // Table bottom at 915, and the amount-in-words box from x 1 to 577 between 915 and
            // 940.
            ev.Graphics.DrawLine(myPen,fScalePosX * 1,fScalePosY * 915,fScalePosX * 900,fScalePosY * 915);
            ev.Graphics.DrawLine(myPen,fScalePosX * 1,fScalePosY * 940,fScalePosX * 577,fScalePosY * 940);
            ev.Graphics.DrawLine(myPen,fScalePosX * 1,fScalePosY * 915,fScalePosX * 1,fScalePosY * 940);
            ev.Graphics.DrawLine(myPen,fScalePosX * 577,fScalePosY * 915,fScalePosX * 577,fScalePosY * 940);
            if (iSellBillNoteDefaultTitle == 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerSignature", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
            }
            else
            {
                _strPrinting = strBillSignatureType1;
            }
            // Signature captions sit at y 1075, in the same four 180-unit slots as the shorter
            // layout, with the rule drawn only for a non-empty caption.
            ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * 1,fScalePosY * 1075,fScalePosX * 180,fScalePosY * 25),sfCenter);
            if (_strPrinting != "")
            {
                ev.Graphics.DrawLine(myPen,fScalePosX * 1,fScalePosY * 1075,fScalePosX * 180,fScalePosY * 1075);
            }
            if (iSellBillNoteDefaultTitle == 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OfficerSignature", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
            }
            else
            {
                _strPrinting = strBillSignatureType2;
            }
            ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * 220,fScalePosY * 1075,fScalePosX * 180,fScalePosY * 25),sfCenter);
            if (_strPrinting != "")
            {
                ev.Graphics.DrawLine(myPen,fScalePosX * 220,fScalePosY * 1075,fScalePosX * 400,fScalePosY * 1075);
            }
            if (iSellBillNoteDefaultTitle == 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Approver", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
            }
            else
            {
                _strPrinting = strBillSignatureType3;
            }
            ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * 440,fScalePosY * 1075,fScalePosX * 180,fScalePosY * 25),sfCenter);
            if (_strPrinting != "")
            {
                ev.Graphics.DrawLine(myPen,fScalePosX * 440,fScalePosY * 1075,fScalePosX * 620,fScalePosY * 1075);
            }
            if (iSellBillNoteDefaultTitle == 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PaymentDate", m_fFontLevel, out _strLangText, out fLang);
                _strPrinting = _strLangText;
            }
            else
            {
                _strPrinting = strBillSignatureType4;
            }
            ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * 660,fScalePosY * 1075,fScalePosX * 180,fScalePosY * 25),sfCenter);
            if (_strPrinting != "")
            {
                ev.Graphics.DrawLine(myPen,fScalePosX * 660,fScalePosY * 1075,fScalePosX * 840,fScalePosY * 1075);
            }
            // Rows use the TextInTable font; as in the shorter layout, the Type lookups write
            // their font to fLangHelp so fLang is unchanged.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out _strLangText, out fLang);
            // Row n sits at y 335 + n × 25, so the 23rd row (n = 22) covers 885 to 910, inside the
            // bottom rule at 915.
            while (iCountItem < drSellBillNoteDRow.Length & iCountLine < _iMaxLine)
            {
                myDataRow = drSellBillNoteDRow[iCountItem];
                _iPosX = 0;
                if (m_bShowItem == true)
                {
                    // Numbering continues across pages: the first row of page 2 shows 24.
                    _strPrinting = (iCountItem + 1).ToString();
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnItemWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                    _iPosX = _iPosX + m_iColumnItemWidth;
                }
                if (m_bShowType == true)
                {
                    _lType = Convert.ToInt32(myDataRow["Type"]);
                    if (_lType == 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Type0", m_fFontLevel, out _strLangText, out fLangHelp);
                        _strPrinting = _strLangText;
                    }
                    else if (_lType == 1)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Type1", m_fFontLevel, out _strLangText, out fLangHelp);
                        _strPrinting = _strLangText;
                    }
                    else if (_lType == 2)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Type2", m_fFontLevel, out _strLangText, out fLangHelp);
                        _strPrinting = _strLangText;
                    }
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnTypeWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
                    _iPosX = _iPosX + m_iColumnTypeWidth;
                }
                if (m_bShowDocNo == true)
                {
                    if (!myDataRow.IsNull("BillDocNumber"))
                    {
                        _strPrinting = Convert.ToInt32(myDataRow["BillDocNumber"]).ToString();
                    }
                    else
                    {
                        _strPrinting = "";
                    }
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnDocNoWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                    _iPosX = _iPosX + m_iColumnDocNoWidth;
                }
                if (m_bShowInvoiceNo == true)
                {
                    _strPrinting = Convert.ToString(myDataRow["BillNumber"]);
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnInvoiceNoWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfLeft, 1);
                    _iPosX = _iPosX + m_iColumnInvoiceNoWidth;
                }
                if (m_bShowDocDate == true)
                {
                    _strPrinting = Convert.ToDateTime(myDataRow["BillDocDate"]).ToString("dd/MM/yyyy");
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnDocDateWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfCenter, 1);
                    _iPosX = _iPosX + m_iColumnDocDateWidth;
                }
                if (m_bShowCredit == true)
                {
                    if (!myDataRow.IsNull("Credit"))
                    {
                        _strPrinting = Convert.ToInt32(myDataRow["Credit"]).ToString();
                    }
                    else
                    {
                        _strPrinting = "";
                    }
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnCreditWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                    _iPosX = _iPosX + m_iColumnCreditWidth;
                }
                if (m_bShowDueDate == true)
                {
                    if (!myDataRow.IsNull("DueDate"))
                    {
                        _strPrinting = Convert.ToDateTime(myDataRow["DueDate"]).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        _strPrinting = "";
                    }
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnDueDateWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfCenter, 1);
                    _iPosX = _iPosX + m_iColumnDueDateWidth;
                }
                if (m_bShowPrice == true)
                {
                    _strPrinting = Convert.ToDecimal(myDataRow["TotalPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnPriceWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                    _iPosX = _iPosX + m_iColumnPriceWidth;
                }
                if (m_bShowPaid == true)
                {
                    if (Convert.ToDecimal(myDataRow["PaidMoney"]) != 0)
                    {
                        _strPrinting = Convert.ToDecimal(myDataRow["PaidMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        _strPrinting = "";
                    }
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnPaidWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                    _iPosX = _iPosX + m_iColumnPaidWidth;
                }
                if (m_bShowUnPaid == true)
                {
                    _strPrinting = Convert.ToDecimal(myDataRow["Unpaid"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLot = new RectangleF(fScalePosX * (_iPosX + 2), fScalePosY * (335 + (iCountLine * 25)), fScalePosX * (m_iColumnUnPaidWidth - 2), fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics, rectLot, _strPrinting, fLang, sfRight, 1);
                    _iPosX = _iPosX + m_iColumnUnPaidWidth;
                }
                // Sums grow for every row drawn, across all pages of the note; only the unpaid
                // total is printed in this layout.
                dSumMoneyInVat = dSumMoneyInVat + Convert.ToDecimal(myDataRow["TotalPrice"]);
                dSumPaidMoney = dSumPaidMoney + Convert.ToDecimal(myDataRow["PaidMoney"]);
                dSumRemainPay = dSumRemainPay + Convert.ToDecimal(myDataRow["Unpaid"]);
                iCountItem = iCountItem + 1;
                iCountLine = iCountLine + 1;
            }
            // _iPosX is reused here to count footnote lines already drawn, stacking them from y
            // 940 without gaps. Four lines end at 1040, above the signatures at 1075.
            _iPosX = 0;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out _strLangText, out fLang);
            if (sCommentLine1 != "")
            {
                ev.Graphics.DrawString(sCommentLine1,fLang,Brushes.Black,new RectangleF(fScalePosX * 1,fScalePosY * 940+fScalePosY * (_iPosX * 25),fScalePosX * 900,fScalePosY * 25),sfLeft);
                _iPosX++;
            }
            if (sCommentLine2 != "")
            {
                ev.Graphics.DrawString(sCommentLine2,fLang,Brushes.Black,new RectangleF(fScalePosX * 1,fScalePosY * 940+fScalePosY * (_iPosX * 25),fScalePosX * 900,fScalePosY * 25),sfLeft);
                _iPosX++;
            }
            if (sCommentLine3 != "")
            {
                ev.Graphics.DrawString(sCommentLine3,fLang,Brushes.Black,new RectangleF(fScalePosX * 1,fScalePosY * 940+fScalePosY * (_iPosX * 25),fScalePosX * 900,fScalePosY * 25),sfLeft);
                _iPosX++;
            }
            if (sCommentLine4 != "")
            {
                ev.Graphics.DrawString(sCommentLine4,fLang,Brushes.Black,new RectangleF(fScalePosX * 1,fScalePosY * 940+fScalePosY * (_iPosX * 25),fScalePosX * 900,fScalePosY * 25),sfLeft);
                _iPosX++;
            }
            // On the note's last page only, and only when the UnPaid column is shown, the unpaid
            // total is drawn at y 915 and its amount in words is centred in the 1 to 577 box.
            if (iCountPage == _lPage)
            {
                if (m_bShowUnPaid == true)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out _strLangText, out fLang);
                    _strPrinting = _strLangText;
                    ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,fScalePosX * 650,fScalePosY * 915);
                    _strPrinting = dSumRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * 750,fScalePosY * 915,fScalePosX * 150,fScalePosY * 25),sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out _strLangText, out fLang);
                    _strPrinting = myClass.StringToMoneyString(_strPrinting);
                    rectLot = new RectangleF(fScalePosX * 1,fScalePosY * 915,fScalePosX * 550,fScalePosY * 25);
                    myClass.myDrawString(ev.Graphics,rectLot,_strPrinting,fLang,sfCenter,1);
                }
            }
            // Same end-of-page logic as the shorter layout: continue within the note, move on to
            // the next note, or reset everything after the last note.
            if (iCountItem < drSellBillNoteDRow.Length)
            {
                iCountLine = 0;
                ev.HasMorePages = true;
            }
            else
            {
                if (iCountSellBillNote < lSellBillNoteIDArray.Length - 1)
                {
                    // Another note follows: counters and sums restart and its data is loaded
                    // before the next PrintPage call.
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountItem = 0;
                    iCountPage = 0;
                    dSumMoneyInVat = 0;
                    dSumPaidMoney = 0;
                    dSumRemainPay = 0;
                    iCountSellBillNote++;
                    lBranchNumber = lBranchNumberArray[iCountSellBillNote];
                    lSellBillNoteID = lSellBillNoteIDArray[iCountSellBillNote];
                    GetSellBillNoteData();
                }
                else
                {
                    // After the last note, the state is reset and the first note reloaded, so a
                    // later run starts from the beginning.
                    ev.HasMorePages = false;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountItem = 0;
                    iCountPage = 0;
                    dSumMoneyInVat = 0;
                    dSumPaidMoney = 0;
                    dSumRemainPay = 0;
                    iCountSellBillNote = 0;
                    lBranchNumber = lBranchNumberArray[iCountSellBillNote];
                    lSellBillNoteID = lSellBillNoteIDArray[iCountSellBillNote];
                    GetSellBillNoteData();
                }
            }
        }//end of PD_PrintPage9x11

		/// <summary>
		/// Loads one customer's details into the sCustomer fields, found by CustomerNumber.
		/// Nullable columns become empty strings; Name has no NULL check, so a customer needs a
		/// name. If no row matches, every field keeps the previous customer's value, because the
		/// fields are only written inside the if.
		/// </summary>
		void GetCustomerData(long CustomerNumberIn)
		{
			SqlConnection scMyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand scmyCommand = scMyConnection.CreateCommand();
			SqlDataReader myReader;
			int _iOrdinal = 0;
			scMyConnection.Open();
			scmyCommand.CommandText = "SELECT Customer.CustomerNumber," + 
				"Customer.CustomerCode," + 
				"RTRIM(Customer.Name) AS 'Name'," + 
				"RTRIM(Customer.ContactName) AS 'ContactName'," + 
				"RTRIM(Customer.EMail) AS 'EMail'," + 
				"RTRIM(Customer.Address) AS 'Address'," + 
				"RTRIM(Customer.Tel) AS 'Tel'," + 
				"RTRIM(Customer.Mobile) AS 'Mobile'," + 
				"RTRIM(Customer.Fax) AS 'Fax' " + 
				"FROM Customer " + 
				"WHERE Customer.CustomerNumber = @CustomerNumber";
			// The customer number is passed as a parameter value rather than placed into the SQL
			// text.
			scmyCommand.Parameters.AddWithValue("@CustomerNumber", CustomerNumberIn);
			myReader = scmyCommand.ExecuteReader();
			// Only the first row is read; CustomerNumber is expected to match at most one
			// customer.
			if(myReader.Read())
			{
				// Columns are found by their aliases with GetOrdinal, so the reads do not depend
				// on the column order in the SELECT.
				_iOrdinal = myReader.GetOrdinal("CustomerCode");
				if(myReader.IsDBNull(_iOrdinal) == false)
				{
					sCustomerCode = myReader.GetString(_iOrdinal).TrimEnd();
				}
				else
				{
					sCustomerCode = "";
				}

				_iOrdinal = myReader.GetOrdinal("Name");
				// Values are already trimmed by RTRIM in SQL; TrimEnd repeats the trim on the
				// client side.
				sCustomerName = myReader.GetString(_iOrdinal).TrimEnd();

				_iOrdinal = myReader.GetOrdinal("ContactName");
				if(myReader.IsDBNull(_iOrdinal) == false)
				{
					sCustomerContactName = myReader.GetString(_iOrdinal).TrimEnd();
				}
				else
				{
					sCustomerContactName = "";
				}

				_iOrdinal = myReader.GetOrdinal("EMail");
				if(myReader.IsDBNull(_iOrdinal) == false)
				{
					sCustomerEMail = myReader.GetString(_iOrdinal).TrimEnd();
				}
				else
				{
					sCustomerEMail = "";
				}

				_iOrdinal = myReader.GetOrdinal("Address");
				if(myReader.IsDBNull(_iOrdinal) == false)
				{
					sCustomerAddress = myReader.GetString(_iOrdinal).TrimEnd();
				}
				else
				{
					sCustomerAddress = "";
				}

				_iOrdinal = myReader.GetOrdinal("Tel");
				if(myReader.IsDBNull(_iOrdinal) == false)
				{
					sCustomerTel = myReader.GetString(_iOrdinal).TrimEnd();
				}
				else
				{
					sCustomerTel = "";
				}

				// Mobile is appended to Tel with a comma: Tel '111' and Mobile '222' give
				// '111,222'. With no Tel the mobile number stands alone, and a NULL Mobile leaves
				// Tel as it is.
				_iOrdinal = myReader.GetOrdinal("Mobile");
				if(myReader.IsDBNull(_iOrdinal) == false)
				{
					if(sCustomerTel == "")
					{
						sCustomerTel = myReader.GetString(_iOrdinal).TrimEnd();
					}
					else
					{
						sCustomerTel = sCustomerTel + ","  + myReader.GetString(_iOrdinal).TrimEnd();
					}
				}

				_iOrdinal = myReader.GetOrdinal("Fax");
				if(myReader.IsDBNull(_iOrdinal) == false)
				{
					sCustomerFax = myReader.GetString(_iOrdinal).TrimEnd();
				}
				else
				{
					sCustomerFax = "";
				}
			}
			// The reader is closed before its connection, since the reader holds the connection
			// open.
			myReader.Close();
			scMyConnection.Close();
		}

		/// <summary>
		/// Draws one page of the block layout. Every item's position, size, font and visibility
		/// come from a PrintFormD row named by a block key and looked up through GetPositionBlock.
		/// Fixed blocks such as the shop and customer details are drawn once per page; row blocks
		/// repeat for each detail row, moved down by GapHeight per line. Totals appear on a note's
		/// last page, and the end-of-page logic matches the fixed layouts.
		/// </summary>
		void PD_PrintPageBlock(object sender, PrintPageEventArgs ev)
		{
			bool _bStart = true;

			float fScalePosX;
			float fScalePosY;
			string _strPrinting = "";
			string _strItem = "";
			string _strBillDocNumber = "";
			string _strInvoiceNo = "";
			string _strBillDocDate = "";
			string _strBillNumber = "";
			string _strDocDate = "";
			string _strCredit = "";
			string _strDueDate = "";
			string _strMoney = "";
			string _strPaidMoney = "";
			string _strUnPaid = "";
			string _strLangText = "";
			Pen myPen = new Pen(Color.Black, 1);
			int _iPosX = 0;
			int _iPosY = 0;
			int _iPosWidth = 0;
			int _iPosHeight = 0;
			int _iGapHeight = 0;
			int _iMaxLine = 16;
			int _iItemMaxLine = 16;
			int _iFontSize = 0;
			int _iShowOrHide = 0;
			Font fLang = null;
			Font fLangHelp = null;

			DateTime _dtDocDate = DateTime.Now;
			DataRow myDataRow;
			Image myImage = null;
			string path;
			float _fImagePosX = 0;
			float _fImagePosY = 0;
			float _fImageHeight = 0;
			float _fImageWidth = 0;
			long _lType = 0;
			long _lPage = 0;
			long _lBillNumber = 0;
			long _lCustomerID = 0;

            // The grid size comes from PrintForm. Adding 1 keeps the divisor at least 1 when no
            // PrintForm row was found and the size is 0. A clip width of 801 over a page width of
            // 800 gives a scale of exactly 1.
            fScalePosX = (float)ev.Graphics.VisibleClipBounds.Width / (m_lPageWidth + 1);
            fScalePosY = (float)ev.Graphics.VisibleClipBounds.Height / (m_lPageHeight + 1);

			// The Item block's MaxLine sets rows per page, and so the page count: 40 rows at 16
			// per page give 2 with remainder 8, so 3 pages. A MaxLine of 0, including a missing
			// Item block, counts as 1 page.
			GetPositionBlock("Item",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(_iMaxLine != 0)
			{
				_lPage = SellBillNoteDPrintDataSet.Tables["SellBillNoteD"].Rows.Count / _iMaxLine;
				if((SellBillNoteDPrintDataSet.Tables["SellBillNoteD"].Rows.Count % _iMaxLine) > 0)
				_lPage ++;
			}
			else
			_lPage = 1;
			if(!SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0].IsNull("BillNumber"))
			{
				_strBillNumber = Convert.ToString(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["BillNumber"]).TrimEnd();
			}
			// Header values are read the same way as in the fixed layouts, so the same non-NULL
			// requirements apply.
			_lBillNumber = Convert.ToInt32(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["DocNumber"]);
			_dtDocDate = Convert.ToDateTime(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["DocDate"]);
			_lCustomerID = Convert.ToInt32(SellBillNotePrintDataSet.Tables["SellBillNote"].Rows[0]["CustomerNumber"]);

			//Print Logo
			GetPositionBlock("Logo",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			// ShowOrHide 0 means draw; any other value hides the block.
			if(_iShowOrHide == 0)
			{
				//Print Shop Logo
				path = Directory.GetCurrentDirectory();
				try
				{
					// Only a missing logo file is caught; the logo is simply skipped in that case.
					myImage = Image.FromFile(path + "\\" + myClass.m_strLogoImageName);
				}
				catch(FileNotFoundException)
				{
				}
				if(myImage != null)
				{
					_fImageHeight = myImage.Height;
					_fImageWidth = myImage.Width;
					// Same fit as the taller layout, but the box is the Logo block's own width and
					// height.
					float _fWidthP = _iPosWidth;
					float _fHeightP = _iPosHeight;
					if(_fImageHeight > (fScalePosY * _fHeightP))
					{
						//Resize ImageWidth;
						_fImageWidth = _fImageWidth * ((fScalePosY * _fHeightP) / _fImageHeight);
						_fImageHeight = fScalePosY * _fHeightP;
					}
					if(_fImageWidth > (fScalePosX * _fWidthP))
					{
						//Resize ImageHeight;
						_fImageHeight = _fImageHeight * ((fScalePosX * _fWidthP) / _fImageWidth);
						_fImageWidth = fScalePosX * _fWidthP;
					}
					if(_fImageWidth < (fScalePosX * _fWidthP))
					{
						//Resize ImagePosX;
						_fImagePosX = (((fScalePosX * _fWidthP) - _fImageWidth) / 2);
					}
					if(_fImageHeight < (fScalePosY * _fHeightP))
					{
						//Resize ImagePoxY;
						_fImagePosY = (((fScalePosY * _fHeightP) - _fImageHeight) / 2);
					}
					// The logo is placed at the block's scaled x and y plus the centring offsets.
					ev.Graphics.DrawImage(myImage, fScalePosX * _iPosX + _fImagePosX, fScalePosY * _iPosY + _fImagePosY,_fImageWidth,_fImageHeight);
				}
			}
			//เริ่มพิมพ์
			GetPositionBlock("Item",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			// MaxLine is saved here because every later GetPositionBlock call overwrites _iMaxLine
			// with its own block's value.
			_iItemMaxLine = _iMaxLine;
			GetPositionBlock("DocDate",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			_strDocDate = _dtDocDate.ToString("dd/MM/yyyy");
			if(_iShowOrHide == 0)
			{
				// Each text block builds its font from the block's font name and size, in points.
				// The previous font is disposed before a new one is made, so at most one of these
				// fonts is alive at a time.
				fLang = new Font(_strPrinting,_iFontSize);
				ev.Graphics.DrawString(_strDocDate,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			// The font is built before the visibility check, so a hidden block still disposes and
			// replaces the previous font.
			GetPositionBlock("ShopName",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			_strPrinting = sShopName;
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}
			GetPositionBlock("BranchName",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			_strPrinting = sBranchName;
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			GetPositionBlock("ShopAddress",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			_strPrinting = sShopAddress;
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			GetPositionBlock("ShopTel",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			// Shop labels in this layout are fixed English text, not taken from the label dataset.
			_strPrinting = "Tel : " + sShopTel;
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			GetPositionBlock("ShopFax",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			_strPrinting = "Fax : " + sShopFax;
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			GetPositionBlock("ShopTaxID",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			_strPrinting = "Tax ID : " + sShopTaxCode;
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			// The page counter rises before the page number is drawn. The page number uses an
			// offset of iCountLine × GapHeight, but iCountLine is 0 here, because it starts at 0
			// and every end-of-page branch resets it.
			iCountPage = iCountPage + 1;
			if(_lPage > 1)
			{
				GetPositionBlock("Page",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = "Page " + iCountPage.ToString() + " / " + _lPage.ToString();
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + iCountLine * _iGapHeight),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}
			}

			GetPositionBlock("BillNumber",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			// With no bill number, the numeric DocNumber is printed on its own, without any label.
			if(_strBillNumber == "")
			{
				_strPrinting = _strBillNumber + _lBillNumber.ToString();
			}
			else
			{
				_strPrinting = _strBillNumber;
			}
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			// Customer data is read again on every page before the customer blocks are drawn.
			GetCustomerData(_lCustomerID);//Get Customer Data From CustomerNumber

			GetPositionBlock("CustomerCode",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			// Without a customer code, the block prints the number in a fallback form: customer 42
			// shows as 'ID(42)'.
			if(sCustomerCode != "")
			{
				_strPrinting = sCustomerCode;
			}
			else
			{
				_strPrinting = "ID(" + _lCustomerID.ToString() + ")";
			}
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			GetPositionBlock("CustomerName",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			if(sCustomerName != "")
			{
				_strPrinting = sCustomerName;
			}
			else
			{
				_strPrinting = "";
			}
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			GetPositionBlock("CustomerTel",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			if(sCustomerTel != "")
			{
				_strPrinting = sCustomerTel;
			}
			else
			{
				_strPrinting = "";
			}
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			GetPositionBlock("CustomerAddress",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
			if(fLang != null)
			{
				fLang.Dispose();
			}
			fLang = new Font(_strPrinting,_iFontSize);
			if(sCustomerAddress != "")
			{
				_strPrinting = sCustomerAddress;
			}
			else
			{
				_strPrinting = "";
			}
			if(_iShowOrHide == 0)
			{
				ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * _iPosY,fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
			}

			// iCountLine restarts at 0 for every page. _bStart stops the loop once the page's last
			// line has been used.
			_bStart = true;
			iCountLine = 0;
			// Both conditions are evaluated on each pass because & is used; the loop ends when
			// items run out or _bStart turns false.
			while(iCountItem < drSellBillNoteDRow.Length & _bStart == true)
			{
				myDataRow = drSellBillNoteDRow[iCountItem];

				// All cell texts for the row are built first, then each block is drawn. A NULL
				// document number, credit or due date becomes blank, and a zero paid amount prints
				// blank.
				_strItem = (iCountItem + 1).ToString();

				// Type is read as a 64-bit number here; only 0, 1 and 2 have label texts.
				_lType = Convert.ToInt64(myDataRow["Type"]);
				if(!myDataRow.IsNull("BillDocNumber"))
				{
					_strBillDocNumber = Convert.ToInt32(myDataRow["BillDocNumber"]).ToString();
				}
				else
				{
					_strBillDocNumber = "";
				}
				_strInvoiceNo = Convert.ToString(myDataRow["BillNumber"]);
				_strBillDocDate = Convert.ToDateTime(myDataRow["BillDocDate"]).ToString("dd/MM/yyyy");
				if(!myDataRow.IsNull("Credit"))
				{
					_strCredit = Convert.ToInt32(myDataRow["Credit"]).ToString();
				}
				else
				{
					_strCredit = "";
				}
				if(!myDataRow.IsNull("DueDate"))
				{
					_strDueDate = Convert.ToDateTime(myDataRow["DueDate"]).ToString("dd/MM/yyyy");
				}
				else
				{
					_strDueDate = "";
				}
				_strMoney = Convert.ToDecimal(myDataRow["TotalPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				if(Convert.ToDecimal(myDataRow["PaidMoney"]) != 0)
				{
					_strPaidMoney = Convert.ToDecimal(myDataRow["PaidMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				}
				else
				{
					_strPaidMoney = "";
				}
				_strUnPaid = Convert.ToDecimal(myDataRow["Unpaid"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

				//Print Item
				GetPositionBlock("Item",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strItem;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				//Print Type
				//print ประเภท
				GetPositionBlock("Type",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				// The type text comes from the Type0 to Type2 labels, but the font comes from the
				// Type block.
				if(_lType == 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Type0",m_fFontLevel,out _strLangText,out fLangHelp);
					_strPrinting = _strLangText;
				}
				else 
				if(_lType == 1)
				{
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Type1",m_fFontLevel,out _strLangText,out fLangHelp);
					_strPrinting = _strLangText;
				}
				else if(_lType == 2)
				{
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet,"Type2",m_fFontLevel,out _strLangText,out fLangHelp);
					_strPrinting = _strLangText;
				}
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
				}

				//print เอกสารอ้างอิง
				GetPositionBlock("DocNo",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strBillDocNumber;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
				}

				//print REF
				GetPositionBlock("InvoiceNo",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strInvoiceNo;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfLeft);
				}

				//print วันที่
				GetPositionBlock("Date",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strBillDocDate;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				//print credit
				GetPositionBlock("Credit",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strCredit;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfCenter);
				}

				//print วันที่ครบกำหนด
				GetPositionBlock("DueDate",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strDueDate;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				//print จำนวนเงิน
				GetPositionBlock("Money",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strMoney;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				//print ยอดชำระ
				GetPositionBlock("PaidMoney",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strPaidMoney;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				//print ยอดค้าง
				GetPositionBlock("UnPaid",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = _strUnPaid;
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				// Sums grow for each drawn row and span the note's pages; this layout prints all
				// three on the last page.
				dSumMoneyInVat = dSumMoneyInVat + Convert.ToDecimal(myDataRow["TotalPrice"]);
				dSumPaidMoney = dSumPaidMoney + Convert.ToDecimal(myDataRow["PaidMoney"]);
				dSumRemainPay = dSumRemainPay + Convert.ToDecimal(myDataRow["Unpaid"]);

				iCountItem = iCountItem + 1;

				if(iCountLine < (_iItemMaxLine - 1))
				{
					iCountLine = iCountLine + 1;
				}
				else
				{
					_bStart = false;
				}
			}//end of while

			// The total blocks also move down by iCountLine × GapHeight, so their position follows
			// the rows on this page: 3 rows leave iCountLine at 3, while a full page of 16 leaves
			// it at 15.
			if(iCountPage == _lPage)
			{
				//The last page
				//Sum Total
				GetPositionBlock("SumMoney",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = dSumMoneyInVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				GetPositionBlock("SumPaidMoney",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = dSumPaidMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				GetPositionBlock("SumUnPaidMoney",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				_strPrinting = dSumRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfRight);
				}

				GetPositionBlock("MoneyString",out _iPosX,out _iPosY,out _iPosWidth,out _iPosHeight,out _iGapHeight,out _iMaxLine,out _strPrinting,out _iFontSize,out _iShowOrHide);
				if(fLang != null)
				{
					fLang.Dispose();
				}
				fLang = new Font(_strPrinting,_iFontSize);
				// The amount in words is built from the formatted unpaid total, not from the
				// billed sum.
				_strPrinting = myClass.StringToMoneyString(dSumRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
				if(_iShowOrHide == 0)
				{
					ev.Graphics.DrawString(_strPrinting,fLang,Brushes.Black,new RectangleF(fScalePosX * _iPosX,fScalePosY * (_iPosY + (iCountLine * _iGapHeight)),fScalePosX * _iPosWidth,fScalePosY * _iPosHeight),sfCenter);
				}
			}//end of the last page

			//Check if still have data to print
			if(iCountItem < drSellBillNoteDRow.Length)
			{
				//Page still have data to print	
				iCountLine = 0;
				// Rows remain for this note. The line counter restarts, while the item index and
				// sums carry over.
				ev.HasMorePages = true;
			}
			else
			{
				//Page is finish
				if(iCountSellBillNote < (lSellBillNoteIDArray.Length - 1))
				{
					//There is another page need to print
					ev.HasMorePages = true;
					//Reset Default Data
					iCountLine = 0;
					iCountPage = 0;
					iCountItem = 0;
					iCountPage = 0;
					dSumMoneyInVat = 0;
					dSumPaidMoney = 0;
					dSumRemainPay = 0;

					// The next note's data is loaded now, before the next PrintPage call reads it.
					iCountSellBillNote ++;
					lBranchNumber = lBranchNumberArray[iCountSellBillNote];
					lSellBillNoteID = lSellBillNoteIDArray[iCountSellBillNote];

					GetSellBillNoteData();
				}
				else
				{
					// After the last note, the counters and sums are cleared and the first note is
					// reloaded, so a later run starts from the beginning.
					ev.HasMorePages = false;
					iCountLine = 0;
					iCountPage = 0;
					iCountItem = 0;
					iCountPage = 0;
					dSumMoneyInVat = 0;
					dSumPaidMoney = 0;
					dSumRemainPay = 0;

					iCountSellBillNote = 0;
					lBranchNumber = lBranchNumberArray[iCountSellBillNote];
					lSellBillNoteID = lSellBillNoteIDArray[iCountSellBillNote];
					GetSellBillNoteData();
				}
			}
		}//end of PD_PrintPageBlock

		/// <summary>
		/// Looks up one layout block by PosName in PrintFormDDataSet and returns its position,
		/// size, line gap, MaxLine, font name and size, and ShowOrHide. Only the first matching row
		/// is used. The name is placed in quotes inside a DataTable.Select filter, so it must match
		/// a PosName value exactly.
		/// </summary>
		void GetPositionBlock(string PosName,out int PosX,out int PosY,out int PosWidth,out int PosHeight,out int GapHeight,out int MaxLine,out string FontName,
			out int FontSize,out int ShowOrHide)
		{
			DataRow[] _drPrintForm = null;
			PosX = 0;
			PosY = 0;
			PosWidth = 0;
			PosHeight = 0;
			GapHeight = 0;
			MaxLine = 0;
			FontName = "AngsanaUPC";
			FontSize = 1;
			// 1 means hidden, because callers draw only when ShowOrHide is 0. A block missing from
			// PrintFormD is therefore never drawn. Its Font is still built from the default name
			// and size, so the default size is a valid positive value.
			ShowOrHide = 1;

			// Select returns every matching row; when there is none, the defaults set above are
			// returned unchanged.
			_drPrintForm = PrintFormDDataSet.Tables["PrintFormD"].Select("PosName = '" + PosName + "'");
			if(_drPrintForm.Length != 0)
			{
				// Convert throws on a NULL in any of these columns, so each PrintFormD row that is
				// used needs all nine values set.
				PosX = Convert.ToInt32(_drPrintForm[0]["PosX"]);
				PosY = Convert.ToInt32(_drPrintForm[0]["PosY"]);
				PosWidth = Convert.ToInt32(_drPrintForm[0]["PosWidth"]);
				PosHeight = Convert.ToInt32(_drPrintForm[0]["PosHeight"]);
				GapHeight = Convert.ToInt32(_drPrintForm[0]["GapHeight"]);
				MaxLine = Convert.ToInt32(_drPrintForm[0]["MaxLine"]);
				FontName = Convert.ToString(_drPrintForm[0]["FontName"]).TrimEnd();
				FontSize = Convert.ToInt32(_drPrintForm[0]["FontSize"]);
				ShowOrHide = Convert.ToInt32(_drPrintForm[0]["ShowOrHide"]);
			}
		}
	}
}
