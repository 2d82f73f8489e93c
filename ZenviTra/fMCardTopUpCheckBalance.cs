/*
 * Shows a money card's latest balance from the MCardStatement table and lets the operator top it
 * up, print a balance slip, or refund the whole balance in cash. The caller sets myClass,
 * lLoginONumber and lbMCardID.Text before the form loads, because Load reads a permission and two
 * default settings and then queries the balance for that card ID. Top up runs a child form and
 * shows the balance it returns. Refund reads the card and drawer ledgers, writes one drawer row
 * and one statement row, and zeroes the card, all in one transaction, then opens a refund dialog.
 * Printing draws a small fixed-layout slip from the label texts, scaled to the paper width held by
 * myClass.
 */
namespace ZenviTra
{
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

public class fMCardTopUpCheckBalance : System.Windows.Forms.Form
{
	/// <summary>
	/// Supplies the connection string, settings, formatting and drawing; it must be assigned before
	/// the form is shown, since Load uses it at once.
	/// </summary>
	public MyClass myClass;
	private System.Windows.Forms.Label lbMCardIDPre;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Button btClose;
	private System.Windows.Forms.Button btTopUp;
	private System.Windows.Forms.Button btPrint;
	public System.Windows.Forms.Label lbMCardID;
	/// <summary>
	/// Holds the formatted balance; both printed slips read this label's text rather than a stored
	/// number.
	/// </summary>
	public System.Windows.Forms.Label lbBalance;
	private System.Windows.Forms.Button btRefund;
	/// <summary>
	/// Operator number passed to the top-up form and written into CONumber and UONumber on every
	/// refund row.
	/// </summary>
	public long lLoginONumber = 0;
	/// <summary>
	/// These three formats get their alignment in Load, so slips printed before Load would use
	/// default layout.
	/// </summary>
	public StringFormat sfLeft  = new StringFormat();
	public StringFormat sfRight = new StringFormat();
	public StringFormat sfCenter= new StringFormat();
	/// <summary>
	/// Replaced with the server time just before each print; the slip date comes from this field.
	/// </summary>
	public DateTime m_dtServerDateTime = DateTime.Now;
	/// <summary>
	/// Result of the MCardRefund access check; when false the refund button is hidden and F9 does
	/// nothing.
	/// </summary>
	private bool m_bCanMCardRefund = false;
	/// <summary>
	/// Taken from default SELL075; when it equals 1, the form closes right after a successful top
	/// up.
	/// </summary>
	public int iSellMCardTopUpRefundContinue = 0;
	/// <summary>
	/// Taken from default SELL076 and passed unchanged to the refund dialog.
	/// </summary>
	public int iSellMCardPrintRefundMoney = 0;

	private System.ComponentModel.IContainer components = null;

	public fMCardTopUpCheckBalance()
	{
		InitializeComponent();
	}

	private void fMCardTopUpCheckBalance_Load(object sender, System.EventArgs e)
	{
		long lDefaultNumeric;
		decimal dDefaultDecimal;
		string sDefaultText;
		
		sfLeft.Alignment        = StringAlignment.Near;
		sfLeft.LineAlignment    = StringAlignment.Center;
		sfLeft.FormatFlags      = StringFormatFlags.NoClip;

		sfRight.Alignment       = StringAlignment.Far;
		sfRight.LineAlignment   = StringAlignment.Center;
		sfRight.FormatFlags     = StringFormatFlags.NoClip;

		sfCenter.Alignment      = StringAlignment.Center;
		sfCenter.LineAlignment  = StringAlignment.Center;
		sfCenter.FormatFlags    = StringFormatFlags.NoClip;

		// When GetDefaultProperty returns false, the matching setting keeps its initial 0; only
		// the numeric out value is used.
		m_bCanMCardRefund = myClass.GetAccessLevelAllow("MCardRefund");
		if(myClass.GetDefaultProperty("SELL075",out lDefaultNumeric,out dDefaultDecimal,out sDefaultText))
		{
			iSellMCardTopUpRefundContinue = (int)lDefaultNumeric;
		}
		if(myClass.GetDefaultProperty("SELL076",out lDefaultNumeric,out dDefaultDecimal,out sDefaultText))
		{
			iSellMCardPrintRefundMoney = (int)lDefaultNumeric;
		}

		if(!m_bCanMCardRefund)
		{
			btRefund.Enabled = false;
			btRefund.Visible = false;
		}

		// Runs last, so a failed balance read closes the form only after everything else is set
		// up.
		GetBalance();

	}

	/// <summary>
	/// Reads the newest MCardStatement row for the card (highest ID) and shows its Balance; a card
	/// with no rows shows 0. Each step runs only while bComplete is true, so the first failure
	/// skips the rest and its message is kept. On failure the form shows the error and closes
	/// itself.
	/// </summary>
	private void GetBalance()
	{
		SqlConnection cn = new SqlConnection(myClass.ConnectionString);
		SqlCommand cm = cn.CreateCommand();
		SqlDataReader rd;
		bool bComplete = true;
		String sMessage = "";
		decimal dBalance = 0;

		this.Cursor = Cursors.WaitCursor;
		if(bComplete)
		{
			try
			{
				cn.Open();
			}
			catch(Exception e)
			{
				bComplete = false;
				sMessage  = e.Message;
			}
		}
		if(bComplete)
		{
			try
			{
				cm.Parameters.AddWithValue("@MCardID", lbMCardID.Text);
				cm.CommandText =  "SELECT TOP 1 MCardStatement.Balance "
								 +"FROM MCardStatement "
								 +"WHERE MCardStatement.MCardID = @MCardID "
								 +"ORDER BY MCardStatement.ID DESC";
				rd = cm.ExecuteReader();
				dBalance = 0;
				if(rd.Read())
				{
					dBalance = rd.GetDecimal(0);
				}
				rd.Close();
				lbBalance.Text = dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			}
			catch(Exception e)
			{
				bComplete = false;
				sMessage  = e.Message;
			}
		}
		// Runs on every path, including when Open itself failed.
		cn.Close();
		this.Cursor = Cursors.Default;
		
		if(!bComplete)
		{
			MessageBox.Show(sMessage,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Error);
			this.Close();
		}

	}//GetBalance

	/// <summary>
	/// Handles Escape, F2 and F9 before the focused control sees them. The key comes from WParam,
	/// which carries the bare key code, so a modifier held with F2 still starts a top up. F9 is
	/// consumed even when refund is not allowed, so it never reaches the control.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		 if(msg.WParam.ToInt32() == (int)Keys.Escape)
		{
			this.Close();
			return true;
		}
		else if(msg.WParam.ToInt32() == (int)Keys.F2)
		{
			btTopUpClick();
			return true;
		}
		else if(msg.WParam.ToInt32() == (int)Keys.F9)
		{
			if(m_bCanMCardRefund)
			{
				btRefundClick();
			}
			return true;
		}
		
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void btTopUp_Click(object sender, System.EventArgs e)
	{
		btTopUpClick();
	}

	/// <summary>
	/// Opens fMCardTopUp modally for this card, handing over the helper, operator and parent form.
	/// Convert.ToInt32 throws if the label text is not a whole number within int range. On OK, the
	/// returned balance replaces the label text and the top-up button is hidden; with the SELL075
	/// setting at 1, the form closes as well.
	/// </summary>
	private void btTopUpClick()
	{
		fMCardTopUp f = new fMCardTopUp();
		f.WindowState = FormWindowState.Normal;
		f.fParent    = this;
		f.myClass    = myClass;
		f.lLoginONumber = lLoginONumber;
		f.m_lMCardID = Convert.ToInt32(this.lbMCardID.Text);
		if(f.ShowDialog() == DialogResult.OK)
		{
			decimal dMCardBalance;
			dMCardBalance = 0;
			dMCardBalance = f.m_lMCardBalance;
			btTopUp.Visible = false;
			lbBalance.Text = dMCardBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			if(iSellMCardTopUpRefundContinue == 1)
			{
				Close();
			}
		}
	}

	private void btPrint_Click(object sender, System.EventArgs e)
	{
		btPrintClick();
	}

	/// <summary>
	/// Lets the operator pick a printer, with only the 3-inch paper option enabled and preselected.
	/// The server time is fetched after the dialog closes, so the slip shows the moment of
	/// printing. The page handler is attached only while 3-inch stays checked. Errors from preview
	/// or print appear as a warning, and the document is disposed either way.
	/// </summary>
	private void btPrintClick()
	{
		fPrinterSelect f = new fPrinterSelect();
		f.myClass = this.myClass;
		f.rbPaper3Inch.Enabled = true;
		f.rbPaper3Inch.Checked = true;
		f.rbPaper9x55.Enabled = false;
		f.rbPaper9x11.Enabled = false;
		if(f.ShowDialog() == DialogResult.OK)
		{
			StandardPrintController blankPrintController = new StandardPrintController();
			PrintDocument PD = new PrintDocument();
			string sPrinterName = "";
			bool bPrintPreview = false;
			
			m_dtServerDateTime = myClass.GetServerDateTime();
			sPrinterName = f.cbPrinter.Text;
			bPrintPreview = f.cbPrintPreview.Checked;
			PD.PrinterSettings.PrinterName = sPrinterName;
			// StandardPrintController replaces the default WinForms controller, which would show a
			// printing-progress dialog.
			PD.PrintController = blankPrintController;
			if(f.rbPaper3Inch.Checked)
			{
				PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageSmallWidth3);
			}
			try
			{
				if(bPrintPreview)
				{
					PrintPreviewDialog PPD = new PrintPreviewDialog();
					PPD.Document = PD;
					PPD.WindowState = System.Windows.Forms.FormWindowState.Maximized;
					PPD.ShowDialog();
				}
				else
				{
					PD.Print();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			if(PD != null)
			{
				PD.Dispose();
				PD = null;
			}
		}
	}//btPrintClick


	/// <summary>
	/// Draws a title and three label/value rows on one page. Width units are the visible width
	/// divided by fPaperSmallWidth+1; height units are the visible height divided by the paper
	/// height. Example: with a visible width of 300 and fPaperSmallWidth 299, one unit is 1, so
	/// values start at x=95 and span 215. The title starts at 10 and takes 35 units, then each row
	/// adds 20.
	/// </summary>
	private void PD_PrintPageSmallWidth3(object sender, PrintPageEventArgs ev)
	{
		float iZoomWidth,iZoomHeight;
		string sShow = "";
		long iSpaceLine = 0;
		RectangleF rect ;
		long iHeight = 20;

		Font fontTitle = new Font("AngsanaUPC",16,FontStyle.Bold);
		Font fontText  = new Font("AngsanaUPC",14);

		iZoomWidth  = (float)ev.Graphics.VisibleClipBounds.Width  / (myClass.fPaperSmallWidth+1);
		iZoomHeight = (float)ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;

		iSpaceLine += 10;
		sShow      = "--- MONEY CARD ---";
		rect       = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*295, iZoomHeight*40);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontTitle,this.sfCenter,1);
		iSpaceLine += 35;

		sShow = "Date";
		rect = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*90, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);

		sShow = m_dtServerDateTime.ToString("dd/MM/yyyy (HH:mm)");
		rect = new RectangleF(iZoomWidth*95, iZoomHeight * iSpaceLine, iZoomWidth*215, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);
		iSpaceLine += iHeight;

		sShow = "Card ID";
		rect = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*90, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);

		sShow = this.lbMCardID.Text;
		rect = new RectangleF(iZoomWidth*95, iZoomHeight * iSpaceLine, iZoomWidth*215, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);
		iSpaceLine += iHeight;

		sShow = "Balance";
		rect = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*90, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);

		sShow = this.lbBalance.Text;
		rect = new RectangleF(iZoomWidth*95, iZoomHeight * iSpaceLine, iZoomWidth*215, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);
		iSpaceLine += iHeight;

		// The slip always fits on a single page.
		ev.HasMorePages = false;
	}//PD_PrintPageSmallWidth3


	private void btRefund_Click(object sender, System.EventArgs e)
	{
		btRefundClick();
	}

	private void btRefundClick()
	{
		SqlConnection cn = new SqlConnection(myClass.ConnectionString);
		SqlCommand    cm = cn.CreateCommand();
		SqlTransaction tr = null;
		SqlDataReader rd;
		bool bComplete = true;
		String sMessage = "";
		decimal dMCardBalance = 0;
		long lDrawerNumber = 0;
		decimal dDrawerBalance  = 0;
		long lLineNumber = 0;
		
		if(bComplete)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				cn.Open();
				tr = cn.BeginTransaction();
				cm.Transaction = tr;
			}
			catch(Exception e)
			{
				bComplete = false;
				sMessage  = e.Message;
			}
		}
		if(bComplete)
		{
			try
			{
				cm.Parameters.AddWithValue("@MCardID", lbMCardID.Text);
				cm.CommandText =  "SELECT TOP 1 MCardStatement.ID,MCardStatement.Balance "
								+ "FROM MCardStatement "
								+ "WHERE MCardStatement.MCardID = @MCardID "
								+ "ORDER BY MCardStatement.ID DESC";
				rd = cm.ExecuteReader();
				lLineNumber = 0;
				dMCardBalance = 0;
				if(rd.Read())
				{
					lLineNumber = rd.GetInt32(0);
					dMCardBalance = rd.GetDecimal(1);
				}
				rd.Close();
				// The next statement ID is the latest ID plus one; a card with no rows gets 1.
				lLineNumber ++;
				lbBalance.Text = dMCardBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			}
			catch(Exception e)
			{
				bComplete = false;
				sMessage  = e.Message;
			}
		}
		if(bComplete)
		{
			// A zero or negative balance stops here with a message, before any write.
			if(dMCardBalance <= 0)
			{
				bComplete = false;
				sMessage  = "ไม่สามารถคืนเงินได้ เนื่องจากบัตรนี้ไม่มีเงินเหลืออยู่แล้ว !";
			}
		}
		if(bComplete)
		{
			try
			{
				// Drawer rows are scoped to this branch and client; the row with the highest
				// DrawerNumber gives the current cash total.
				cm.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance "
								 +"FROM Drawer " 
								 +" WHERE Drawer.BranchNumber=" + myClass.BranchNumber.ToString() + " "
								 +"AND Drawer.ClientNumber=" + myClass.m_lClientNumber.ToString() + " " 
								 +"ORDER BY DrawerNumber DESC";
				rd = cm.ExecuteReader();
				lDrawerNumber = 0;
				dDrawerBalance  = 0;
				if(rd.Read())
				{
					lDrawerNumber  = rd.GetInt32(0);
					dDrawerBalance = rd.GetDecimal(1);
				}
				rd.Close();
				// As with the statement ID, the new drawer row number is the latest plus one, or 1
				// when none exist.
				lDrawerNumber ++;
			}
			catch(Exception e)
			{
				bComplete = false;
				sMessage  = e.Message;
			}
		}
		if(bComplete)
		{
			// Refuses when the drawer holds less than the refund. Example: a drawer of 300 and a
			// card of 500 fails; 500 and 500 passes and leaves 0.
			if(dDrawerBalance < dMCardBalance)
			{
				bComplete = false;
				sMessage  = "จำนวนเงินที่คงเหลือในลิ้นชัก = " + dDrawerBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n"
								+"แต่จำนวนเงินที่ต้องการเอาออกจากลิ้นชัก = " + dMCardBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n"
								+"จำนวนเงินมีไม่พอให้เอาออก !";
			}
		}
		if(bComplete)
		{
			try
			{
				// The drawer row records the refund in the tenth column and the reduced total as
				// Balance. Amounts here use GetDecimalPlacesFormatString, not the WithComma
				// variant used for display.
				dDrawerBalance = dDrawerBalance - dMCardBalance;
				cm.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) " 
								 +" VALUES(" + myClass.BranchNumber.ToString() + "," 
								 + myClass.m_lClientNumber.ToString() + "," 
								 + lDrawerNumber.ToString() + "," 
								 + "16" + "," 			// Open Type (Refund MCard)
								 + "0,"
								 + "0,"
								 + "0,"
								 + "0,"
								 + dMCardBalance.ToString(myClass.GetDecimalPlacesFormatString()) + ","
								 + dDrawerBalance.ToString(myClass.GetDecimalPlacesFormatString()) + "," 
								 + "GetDate(),NULL," 
								 + lLoginONumber.ToString() + ","
								 + lLoginONumber.ToString() + ","
								 + "GetDate(),GetDate())";
				cm.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				bComplete = false;
				sMessage  = e.Message;
			}
		}
		
		if(bComplete)
		{
			try
			{
				// The statement row moves the whole balance out and sets the new balance to 0,
				// matching the UPDATE that follows, so MCardStatement and MCard agree.
				cm.CommandText = "INSERT INTO MCardStatement(MCardID,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) " 
					+ "VALUES(@MCardID," 
					+ lLineNumber.ToString() + "," 
					+ "6" + "," 				// Type = 6 คือคืนเงิน
					+ "0" + "," 			// SellNumber
					+ "0" + "," 			// BranchNumber
					+ "0" + "," 			// MoneyIn
					+ dMCardBalance.ToString(myClass.GetDecimalPlacesFormatString()) + "," 
					+ "0" + "," 			// MoneyBalance=0
					+ "NULL" + ","
					+ this.lLoginONumber.ToString() + "," 
					+ this.lLoginONumber.ToString() + "," 
					+ "GetDate(),GetDate())";
				cm.ExecuteNonQuery();

				cm.CommandText =   "UPDATE MCard "
								 + "SET Balance = 0 "
								 + "WHERE MCard.MCardID = @MCardID";
				cm.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				bComplete = false;
				sMessage  = e.Message;
			}
		}

		// Commit happens only after all three writes succeed; the connection is then closed on
		// both paths.
		if(bComplete)
		{
			tr.Commit();
			tr = null;
		}
		else
		{
			if(tr != null)
			{
				tr.Dispose();
				tr = null;
			}
		}
		cn.Close();
		this.Cursor = Cursors.Default;

		// After commit, the refund dialog shows a whole amount without decimals (1500 as 1,500),
		// otherwise the configured decimal format. The cash drawer opens, and this form closes
		// with OK once that dialog returns.
		if(bComplete)
		{
			fMCardRefund f = new fMCardRefund();
			f.fParent = this;
			f.iSellMCardPrintRefundMoney = iSellMCardPrintRefundMoney;
			if(myClass.IsInteger(dMCardBalance))
			{
				f.lbRefundMoney.Text = dMCardBalance.ToString("#,##0");
			}
			else
			{
				f.lbRefundMoney.Text = dMCardBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			}
			if(dMCardBalance > 0)
			{
				myClass.OpenDrawer();
			}
			f.ShowDialog();
			DialogResult = DialogResult.OK;
			this.Close();
		}
		else
		{
			MessageBox.Show(sMessage,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

	}//btRefundClick

	/// <summary>
	/// Prints the refund slip to the default printer with no dialog or preview; a fresh
	/// PrinterSettings supplies the default printer name. Print errors show as a warning, and the
	/// document is disposed afterwards.
	/// </summary>
	public void PrintRefund()
	{
		StandardPrintController blankPrintController = new StandardPrintController();
		PrintDocument PD = new PrintDocument();
		string sPrinterName = "";
		
		m_dtServerDateTime = myClass.GetServerDateTime();
		PrinterSettings PS = new PrinterSettings();
		sPrinterName = PS.PrinterName;
		PD.PrinterSettings.PrinterName = sPrinterName;
		PD.PrintController = blankPrintController;
		PD.PrintPage += new PrintPageEventHandler(this.PD_PrintRefundPageSmallWidth3);
		try
		{
			PD.Print();
		}
		catch(Exception ex)
		{
			MessageBox.Show(ex.Message,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}
		if(PD != null)
		{
			PD.Dispose();
			PD = null;
		}
	}//PrintRefund


	/// <summary>
	/// Uses the same layout and scaling as the balance slip with a different title. The amount row
	/// reads lbBalance, which btRefundClick set to the card balance read inside the transaction, so
	/// it shows the refunded amount.
	/// </summary>
	private void PD_PrintRefundPageSmallWidth3(object sender, PrintPageEventArgs ev)
	{
		float iZoomWidth,iZoomHeight;
		string sShow = "";
		long iSpaceLine = 0;
		RectangleF rect ;
		long iHeight = 20;

		Font fontTitle = new Font("AngsanaUPC",16,FontStyle.Bold);
		Font fontText  = new Font("AngsanaUPC",14);

		iZoomWidth  = (float)ev.Graphics.VisibleClipBounds.Width  / (myClass.fPaperSmallWidth+1);
		iZoomHeight = (float)ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;

		iSpaceLine += 10;
		sShow      = "--- Refund ---";
		rect       = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*295, iZoomHeight*40);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontTitle,this.sfCenter,1);
		iSpaceLine += 35;

		sShow = "Date";
		rect = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*90, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);

		sShow = m_dtServerDateTime.ToString("dd/MM/yyyy (HH:mm)");
		rect = new RectangleF(iZoomWidth*95, iZoomHeight * iSpaceLine, iZoomWidth*215, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);
		iSpaceLine += iHeight;

		sShow = "Card ID";
		rect = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*90, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);

		sShow = this.lbMCardID.Text;
		rect = new RectangleF(iZoomWidth*95, iZoomHeight * iSpaceLine, iZoomWidth*215, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);
		iSpaceLine += iHeight;

		sShow = "Refund Money";
		rect = new RectangleF(iZoomWidth*1, iZoomHeight * iSpaceLine, iZoomWidth*90, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);

		sShow = this.lbBalance.Text;
		rect = new RectangleF(iZoomWidth*95, iZoomHeight * iSpaceLine, iZoomWidth*215, iZoomHeight*iHeight);
		myClass.myDrawString(ev.Graphics,rect,sShow ,fontText,this.sfLeft,1);
		iSpaceLine += iHeight;

		ev.HasMorePages = false;
	}//PD_PrintRefundPageSmallWidth3

	/// <summary>
	/// Frees the designer components, then lets the base form release its own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: a fixed 625x385 window with no maximize or minimize. The Close button
	/// returns Cancel, and the Load handler is wired here.
	/// </summary>
	private void InitializeComponent()
	{
		this.lbMCardIDPre = new System.Windows.Forms.Label();
		this.lbMCardID = new System.Windows.Forms.Label();
		this.lbBalance = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.btRefund = new System.Windows.Forms.Button();
		this.btTopUp = new System.Windows.Forms.Button();
		this.btPrint = new System.Windows.Forms.Button();
		this.btClose = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// lbMCardIDPre
		// 
		this.lbMCardIDPre.BackColor = System.Drawing.Color.Transparent;
		this.lbMCardIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.lbMCardIDPre.ForeColor = System.Drawing.SystemColors.WindowText;
		this.lbMCardIDPre.Location = new System.Drawing.Point(24, 9);
		this.lbMCardIDPre.Name = "lbMCardIDPre";
		this.lbMCardIDPre.Size = new System.Drawing.Size(184, 29);
		this.lbMCardIDPre.TabIndex = 0;
		this.lbMCardIDPre.Text = "Money Card ID";
		this.lbMCardIDPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// lbMCardID
		// 
		this.lbMCardID.BackColor = System.Drawing.Color.Transparent;
		this.lbMCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lbMCardID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.lbMCardID.ForeColor = System.Drawing.Color.Green;
		this.lbMCardID.Location = new System.Drawing.Point(214, 9);
		this.lbMCardID.Name = "lbMCardID";
		this.lbMCardID.Size = new System.Drawing.Size(128, 29);
		this.lbMCardID.TabIndex = 1;
		this.lbMCardID.Text = "0";
		this.lbMCardID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// lbBalance
		// 
		this.lbBalance.BackColor = System.Drawing.Color.Transparent;
		this.lbBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lbBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.lbBalance.ForeColor = System.Drawing.Color.Red;
		this.lbBalance.Location = new System.Drawing.Point(214, 43);
		this.lbBalance.Name = "lbBalance";
		this.lbBalance.Size = new System.Drawing.Size(380, 41);
		this.lbBalance.TabIndex = 3;
		this.lbBalance.Text = "0";
		this.lbBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label3
		// 
		this.label3.BackColor = System.Drawing.Color.Transparent;
		this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
		this.label3.Location = new System.Drawing.Point(24, 43);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(184, 41);
		this.label3.TabIndex = 2;
		this.label3.Text = "Balance (เงินคงเหลือ)";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// btRefund
		// 
		this.btRefund.BackColor = System.Drawing.Color.HotPink;
		this.btRefund.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.btRefund.Image = ((System.Drawing.Image)(ZenviTra.Properties.Resources.addsmall));
		this.btRefund.Location = new System.Drawing.Point(414, 112);
		this.btRefund.Name = "btRefund";
		this.btRefund.Size = new System.Drawing.Size(180, 125);
		this.btRefund.TabIndex = 6;
		this.btRefund.Text = "&Refund (คืนเงิน)\r\n[F9]";
		this.btRefund.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btRefund.UseVisualStyleBackColor = false;
		this.btRefund.Click += new System.EventHandler(this.btRefund_Click);
		// 
		// btTopUp
		// 
		this.btTopUp.BackColor = System.Drawing.Color.PaleGreen;
		this.btTopUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.btTopUp.Image = ((System.Drawing.Image)(ZenviTra.Properties.Resources.addsmall));
		this.btTopUp.Location = new System.Drawing.Point(13, 112);
		this.btTopUp.Name = "btTopUp";
		this.btTopUp.Size = new System.Drawing.Size(180, 125);
		this.btTopUp.TabIndex = 4;
		this.btTopUp.Text = "&Top Up (เติมเงิน)\r\n[F2]";
		this.btTopUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btTopUp.UseVisualStyleBackColor = false;
		this.btTopUp.Click += new System.EventHandler(this.btTopUp_Click);
		// 
		// btPrint
		// 
		this.btPrint.BackColor = System.Drawing.Color.PaleTurquoise;
		this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.btPrint.Image = ((System.Drawing.Image)(ZenviTra.Properties.Resources.Printsmall));
		this.btPrint.Location = new System.Drawing.Point(214, 112);
		this.btPrint.Name = "btPrint";
		this.btPrint.Size = new System.Drawing.Size(180, 125);
		this.btPrint.TabIndex = 5;
		this.btPrint.Text = "&Print Balance (พิมพ์ยอดคงเหลือ)";
		this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btPrint.UseVisualStyleBackColor = false;
		this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
		// 
		// btClose
		// 
		this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btClose.BackColor = System.Drawing.Color.Salmon;
		this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.btClose.Image = ((System.Drawing.Image)(ZenviTra.Properties.Resources.Cancelsmall));
		this.btClose.Location = new System.Drawing.Point(414, 275);
		this.btClose.Name = "btClose";
		this.btClose.Size = new System.Drawing.Size(180, 59);
		this.btClose.TabIndex = 7;
		this.btClose.Text = "&Close";
		this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btClose.UseVisualStyleBackColor = false;
		// 
		// fMCardTopUpCheckBalance
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.MistyRose;
		this.ClientSize = new System.Drawing.Size(609, 346);
		this.Controls.Add(this.btRefund);
		this.Controls.Add(this.btTopUp);
		this.Controls.Add(this.btPrint);
		this.Controls.Add(this.btClose);
		this.Controls.Add(this.lbBalance);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.lbMCardID);
		this.Controls.Add(this.lbMCardIDPre);
		this.MaximizeBox = false;
		this.MaximumSize = new System.Drawing.Size(625, 385);
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(625, 385);
		this.Name = "fMCardTopUpCheckBalance";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Money Card Top Up / Refund / Check Balance";
		this.Load += new System.EventHandler(this.fMCardTopUpCheckBalance_Load);
		this.ResumeLayout(false);

	}
}
}
